/*
 * Builds the SQL that returns the highest message Id among messages sent to or by the logged-in
 * player.
 */
using System.Linq;

namespace Garlenor
{
    public class GetLaatsteMessageString : SqlString
    {
        public GetLaatsteMessageString() 
        {
            // Max over no rows still returns one row, holding NULL.
            mSqlString = string.Format(
               @"   select  Max(Id)
                                            from    Messages
                                            where   SpelerId = {0}
                                            or      AfzenderId = {0}
                                            ", Algemeen.mLoginId);
        }
    }
}
