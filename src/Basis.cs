/*
 * Base for everything on a board square: its coordinates, the animation composite driving it, and
 * parsing from the board string format. Coordinaat, Zerk and StukZuil derive from it, and
 * StringToBasis builds a Stuk, Zerk or Zuil from a two-letter kind code. Copy,
 * CopyZonderArrayActies and BasisToString return null in the base and are overridden per kind.
 */
using System;
using System.Collections;

namespace Garlenor
{
    // Composite

    public class Basis
    {
        public int mX;
        public int mY;
        /// <summary>
        /// Static, so these are shared by every board object rather than kept per square.
        /// </summary>
        public static int mXactieStukZuil;
        public static int mYactieStukZuil;
        /// <summary>
        /// Must be set before GetXy runs, since GetXy calls it without a check.
        /// </summary>
        public ActieOgl mActieOgl;

        public Basis() { }

        public virtual Basis Copy() { return null; }
        public virtual Basis CopyZonderArrayActies() { return null; }

        public virtual string BasisToString()
        {
            string str_stuk_zuil = null;

            return str_stuk_zuil;
        }

        /// <summary>
        /// Six-character layout: colour letter, two-letter kind, then single-digit x, y and
        /// direction, so coordinates only range 0..9. An unknown kind returns null.
        /// </summary>
        public static Basis StringToBasis(string pString)
        {
            Basis stuk_zuil = null;

            int x = int.Parse(pString.Substring(3, 1));
            int y = int.Parse(pString.Substring(4, 1));
            int stand = int.Parse(pString.Substring(5, 1));
            Kleur kleur = KleurSpelerWieAanZet.KleurLetterNaarType(pString.Substring(0, 1));

            switch (pString.Substring(1, 2))
            {
                case "St": stuk_zuil = new Stuk(kleur, stand, x, y); break;
                case "Ze": stuk_zuil = new Zerk(x, y); break;
                case "Zu": stuk_zuil = new Zuil(kleur, stand, x, y); break;
            }
            return stuk_zuil;
        }


        public virtual void GetXy(ref double xx, ref double yy,  ref double zz, ref double alfa, ref double beta, ref double gamma)
        {
            // The completion flag is dropped; the caller only receives the coordinates.
            bool fertig = mActieOgl.GetXy(ref xx, ref yy, ref zz, ref alfa, ref beta, ref gamma);
        }
    }

    public class Coordinaat : Basis
    {
        public Coordinaat(int x, int y)
        {
            mX = x;
            mY = y;
        }

        public override Basis Copy()
        {
            Coordinaat vam = new Coordinaat(mX, mY);
            return vam;
        }

        public override Basis CopyZonderArrayActies()
        {
            Coordinaat vam = new Coordinaat(mX, mY);
            return vam;
        }
    }

    public class Zerk : Basis
    {
        public Zerk(int x, int y)
        {
            mX = x;
            mY = y;
        }

        public override Basis Copy()
        {
            Zerk vam = new Zerk(mX, mY);
            return vam;
        }

        public override Basis CopyZonderArrayActies()
        {
            Zerk vam = new Zerk(mX, mY);
            return vam;
        }

        public Zerk(string sx, string sy)
        {
            mX = int.Parse(sx);
            mY = int.Parse(sy);
        }

        public override string BasisToString()
        {
            // Writes '?' as the colour and 0 as the direction, in the layout StringToBasis reads.
            string str_stuk_zuil = "?Ze" + (mX.ToString() + (mY.ToString() + "0"));
            return str_stuk_zuil;
        }
        public static string KEYW_ZERK = "Zerk";
    }

    public class StukZuil : Basis
    {
        public ArrayList mArrayActies;
        public Kleur mKleur;

        public StukZuil() { } // Default constructor

        public void AddArrayActies(Object obj)
        {
            // The list is created on first use, so it stays null until an action is added.
            if (mArrayActies == null) { mArrayActies = new ArrayList(); }
            mArrayActies.Add(obj);
        }

        public StukZuil(int pX, int pY)
        {
            mX = pX;
            mY = pY;
        }
    }
}
