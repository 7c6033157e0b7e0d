/*
 * Builds the SQL that deletes one message by Id, but only if the logged-in player owns it.
 */
using System.Linq;

namespace Garlenor
{
    public class MessageDeleteString : SqlString
    {
        public MessageDeleteString(int pMessageId) 
        {
            mSqlString = string.Format(
                @" delete from Messages
                                          where Id = {0} and OwnerId = {1}",
                pMessageId, Algemeen.mLoginId);
        }
    }
}
