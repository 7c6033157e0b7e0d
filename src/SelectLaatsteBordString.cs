/*
 * Builds the SQL that fetches the board row with the highest Id in the current game.
 */
using System.Linq;

namespace Garlenor
{
    public class SelectLaatsteBordString : SqlString
    {
        public SelectLaatsteBordString()
        {
            // The subquery finds Max(id) for this game. When the game has no boards, it yields
            // NULL, the IN matches nothing, and the result is empty.
            mSqlString = string.Format(
               @"   select
                                            Id,
                                            Bord,
                                            ActieType,
                                            Actie,
                                            BordNummer
                                            from Bord
                                            where Id in ( select Max(id) from Bord
                                                            where SpelId = {0} )
                                            ", Algemeen.mSpelId);
        }
    }
}
