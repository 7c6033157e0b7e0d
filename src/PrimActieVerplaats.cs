/*
 * Slides a piece in a straight line from its square to a target square over AniMax.DeelStap
 * frames, then performs the move on the board model.
 */
using System;

namespace Garlenor
{
    public class PrimActieVerplaats : PrimActie
    {
        private Basis mNaarToe;

        // Object (stuk) kan deel zijn van zuil, basis is 2 posities.
        public PrimActieVerplaats(ref int pNr, BordOgl pBordOgl, object s1, object s2)
        {
            mNr = pNr; pNr++;
            mBordOGL = pBordOgl;

            // GetStuk resolves the first argument to the piece, which can be part of a column. The
            // second argument is only cast to Basis for its target coordinates.
            mOwner = pBordOgl.GetStuk(s1);
            mNaarToe = (Basis)s2;
            mAniStep = 0;
        }

        public override bool GetXy(ref double xx, ref double yy, ref double zz, ref double alfa, ref double beta, ref double gamma)
        {
            bool fertig = false;

            mBordOGL.GetXy(mOwner.mX, mOwner.mY, ref xx, ref yy);

            if (mBordOGL.mAniPrimActieNr == mNr)
            { if (mBordOGL.mAniRunning)
                { // Loper bewegen
                  // Ani positie = basis positie..
                  double x1 = xx;
                    double y1 = yy;

                    double x2 = 0;
                    double y2 = 0;

                    mBordOGL.GetXy(mNaarToe.mX, mNaarToe.mY, ref x2, ref y2);

                    // factor runs from 0 to 1. If DeelStap were 10, step 5 would place the piece
                    // halfway between the two squares.
                    double factor = 1.0 * mAniStep / AniMax.DeelStap;

                    xx = x1 + (x2 - x1) * factor;
                    yy = y1 + (y2 - y1) * factor;

                    mAniStep++;
                    if (mAniStep > AniMax.DeelStap)
                    {  // Eind actie
                        mBordOGL.mAniPrimActieNr++;
                        mAniStep = 0;
                        // The board model changes only after the last frame, so until then the
                        // piece still stands on its old square in the model.
                        mBordOGL.mBord.Verplaats(mOwner.mX, mOwner.mY, mNaarToe.mX, mNaarToe.mY);

                        mBordOGL.AniCheckLast(mNr);

                        fertig = true;
                    }
                }
            }
            return fertig;
        }
    }



}
