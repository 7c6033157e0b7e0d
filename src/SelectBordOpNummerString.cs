/*
 * Builds the SQL that fetches the board rows of the current game that have a given board number.
 */
using System.Linq;

namespace Garlenor
{
    public class SelectBordOpNummerString : SqlString
    {
        public SelectBordOpNummerString(int pBordNummer)
        {
            // If several rows share that number, all of them are returned; if none match, the
            // result is empty.
            mSqlString = string.Format(
               @"   select
                                            Id,
                                            Bord,
                                            ActieType,
                                            Actie,
                                            BordNummer
                                            from Bord
                                            where SpelId = {0} and BordNummer = {1}
                                            ", Algemeen.mSpelId, pBordNummer);
        }
    }
}
