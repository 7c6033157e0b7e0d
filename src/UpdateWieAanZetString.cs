/*
 * Builds the SQL that sets which player is to move in a given game.
 */
namespace Garlenor
{
    public class UpdateWieAanZetString : SqlString
    {
        public UpdateWieAanZetString(
                int pSpelId,
                int pWieAanZetId)
        {
            // Both the game id and the player id come from the parameters; nothing is read from
            // Algemeen.
            mSqlString = string.Format(
              @"   update  Spel
                                            set     WieAanZetId = {0}
                                            where   Id = {1}",
                        pWieAanZetId, pSpelId);
        }
    }
}
