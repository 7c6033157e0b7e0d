using System.Linq;

namespace Garlenor
{
    public class MessageDeleteAllString : SqlString
    {
        /// <summary>
        /// Deletes every message in the logged-in player's own list (those he owns).
        /// </summary>
        public MessageDeleteAllString() 
        {
            mSqlString = string.Format(
                @" delete from Messages
                                          where OwnerId = {0}",
                Algemeen.mLoginId);
        }

    }
}
