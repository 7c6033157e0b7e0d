/*
 * Holds one candidate or chosen move as an action type plus an ArrayList of board objects, with
 * scoring fields filled elsewhere, and turns it into an animation for the OpenGL board. The copy
 * constructor that takes a second marker argument copies only the type and a per-element Copy of
 * the list, so the scores keep their defaults. ConvertToOgl picks the animation class from
 * mActieType, then gives the move to the other colour and records the last animation step index on
 * the board.
 */
using System.Collections;
namespace Garlenor
{
    public class Actie
	{
        public Actie()
        {
        }
        /// <summary>
        /// Creates the list lazily, so mArrayActies stays null for an action that never received an
        /// element; callers that read it must check for null.
        /// </summary>
        public void AddArrayActies(object obj)
        {
            if (mArrayActies == null)
            {
                mArrayActies = new ArrayList();
            }
            mArrayActies.Add(obj);
        }
        public Actie(Actie pActie)
        {
        }
        /// <summary>
        /// The chained constructor copies nothing, so only mActieType and the list are taken over.
        /// Every element is cast to Basis and replaced by its own Copy, so changing the copy's
        /// objects does not touch the source. A source with a null list yields a copy with a null
        /// list.
        /// </summary>
        public Actie(Actie copyFrom, Actieconstr_AlleenActies dummy) : this(copyFrom)
        {
            mActieType = copyFrom.mActieType;

            Basis basis = null;
            if (copyFrom.mArrayActies != null)
            {
                foreach (object obj in copyFrom.mArrayActies)
                {
                    basis = ((Basis)obj).Copy();
                    AddArrayActies(basis);
                }
            }
        }
        public string mKeyPadBesteActie;
        public string mLevelActieSleutel;
        public ActieType mActieType;
        public ArrayList mArrayActies;
        public double mPuntenDezeActie;
        public double mPuntenActieTegenstanderGecorrigeerdFactorVolgendeActie;
        public double mPuntenActieTegenstanderBruto;
        public double mPuntenDezeActieGewogen;
        public double mWinstVerhouding = 0.0;
        public double mPuntenDezeActieGewogenMetWinstVerhouding;
        public int mAantalStukkenComputer;
        public int mAantalStukkenTegenstander;

        public void ConvertToOgl(BordOgl pBordogl)
		{

			// nr starts at zero and goes by ref into the animation constructor; whatever value it
			// comes back with sets the step range stored below.
			int nr = 0;
			ActieOgl ao;

            switch (mActieType)
            {
                case ActieType.Zet:
                    ao = new ActieOGLZet(ref nr, mArrayActies, pBordogl);
                    // Element 0 is taken as the moving piece and gets a link to its animation, so
                    // for these types it must be a Stuk.
                    Stuk sz = (Stuk)mArrayActies[0];
                    sz.mActieOgl = ao;
                    break;

                case ActieType.Blok:
                    ao = new ActieOGLBlok(ref nr, mArrayActies, pBordogl);
                    Stuk sb = (Stuk)mArrayActies[0];
                    sb.mActieOgl = ao;
                    break;

                case ActieType.Slag:
                    ao = new ActieOGLSlag(ref nr, mArrayActies, pBordogl);
                    Stuk ss = (Stuk)mArrayActies[0];
                    ss.mActieOgl = (ActieOGLSlag)ao;
                    break;

                case ActieType.PromotieZet:
                    new ActieOGLPromoZet(ref nr, mArrayActies, pBordogl);
                    break;

                case ActieType.PromotieBlok:
                    ao = new ActieOGLPromoBlok(ref nr, mArrayActies, pBordogl);
                    Stuk spb = (Stuk)mArrayActies[0];
                    spb.mActieOgl = (ActieOGLPromoBlok)ao;
                    break;

                case ActieType.PromotieSlag:
                    ao = new ActieOGLPromoSlag(ref nr, mArrayActies, pBordogl);
                    Stuk sps = (Stuk)mArrayActies[0];
                    sps.mActieOgl = (ActieOGLPromoSlag)ao;
                    break;

                case ActieType.ZuilSlag:
                    ao = new ActieOGLZuilSlag(ref nr, mArrayActies, pBordogl);
                    break;

                case ActieType.ZuilVerhoging:
                    ao = new ActieOGLZuilZet(ref nr, mArrayActies, pBordogl);
                    break;
            }

			// The side to move is flipped only after the animation object has been built, so the
			// constructors above still run with the colour that made the move.
			pBordogl.mBord.mKleurAanZet = KleurSpelerWieAanZet.AndereKleur(pBordogl.mBord.mKleurAanZet);
 
			// If the constructor left nr at 4, steps 0 to 3 exist and 3 is stored as the maximum;
			// an nr left at 0 stores -1.
			pBordogl.mAniPrimActieMax = nr - 1;

		}


	}
}
