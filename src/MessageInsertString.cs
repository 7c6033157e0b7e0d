/*
 * Builds the SQL that stores a message for the current game, taking the recipient, sender and
 * owner ids separately.
 */
using System;

namespace Garlenor
{
    public class MessageInsertString : SqlString
    {
        public MessageInsertString(
            int pAanWieId, 
            int pAfzenderId,
            int pOwnerId,
            string pMesssage) 
        {
            // Apostrophes in the text are doubled so it stays inside the quoted literal, and a
            // null message is formatted as an empty string.
            mSqlString = string.Format(
                @" insert into Messages (SpelerId, AfzenderId, OwnerId, Message, SpelId)
                                          values ({0},{1},{2},'{3}',{4})",
                pAanWieId, pAfzenderId, pOwnerId, pMesssage?.Replace("'", "''"), Algemeen.mSpelId);
        }
    }
}
