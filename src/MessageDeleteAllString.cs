using System.Linq;

namespace Garlenor
{
    public class MessageDeleteAllString : SqlString
    {
        /// <summary>
        /// Deletes every message addressed to the logged-in player.
        /// </summary>
        public MessageDeleteAllString() 
        {
            mSqlString = string.Format(
                @" delete from Messages
                                          where SpelerId = {0}",
                Algemeen.mLoginId);
        }

    }
}
