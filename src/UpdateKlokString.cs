/*
 * Builds the SQL that stores both players' clock times for a given game, together with whether the
 * clock is used.
 */
namespace Garlenor
{
    public class UpdateKlokString : SqlString
    {
        public UpdateKlokString(int pSpelId,
                int pKlokTijdSecondenSpeler1,
                int pKlokTijdSecondenSpeler2)
        {
            // KlokGebruiken is true only when mSpelModus is 0 and Algemeen.mKlokGebruiken is set.
            // For example, mode 1 with mKlokGebruiken true still writes false.
            bool KlokGebruiken;
            if (ManierVanSpelenClass.mSpelModus == 0)
            {
                if (Algemeen.mKlokGebruiken)
                    KlokGebruiken = true;
                else
                    KlokGebruiken = false;
            }
            else
                KlokGebruiken = false;

            // The flag is formatted into the statement as the text True or False.
            mSqlString = string.Format(
              @"   update  Spel
                                            set KlokTijdSecondenSpeler1 = {0},
                                            KlokTijdSecondenSpeler2 = {1},
                                            KlokGebruiken = {2}
                                            where   Id = {3}",
                        pKlokTijdSecondenSpeler1,
                        pKlokTijdSecondenSpeler2,
                        KlokGebruiken,
                        pSpelId);
        }
    }
}
