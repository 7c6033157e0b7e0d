namespace Garlenor
{
    internal class KleurSpelerWieAanZet
    {
        /// <summary>
        /// Any colour that is not player 1's colour is taken to be player 2's turn.
        /// </summary>
        public static void WieAanZetIdUitKleurAanZet(Kleur pKleurAanZet)
        {
            // kleur is wit en speler 1 heeft wit, dan is speler 1 aan zet
            if (Algemeen.mKleurSpeler1 == pKleurAanZet)
            {
                Algemeen.mWieAanZetId = Algemeen.mSpeler1Id;
            }
            // kleur is wit en speler 1 heeft zwart, dan is speler 2 aan zet
            else
            {
                Algemeen.mWieAanZetId = Algemeen.mSpeler2Id;
            }
        }

        /// <summary>
        /// Only "W" gives Wit. Any other string, including null, gives Zwart.
        /// </summary>
        public static Kleur KleurLetterNaarType(string pKleurLetter)
        {
            if (pKleurLetter == "W")
            {
                return Kleur.Wit;
            }
            else
            {
                return Kleur.Zwart;
            }
        }

        public static Kleur AndereKleur(Kleur pKleur)
        {
            if (pKleur == Kleur.Wit)
                return Kleur.Zwart;
            else
                return Kleur.Wit;
        }

        public static string StatusWelkeSpelerStringUitLoginId()
        {
            // Thans ben ik dus speler 1
            if (Algemeen.mSpeler1Id == Algemeen.mLoginId)
            //Ik ben speler 1
            {
                return "StatusSpeler1";
            }
            // Thans ben ik dus speler 2
            else
            {
                return "StatusSpeler2";
            }
        }

        public static void SetStatusSpelerRemise(bool pCheckBoxRemiseAanbodIk)
        {
            if (Algemeen.mSpeler1Id == Algemeen.mLoginId)
            //Ik ben speler 1
            {
                if (pCheckBoxRemiseAanbodIk == true)
                {
                    Algemeen.mStatusSpeler1 = "Remise";
                }
                else
                {
                    Algemeen.mStatusSpeler1 = "";
                }
            }
            // Ik ben speler 2
            else
            {
                if (pCheckBoxRemiseAanbodIk == true)
                {
                    Algemeen.mStatusSpeler2 = "Remise";
                }
                else
                {
                    Algemeen.mStatusSpeler2 = "";
                }
            }
        }

        /// <summary>
        /// Returns the colour that is to move, seen from pSpelerId. If that player is not to move,
        /// it is the other colour.
        /// </summary>
        public static Kleur KleurAanZetUitSpeler(int pSpelerId, int pWieAanZetId, Kleur pKleurSpeler)
        {
            // Het is thans aan speler pSpelerId om een actie te doen.
            if (pSpelerId == pWieAanZetId)
            {
                return pKleurSpeler;
            }
            else
            {
                return AndereKleur(pKleurSpeler);
            }
        }

        /// <summary>
        /// Any id other than player 1's counts as player 2's, so an unknown id gives player 1.
        /// </summary>
        public static int AndereWieAanZetId(int pWieAanZetId, int pSpeler1Id, int pSpeler2Id)
        {
            if (pWieAanZetId == pSpeler1Id)
            {
                return pSpeler2Id;
            }
            else
            {
                return pSpeler1Id;
            }
        }
    }
}
