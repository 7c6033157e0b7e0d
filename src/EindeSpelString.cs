/*
 * Builds the SQL that ends the current game by setting its Status to 'Einde' and storing both
 * scores and both player statuses.
 */
namespace Garlenor
{
    public class EindeSpelString : SqlString
    {
        public EindeSpelString(int pPuntenSpeler1, int pPuntenSpeler2)
        {
            // The scores come from the parameters, while the player to move (the opponent's id),
            // both statuses and the game id come from Algemeen.
            mSqlString = string.Format(
                @"
                                        update Spel set
                                        Status = 'Einde', WieAanZetId = {0}, PuntenSpeler1 = {1}, PuntenSpeler2 = {2}, StatusSpeler1 = '{3}', StatusSpeler2 = '{4}'
                                        where Id = {5}",
                Algemeen.mTegenSpelerId, pPuntenSpeler1, pPuntenSpeler2, Algemeen.mStatusSpeler1, Algemeen.mStatusSpeler2, Algemeen.mSpelId);
        }
    }
}
