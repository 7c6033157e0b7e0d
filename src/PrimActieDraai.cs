/*
 * Turns a piece to a new direction over AniMax.DeelDraai frames, the short way round. Like every
 * primitive it only animates while the board's current primitive number equals its own. On
 * completion it commits the direction, bumps that number so the next-numbered primitive starts,
 * and returns true.
 */
namespace Garlenor
{
    public class PrimActieDraai : PrimActie
    {
        public int mVanStand;
        public int mNaarStand;
        public PrimActieDraai(ref int pNr, Basis pBasis, BordOgl pBordOgl, int pNaarStand)
        {
            mNr = pNr; pNr++;
            mOwner = pBasis;
            mBordOGL = pBordOgl;
            mVanStand = ((Stuk)mOwner).mStand;
            mNaarStand = pNaarStand;
        }

        public override bool GetXy(ref double xx, ref double yy, ref double zz, ref double alfa, ref double beta, ref double gamma)
        {
            mBordOGL.GetXy(mOwner.mX, mOwner.mY, ref xx, ref yy);
            bool fertig = false;
            beta = 0;

            if (mBordOGL.mAniPrimActieNr == mNr)
            { if (mBordOGL.mAniRunning)
                { // Draaien
                    // Read again every frame, so the start is the direction on the board when the
                    // turn runs, not when it was built.
                    mVanStand = ((Stuk)mOwner).mStand;
                    // Picks the shorter way: from 1 to 5 gives (6 + 5 - 1) % 6 = 4, then 4 - 6 =
                    // -2, a 120-degree turn the other way.
                    int rest = (6 + mNaarStand - mVanStand) % 6;
                    if (rest > 3) { rest = rest - 6; }
                    if (rest < -3) { rest = rest + 6; }

                    beta = 60.0 * rest * mAniStep / AniMax.DeelDraai;
                    mAniStep++;
                    
                    // On the call that computes the full angle the step passes DeelDraai, so beta
                    // is reset to 0 and the stored direction takes over.
                    if (mAniStep > AniMax.DeelDraai)
                    {
                        mBordOGL.mAniPrimActieNr++;
                        mAniStep = 0;
                        beta = 0;
                        ((Stuk)mOwner).mStand = mNaarStand;

                        mBordOGL.AniCheckLast(mNr);

                        fertig = true;
                    }
                }
            }
            return fertig;
        }
    }




}
