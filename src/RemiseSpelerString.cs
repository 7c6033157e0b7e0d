/*
 * Builds the SQL that sets one named status column of the current game to a given text value.
 */
using System;

namespace Garlenor
{
    public class RemiseSpelerString : SqlString
    {
        public RemiseSpelerString(string pStatusSpeler, string pValueStatus)
        {
            // The column name goes inside brackets with ']' doubled, and the value goes inside
            // quotes with apostrophes doubled.
            mSqlString = string.Format(
                @"
                                        update Spel set
                                        [{0}] = '{1}'
                                        where Id = {2}",
                pStatusSpeler?.Replace("]", "]]"), pValueStatus?.Replace("'", "''"), Algemeen.mSpelId);
        }
    }
}
