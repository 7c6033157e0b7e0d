/*
 * Tips a piece over through 180 degrees across AniMax.DeelKantel frames, then gives it the other
 * colour and passes on to the next-numbered primitive.
 */
namespace Garlenor
{
    public class PrimActieVerkleur : PrimActie
    {
        public PrimActieVerkleur(ref int pNr, Basis pBasis, BordOgl pBordOgl)
        {
            mNr = pNr; pNr++;
            mBordOGL = pBordOgl;
            mOwner = pBasis;
            mAniStep = 0;
        }

        public override bool GetXy(ref double xx, ref double yy, ref double zz, ref double alfa, ref double beta, ref double gamma)
        {
            bool fertig = false;
            // alfa is reset on every call, so the piece is drawn flat whenever this step is not
            // running.
            alfa = 0;
            mBordOGL.GetXy(mOwner.mX, mOwner.mY, ref xx, ref yy);

            if (mBordOGL.mAniPrimActieNr == mNr)
            { if (mBordOGL.mAniRunning)
                { // Act Owner = BordStuk.Eigenaar
                    alfa = 180.0 * mAniStep / AniMax.DeelKantel;
                    mAniStep++;

                    if (mAniStep > AniMax.DeelKantel)
                    {
                        alfa = 0;

                        mBordOGL.mAniPrimActieNr++;
                        mAniStep = 0;
                        // The piece is fetched again from the board before recolouring, so the
                        // change lands on the object now on that square even if it was replaced
                        // after construction.
                        mOwner = mBordOGL.mBord.Get(mOwner.mX, mOwner.mY);
                        ((Stuk)mOwner).mKleur = KleurSpelerWieAanZet.AndereKleur(((Stuk)mOwner).mKleur);

                        mBordOGL.AniCheckLast(mNr);

                        fertig = true;
                    }
                }
            }
            return fertig;
        }
    }


}
