/*
 * Builds the SQL that counts the messages the logged-in player received or sent.
 */
using System.Linq;

namespace Garlenor
{
    public class GetAantalMessagesString : SqlString
    {
        public GetAantalMessagesString()
        {
            // Because the two conditions are joined by OR, a message that the player both sent and
            // received is counted once.
            mSqlString = string.Format(
               @"   select  Count(Id) as AantalMessages
                                            from    Messages
                                            where   SpelerId = {0}
                                            or      AfzenderId = {0}
                                            ", Algemeen.mLoginId);
        }
    }
}
