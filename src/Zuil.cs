/*
 * Models a stack of pieces on one square, with its colour, its square and how many pieces are
 * stacked. It also holds a starting orientation mStandZuil that each constructor taking a colour
 * derives from it: 3 for black, 0 for white. A stack can be built from coordinates alone, from
 * typed values, from parsed strings or from a single Stuk, which starts it at a height of one.
 * Copies duplicate the action list like Stuk does, and BasisToString encodes colour, square and
 * height.
 */
using System;
using System.Collections;

namespace Garlenor
{
    public class Zuil : StukZuil
    {
        /// <summary>
        /// Number of pieces in the stack; the Stuk constructor starts it at 1.
        /// </summary>
        public int mAantalGestapeld;
        public int mStandZuil;

        //=====================================================================
        // 1. Constructors
        //=====================================================================
        public Zuil(int pX, int pY)
        {
            // The height and mStandZuil are left at 0.
            mX = pX; mY = pY;
        }

        public Zuil(Kleur pKleur, int pAantalGestapeld, int pX, int pY)
        {
            mKleur = pKleur; mAantalGestapeld = pAantalGestapeld; mX = pX; mY = pY;
            if (mKleur == Kleur.Zwart) mStandZuil = 3;
            else mStandZuil = 0;
        }

        public Zuil(Stuk pStuk)
        {
            // Takes over the piece's colour and square, but not its facing mStand.
            mKleur = pStuk.mKleur; mAantalGestapeld = 1; mX = pStuk.mX; mY = pStuk.mY;
            if (mKleur == Kleur.Zwart) mStandZuil = 3;
            else mStandZuil = 0;
        }

        public override Basis Copy()
        {
            // mStandZuil is not copied but recomputed from the colour by the constructor.
            Zuil vZuil = new Zuil(mKleur, mAantalGestapeld, mX, mY);
            if (mArrayActies != null)
            {
                if (vZuil.mArrayActies == null)
                {
                    vZuil.mArrayActies = new ArrayList();
                }
                // Only the list is new; the copy's entries refer to the same objects as the
                // original's.
                foreach (object intActie in mArrayActies)
                {
                    vZuil.mArrayActies.Add(intActie);
                }
            }
            return vZuil;
        }

        public override Basis CopyZonderArrayActies()
        {
            Zuil vZuil = new Zuil(mKleur, mAantalGestapeld, mX, mY);
            return vZuil;
        }

        public Zuil(string sx, string sy, string kleur, string hoek, int aantalZuil)
        {
            // Any colour text other than exactly "Wit" yields black.
            if (kleur.Equals("Wit")) mKleur = Kleur.Wit;
            else mKleur = Kleur.Zwart;

            mX = int.Parse(sx);
            mY = int.Parse(sy);

            if (mKleur == Kleur.Zwart) mStandZuil = 3;
            else mStandZuil = 0; // 0 (voor Wit) of 3 (voor Zwart): stand van de eerste instantie van het pootjesclassetje. Deze stand komt overeen met een draaiing van het stuk door Wit of Zwart.

            // The stack height comes straight from the caller; the numeric text in hoek is never
            // parsed here.
            mAantalGestapeld = aantalZuil;
        }

        public override string BasisToString()
        {
            // Height takes the place of Stuk's facing, so a black stack of 2 on 5,1 becomes
            // "ZZu512".
            String n_sBasisString = mKleur.ToString().Substring(0, 1) + "Zu" + mX.ToString() + mY.ToString() + mAantalGestapeld.ToString(); // StateString voor een zuil heb ik verzonnen
            return n_sBasisString;
        }
    }
}
