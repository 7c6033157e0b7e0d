namespace Garlenor
{
    /// <summary>
    /// Stores one move: the board before the move (pBord), the board after it (pBordNewString),
    /// the action, and the next board number. The values go as parameters (mParameters).
    /// </summary>
    public class InsertBordMetActieString : SqlString
    {
        public InsertBordMetActieString(Bord pBord, string pBordNewString)
        {
            mSqlString =
                @" insert into Bord (SpelId, Bord, BordNew, ActieType, Actie, BordNummer, UserLevel)
                            values (?, ?, ?, ?, ?, ?, ?)";
            mParameters = new object[]
            {
                Algemeen.mSpelId, Spel.BordNaarStringConversie(pBord), pBordNewString,
                pBord.mActieTypeString, pBord.mActieString, pBord.mBordNummer + 1, Configuratie.mUserLevel
            };
        }
    }
}
