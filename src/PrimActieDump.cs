/*
 * Sinks an object into the board over AniMax.DeelZuil frames, then removes it from its square. The
 * owner is taken from the board at construction, so it is whatever stood on that square then.
 */
namespace Garlenor
{
    public class PrimActieDump : PrimActie
    {
        public PrimActieDump(ref int pNr, Basis pBasis, BordOgl pBordOgl)
        {
            mNr = pNr; pNr++;
            mBordOGL = pBordOgl;
            mOwner = mBordOGL.mBord.Get(pBasis.mX, pBasis.mY);
            mAniStep = 0;
        }

        public override bool GetXy(ref double xx, ref double yy, ref double zz, ref double alfa, ref double beta, ref double gamma)
        {
            bool fertig = false;
            mBordOGL.GetXy(mOwner.mX, mOwner.mY, ref xx, ref yy);

            if (mBordOGL.mAniPrimActieNr == mNr)
            { if (mBordOGL.mAniRunning)
                { // Dump Nieuw  Owner is te verwijderen Zuil
                    // Depth grows to 1.1 piece lengths, so the object ends fully below the
                    // surface.
                    zz = - mBordOGL.mStukL * 1.1 * mAniStep / AniMax.DeelZuil;
                    mAniStep++;

                    if (mAniStep > AniMax.DeelZuil)
                    {
                        mBordOGL.mAniPrimActieNr++;
                        mAniStep = 0;

                        // Removal happens only after the last frame, so the object can still be
                        // drawn while sinking.
                        mBordOGL.mBord.Verwijder(mOwner.mX, mOwner.mY);
                        mBordOGL.AniCheckLast(mNr);

                        fertig = true;
                    }
                }
            }
            return fertig;
        }
    }
}
