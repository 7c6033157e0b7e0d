/*
 * Builds the SQL that replaces the Status text of the current game.
 */
using System;

namespace Garlenor
{
    public class StatusSpelUpdateString : SqlString
    {
        public StatusSpelUpdateString(string pStatusSpel)
        {
            // Apostrophes in the status are doubled so the value stays inside its quotes.
            mSqlString = string.Format(
                @"
                                        update Spel set
                                        Status = '{0}'
                                        where Id = {1}",
                pStatusSpel?.Replace("'", "''"), Algemeen.mSpelId);
        }
    }
}
