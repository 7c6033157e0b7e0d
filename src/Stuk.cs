/*
 * Models a single board piece with a colour, a square (mX, mY) and a facing mStand, kept in 0 to 5
 * by both Draai overloads. The colour, the coordinates and the action list are inherited from
 * StukZuil. Pieces are built from typed values, from parsed strings or from a side flag. They are
 * rotated in place, duplicated with or without their action list, and rendered as a compact state
 * string.
 */
using System;
using System.Collections;

namespace Garlenor
{
    public class Stuk : StukZuil
    {
        /// <summary>
        /// Facing as one of six orientations (0 to 5); stepping past 5 wraps to 0 and below 0 wraps
        /// to 5.
        /// </summary>
        public int mStand;
        
        //=====================================================================
        // 1. Constructors
        //=====================================================================
        public Stuk(Kleur pKleur, int pStand, int pX, int pY)
        {
            mKleur = pKleur; mStand = pStand; mX = pX; mY = pY;
        }

        public override Basis Copy()
        {
            Stuk vStuk = new Stuk(mKleur, mStand, mX, mY);
            // The copy gets its own ArrayList, so adding to or removing from either list leaves
            // the other untouched, though both lists hold the same element objects.
            if (mArrayActies != null)
            {
                if (vStuk.mArrayActies == null)
                {
                    vStuk.mArrayActies = new ArrayList();
                }
                foreach (object intActie in mArrayActies)
                {
                    vStuk.mArrayActies.Add(intActie);
                }
            }
            return vStuk;
        }

        public override Basis CopyZonderArrayActies()
        {
            Stuk vStuk = new Stuk(mKleur, mStand, mX, mY);
            return vStuk;
        }

        public void Draai(int pDraaiRichting)
        {
            // The result is brought back into 0 to 5 by a single wrap, for example stand 4 turned
            // by 3 gives 7, then 1, and stand 1 turned by -2 gives -1, then 5.
            mStand += pDraaiRichting;
            if (mStand > 5)
            {
                mStand -= 6;
            }
            if (mStand < 0)
            {
                mStand += 6;
            }
        }

        public Stuk(string sx, string sy, string kleur, string hoek, int aantalZuil)
        {
            // Only the exact text "Wit" gives white; every other value, including other casing,
            // gives black.
            if (kleur.Equals("Wit")) mKleur = Kleur.Wit;
            else mKleur = Kleur.Zwart;

            // int.Parse throws a FormatException on non-numeric text, so the strings must already
            // be plain integers.
            mX = int.Parse(sx);
            mY = int.Parse(sy);

            mStand = int.Parse(hoek);
        }

        public Stuk(Kleur pKleur, int pX, int pY)
        {
            // mStand is not set here and keeps its default of 0.
            mKleur = pKleur; mX = pX; mY = pY;
        }

        public Stuk(int pX, int pY, bool witBoven)
        {
            mKleur = Kleur.Wit;
            if (!witBoven) mKleur = Kleur.Zwart;

            mX = pX; mY = pY;
        }

        public void Draai(bool metKlokmee)
        {
            int intDraaiHoek;
            if (metKlokmee) intDraaiHoek = mStand + 1;
            else intDraaiHoek = mStand - 1;

            // Clockwise from 5 gives 0 and anticlockwise from 0 gives 5.
            if (intDraaiHoek == 6) intDraaiHoek = 0; //Stappen 5→6 of 0→-1 zijn illegaal
            if (intDraaiHoek == -1) intDraaiHoek = 5;

            mStand = intDraaiHoek;
        }
        
        public override string BasisToString()
        {
            // Joins the first letter of the colour, "St", x, y and the stand, so a white piece on
            // 3,4 with stand 2 becomes "WSt342".
            String n_sBasisString = mKleur.ToString().Substring(0, 1) + "St" + mX.ToString() + mY.ToString() + mStand.ToString(); // StateString voor een stuk heb ik verzonnen
            return n_sBasisString;
        }
    }
}
