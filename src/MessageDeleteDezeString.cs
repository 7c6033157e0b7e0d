/*
 * Builds the SQL that deletes one message by its Id, whoever owns it.
 */
using System.Linq;

namespace Garlenor
{
    public class MessageDeleteDezeString : SqlString
    {
        public MessageDeleteDezeString(int pMessageId)
        {
            mSqlString = string.Format(
                @" delete from Messages
                                          where Id = {0}",
                pMessageId);
        }
    }
}
