using System.Collections;

namespace Garlenor
{
    /// <summary>
    /// Base of the move modes of HoofdModusActieBallen. It holds what the ActieBal classes and
    /// BordOgl read: the actions of the chosen piece, the chosen piece, column and tombstone, and
    /// the marks drawn green. The mouse handlers do nothing here.
    /// </summary>
    public class Modus
    {
        public ModusType mType;
        public BordOgl mBordOgl;
        public ArrayList mArrayActies;
        public Stuk mActieBasis;
        public Zuil mActieZuil;
        public Zerk mActieTeVerwijderenZerk;
        public int mSelectedActieBalId;
        public int mStukGroenId;
        public int mStukMeerslagId;
        public bool mMeerslagReeksBegin;

        public Modus(BordOgl pBordOgl)
        {
            mBordOgl = pBordOgl;
        }

        public virtual void MouseMove(System.Drawing.Point pMouseLoc)
        {
        }

        public virtual void MouseDown(System.Drawing.Point pMouseLoc)
        {
        }

        public bool ArrayActiesGevuld()
        {
            return mArrayActies != null && mArrayActies.Count > 0;
        }

        /// <summary>
        /// The square of a piece, column or tombstone id (Algemeen.GetStukId); false for any other
        /// id or a square off the board.
        /// </summary>
        protected bool StukIdNaarXy(int pStukId, out int pX, out int pY)
        {
            pX = -1;
            pY = -1;
            if (pStukId < 100 || pStukId > 999)
            {
                return false;
            }
            mBordOgl.GetXyFromId(pStukId, out pX, out pY);
            return pX >= 0 && pY >= 0 && pX < Bord.mXMax && pY < Bord.mYMax;
        }
    }
}
