/*
 * Raises an object by one piece height over AniMax.DeelZuil frames, then records the stacking. A
 * column gains one in its stack count; a single piece becomes a new column placed on its square.
 */
namespace Garlenor
{
    public class PrimActieZuil : PrimActie
    {
        public PrimActieZuil(ref int pNr, Basis pBasis, BordOgl pBordOgl)
        {
            mNr = pNr; pNr++;
            mOwner = pBasis;
            mBordOGL = pBordOgl;
        }

        public override bool GetXy(ref double xx, ref double yy, ref double zz, ref double alfa, ref double beta, ref double gamma)
        {
            mBordOGL.GetXy(mOwner.mX, mOwner.mY, ref xx, ref yy);

            bool fertig = false;

            if (mBordOGL.mAniPrimActieNr == mNr)
            { if (mBordOGL.mAniRunning)
                { // Eigen bewegen
                    // zz is only set while this step runs, so other frames keep whatever zz the
                    // caller passed in.
                    zz = mBordOGL.mStukH * mAniStep / AniMax.DeelZuil;
                    mAniStep++;

                    if (mAniStep > AniMax.DeelZuil)
                    {
                        if (mOwner is Zuil)
                        {
                            // Resolved through GetZuil, so the count changes on the column object
                            // that GetZuil returns.
                            mOwner = mBordOGL.GetZuil(mOwner);
                            ((Zuil)mOwner).mAantalGestapeld++;
                        }
                        else // Stuk overgaan naar zuil.
                        {
                            // The new column is built from the piece and set down with ZetNeer.
                            // The object on the square is then fetched again and given the saved
                            // composite, so the action continues on it.
                            Zuil zuil = new Zuil((Stuk)mOwner);
                            ActieOgl save_actie = mOwner.mActieOgl;

                            mBordOGL.mBord.ZetNeer(zuil);
                            mOwner = (Zuil)mBordOGL.mBord.Get(zuil.mX, zuil.mY);
                            mOwner.mActieOgl = save_actie;
                        }
                        zz = 0;
                        mBordOGL.mAniPrimActieNr++;
                        mAniStep = 0;
                        mBordOGL.AniCheckLast(mNr);

                        fertig = true;
                    }
                }
            }
            return fertig;
        }
    }


}
