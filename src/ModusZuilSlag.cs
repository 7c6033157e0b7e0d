namespace Garlenor
{
    /// <summary>
    /// A column of the side to move can capture and must: a click on such a column carries out
    /// its capture, which completes the move.
    /// </summary>
    public class ModusZuilSlag : Modus
    {
        public ModusZuilSlag(BordOgl pBordOgl) : base(pBordOgl)
        {
            mType = ModusType.ZuilSlag;
        }

        public override void MouseDown(System.Drawing.Point pMouseLoc)
        {
            int lSelectId = HoofdModus.mMainForm.SelectAt(pMouseLoc.X, pMouseLoc.Y);
            if (ZuilSlaan(lSelectId))
            {
                HoofdModus.mMainForm.ActieAfgerond();
            }
            HoofdModus.mMainForm.Redraw();
        }

        /// <summary>
        /// pStukId is a piece id (Algemeen.GetStukId). Returns true when it is a column of the side
        /// to move that can capture and the capture has been carried out.
        /// </summary>
        public bool ZuilSlaan(int pStukId)
        {
            int lX;
            int lY;
            Bord lBord = mBordOgl.mBord;
            if (!StukIdNaarXy(pStukId, out lX, out lY))
            {
                return false;
            }
            // Fills the column's ZuilSlag action that ActieBalZuilSlag reads.
            if (!lBord.DezeZuilKanSlaan(lX, lY, lBord.mKleurAanZet))
            {
                return false;
            }
            mActieZuil = (Zuil)lBord.mVeld[lX, lY];
            ActieBalZuilSlag lActieBal = new ActieBalZuilSlag(lBord, this);
            lActieBal.DoeActie();
            lBord.InitGeenActie(mBordOgl);
            return true;
        }
    }
}
