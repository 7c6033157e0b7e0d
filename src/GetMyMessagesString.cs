/*
 * Builds the SQL that lists the messages owned by the logged-in player, with sender and recipient
 * names, game number, text and message id.
 */
using System.Linq;

namespace Garlenor
{
    public class GetMyMessagesString : SqlString
    {
        public GetMyMessagesString()
        {
            // Rows are filtered on OwnerId, not on sender or recipient as in the count and max
            // queries. The two LEFT OUTER JOINs keep a message whose sender or recipient has no
            // Speler row and give a null name for it. AfzenderId is read from the joined sender
            // row, so it is also null in that case.
            mSqlString = string.Format(
               @"   select      speler.Naam     as Afzender,
                                                        speler2.Naam    as Aan,
                                                        mess.SpelId     as Spelnr,
                                                        mess.Message    as Bericht,
                                                        mess.Id         as Berichtnr,
                                                        speler.Id       as AfzenderId
                                                        from        ((
                                                                    Messages mess
                                                        LEFT OUTER JOIN
                                                                    Speler speler ON speler.Id = mess.AfzenderId
                                                                    )
                                                        LEFT OUTER JOIN
                                                                    Speler speler2 ON speler2.Id = mess.SpelerId
                                                                    )
                                                        where       mess.OwnerId = {0}
                                                        ", Algemeen.mLoginId);
        }
    }
}
