/*
 * Tilts a captured piece 90 degrees over AniMax.DeelZerk frames while lifting it half a piece
 * length, then turns it into a gravestone on the board.
 */
namespace Garlenor
{
    public class PrimActieVerzerk : PrimActie
    {
        public PrimActieVerzerk(ref int pNr, Basis pBasis, BordOgl pBordOgl)
        {
            mNr = pNr; pNr++;
            mBordOGL = pBordOgl;
            mOwner = pBasis;
            mAniStep = 0;
        }

        public override bool GetXy(ref double xx, ref double yy, ref double zz, ref double alfa, ref double beta, ref double gamma)
        {
            bool fertig = false;
            // gamma and zz are reset on every call, so outside its run the piece is drawn upright
            // at board level.
            gamma = 0;
            zz = 0;
            mBordOGL.GetXy(mOwner.mX, mOwner.mY, ref xx, ref yy);

            if (mBordOGL.mAniPrimActieNr == mNr)
            { if (mBordOGL.mAniRunning)
                { // Act Owner = stuk

                    gamma = 90.0 * mAniStep / AniMax.DeelZerk;
                    zz = mBordOGL.mStukL / 2;

                    mAniStep++;

                    if (mAniStep > AniMax.DeelZerk)
                    {
                        zz = 0;

                        mBordOGL.mAniPrimActieNr++;
                        mAniStep = 0;
                        // MaakZerk is followed by a fresh lookup of that square, and the saved
                        // composite is put on the object found there. That square keeps playing
                        // the remaining steps of the same action.
                        ActieOgl save_actie = mOwner.mActieOgl;
                        mBordOGL.mBord.MaakZerk(mOwner.mX, mOwner.mY);
                        mOwner = mBordOGL.mBord.Get(mOwner.mX, mOwner.mY);
                        mOwner.mActieOgl = save_actie;
                        mBordOGL.AniCheckLast(mNr);

                        fertig = true;
                    }
                }
            }
            return fertig;
        }
    }




}
