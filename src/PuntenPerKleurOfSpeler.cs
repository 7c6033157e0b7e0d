/*
 * Maps scores between player order and colour. PuntenVanKleurNaarSpelerId returns the first score
 * for Wit and the second for any other colour. PuntenVanSpelerIdNaarKleur fills the static Wit and
 * Zwart from Algemeen's player scores according to mKleurSpeler1.
 */
namespace Garlenor
{
    public static class PuntenPerKleurOfSpeler
    {
        public static int Wit;
        public static int Zwart;

        public static int PuntenVanKleurNaarSpelerId(Kleur pKleurSpeler, int pPuntenSpeler1, int pPuntenSpeler2)
        {
            if (pKleurSpeler == Kleur.Wit)
            {
                return pPuntenSpeler1;
            }
            else
            {
                return pPuntenSpeler2;
            }
        }

        public static void PuntenVanSpelerIdNaarKleur()
        {
            if (Algemeen.mKleurSpeler1 == Kleur.Wit)
            {
                Wit = Algemeen.mPuntenSpeler1;
                Zwart = Algemeen.mPuntenSpeler2;
            }
            else
            {
                Wit = Algemeen.mPuntenSpeler2;
                Zwart = Algemeen.mPuntenSpeler1;
            }
        }
    }
}
