/*
 * Builds the SQL that sets player one's colour for a given game.
 */
namespace Garlenor
{
    public class WisselKleurSpeler1String : SqlString
    {
        public WisselKleurSpeler1String(int pSpelId,
                Kleur pKleurAanZet)
        {
            // The colour is written as the enum name, Wit or Zwart, taken from the pKleurAanZet
            // parameter.
            mSqlString = string.Format(
              @"   update  Spel
                                            set     KleurSpeler1 = '{0}'
                                            where   Id = {1}",
                        pKleurAanZet.ToString(), pSpelId);
        }
    }
}
