/*
 * Builds the SQL text for the life of a game: listing open requests, reading one game, updating
 * clocks, the second player and agreement flags, retiring a player, deleting boards and games, and
 * inserting new games and boards. Each class derives from SqlString and fills mSqlString in its
 * constructor, using its parameters and static fields of Algemeen and other settings classes.
 * Several read the current game id from Algemeen.mSpelId, so that field must hold the intended
 * game before construction. String parameters and the login name have their apostrophes doubled
 * before being quoted, while numbers and flags are placed unquoted. Constructing
 * InsertNieuwSpelString also writes the colour fields of Algemeen.
 */
using System;
using System.Linq;

namespace Garlenor
{
    /// <summary>
    /// Lists the open game requests, those with Status 'Zoekt', that the logged-in player may see.
    /// </summary>
    public class SpelVerzoekenString : SqlString
    {
        public SpelVerzoekenString()
        {
            // A request is listed when the player is player one or player two, or when Speler2Id
            // is 0. The INNER JOIN drops any request whose Speler1Id matches no Speler row. The
            // LEFT OUTER JOINs keep requests that have no second player or no player to move,
            // giving null names for them.
            mSqlString = string.Format(
                @"select spel.Id as Spelnummer,
                                                speler1.Naam as Speler1,
                                                spel.Speler1Akkoord as Speler1Akkoord, 
                                                speler2.Naam as Speler2,
                                                speler3.Naam as WieAanZet,
                                                spel.KleurSpeler1 as KleurSpeler1,
                                                spel.Speler1Id as Speler1Id
                                        from    ((( 
                                                Spel spel INNER JOIN Speler speler1
                                                ON speler1.Id = spel.Speler1Id
                                                )
                                        LEFT OUTER JOIN
                                                Speler speler2 ON speler2.Id = spel.Speler2Id
                                                )
                                        LEFT OUTER JOIN
                                                Speler speler3 ON speler3.Id = spel.WieAanZetId
                                                )
                                        where   spel.Status = 'Zoekt'
                                        and     (spel.Speler1Id = {0} or spel.Speler2Id = {0} or spel.Speler2Id = 0)
                                                 ", Algemeen.mLoginId);
        }
    }


    /// <summary>
    /// Reads the full row of the current game: the three player names, status, ids and both clock
    /// times. It uses the same joins as SpelVerzoekenString but selects by Algemeen.mSpelId and is
    /// not limited to requests.
    /// </summary>
    public class SelectTeMuterenSpelVerzoekString : SqlString
    {
        public SelectTeMuterenSpelVerzoekString()
        {

            mSqlString = string.Format(
                @"select spel.Id as SpelNummer,
                                                speler1.Naam as Speler1,
                                                spel.Speler1Akkoord as Speler1Akkoord, 
                                                speler2.Naam as Speler2,
                                                speler3.Naam as WieAanZet,
                                                spel.KleurSpeler1 as KleurSpeler1,
                                                spel.Status as Status,
                                                spel.Speler1Id as Speler1Id,
                                                spel.Speler2Id as Speler2Id,
                                                spel.WieAanZetId as WieAanZetId,
                                                spel.KlokTijdSecondenSpeler1 as KlokTijdSecondenSpeler1,
                                                spel.KlokTijdSecondenSpeler2 as KlokTijdSecondenSpeler2
                                        from    ((( 
                                                Spel spel INNER JOIN Speler speler1
                                                ON speler1.Id = spel.Speler1Id
                                                )
                                        LEFT OUTER JOIN
                                                Speler speler2 ON speler2.Id = spel.Speler2Id
                                                )
                                        LEFT OUTER JOIN
                                                Speler speler3 ON speler3.Id = spel.WieAanZetId
                                                )
                                        where   spel.Id = {0}
                                                ", Algemeen.mSpelId);
        }
    }

    public class UpdateSpelKlokTijd : SqlString
    {
        public UpdateSpelKlokTijd()
        {
            // Both clock values come from Algemeen, so they must be set before this object is
            // created.
            mSqlString = string.Format(
                @"
                                        update  Spel
                                        set     KlokTijdSecondenSpeler1 = {0},
                                                KlokTijdSecondenSpeler2 = {1}
                                        where   Id = {2} 
                                        ", Algemeen.mKlokTijdSecondenSpeler1, Algemeen.mKlokTijdSecondenSpeler2, Algemeen.mSpelId);
        }
    }

    public class UpdateSpeler2String : SqlString
    {
        public UpdateSpeler2String(int pSpeler2Id)
        {
            // Besides setting the second player, this rewrites both clocks and the player to move
            // from Algemeen, so those fields must already hold the intended values.
            mSqlString = string.Format(
               @"
                                        update  Spel
                                        set     Speler2Id = {0},
                                                KlokTijdSecondenSpeler1 = {1},
                                                KlokTijdSecondenSpeler2 = {2},
                                                WieAanZetId = {3}
                                        where   Id = {4} 
                                        ",
                  pSpeler2Id, Algemeen.mKlokTijdSecondenSpeler1, Algemeen.mKlokTijdSecondenSpeler2, Algemeen.mWieAanZetId, Algemeen.mSpelId);
        }
    }

    public class UpdateSpelerAkkoordString : SqlString
    {
        public UpdateSpelerAkkoordString(
            int pSpelerNummer,
            bool pAkkoord)
        {
            // bool.ToString gives the text True or False, which is placed unquoted in the
            // statement.
            string Akkoord = pAkkoord.ToString();
            string Speler = pSpelerNummer.ToString();
            // The column name is built from the player number. For example, pSpelerNummer 2 with
            // pAkkoord true gives "Speler2Akkoord = True", while any other number names a
            // different column. Both clocks are also rewritten from Algemeen.
            mSqlString = string.Format(
                @"
                                        update  Spel
                                        set     Speler{0}Akkoord = {1},
                                                KlokTijdSecondenSpeler1 = {2},
                                                KlokTijdSecondenSpeler2 = {3}
                                        where   Id = {4} 
                                        ",
                Speler, Akkoord, Algemeen.mKlokTijdSecondenSpeler1, Algemeen.mKlokTijdSecondenSpeler2, Algemeen.mSpelId);
        }
    }
    /// <summary>
    /// Keeps the row and overwrites its name and email; the password is cleared (Null), so no
    /// login matches the row.
    /// </summary>
    public class DeleteSpelerString : SqlString
    {
        public DeleteSpelerString(int pLoginId, string pEmailAdres)
        {
            // The row is chosen by pLoginId, but NaamOud is filled from Algemeen.mLoginNaam, so
            // the logged-in name is what gets kept. Both text values have their apostrophes
            // doubled.
            mSqlString = string.Format(
               @"   update Speler
                                            set Naam = 'Ex speler',  [Password] = Null, NaamOud = '{0}', EmailAdres = '{1}'
                                            where   Id = {2}",
                 Algemeen.mLoginNaam?.Replace("'", "''"), pEmailAdres?.Replace("'", "''"), pLoginId);
        }
    }


    /// <summary>
    /// Reads the name and email address of one player by Id.
    /// </summary>
    public class GetALoginString : SqlString
    {
        public GetALoginString(int pLoginId)
        {
            mSqlString = string.Format(
               @" select naam, EmailAdres
                                            from Speler where
                                            Id = {0}", pLoginId);
        }
    }


    /// <summary>
    /// Removes every board row that belongs to the given game.
    /// </summary>
    public class DeleteBordString : SqlString
    {
        public DeleteBordString(int pSpelId)
        {
            mSqlString = string.Format(
                @"
                                        delete  from Bord
                                        where   SpelId = {0} 
                                        ", pSpelId);
        }
    }

    /// <summary>
    /// Removes the game row with the given Id from Spel.
    /// </summary>
    public class DeleteSpelString : SqlString
    {
        public DeleteSpelString(int pSpelId)
        {
            mSqlString = string.Format(
                @"
                                        delete  from Spel
                                        where   Id = {0} 
                                        ", pSpelId);
        }
    }
    public class InsertNieuwSpelString : SqlString
    {
        public InsertNieuwSpelString(string pStatus, int pSpeler1Id, int pSpeler2Id, int pTerugZoekSleutel, int pKlokTijdSeconden)
        {
            // The clock is used only when ManierVanSpelenClass.mSpelModus is 0, and is unused in
            // any other mode.
            bool KlokGebruiken;
            if (ManierVanSpelenClass.mSpelModus == 0)
                KlokGebruiken = true;
            else
                KlokGebruiken = false;

            // Creating this object changes shared state: the starting colour from
            // ConfiguratieUserSettings.mZwartVoor becomes both player one's colour and the colour
            // to move.
            if (ConfiguratieUserSettings.mZwartVoor)
            {
                Algemeen.mKleurAanZet = Kleur.Zwart;
                Algemeen.mKleurSpeler1 = Kleur.Zwart;
            }

            else
            {
                Algemeen.mKleurAanZet = Kleur.Wit;
                Algemeen.mKleurSpeler1 = Kleur.Wit;
            }

            // The colour to move is then replaced by the result of KleurAanZetUitSpeler, given
            // player one's id, Algemeen.mWieAanZetId and that starting colour. Only mKleurSpeler1
            // is written into the SQL.
            Algemeen.mKleurAanZet = KleurSpelerWieAanZet.KleurAanZetUitSpeler(pSpeler1Id, Algemeen.mWieAanZetId, Algemeen.mKleurAanZet);

            // Placeholder {6} appears twice, so both players start with pKlokTijdSeconden; for
            // example, 600 gives 600 for each. KlokGebruiken is written as True or False.
            mSqlString = string.Format(
              @" insert into Spel ( Status,  Speler1Id,  Speler2Id,  KleurSpeler1, WieAanZetId, TerugZoekSleutel, KlokTijdSecondenSpeler1, KlokTijdSecondenSpeler2, KlokGebruiken)
                                                    values ('{0}', {1},        {2},        '{3}',        {4},         {5}, {6}, {6}, {7})",
              pStatus?.Replace("'", "''"), pSpeler1Id, pSpeler2Id, Algemeen.mKleurSpeler1.ToString(), Algemeen.mWieAanZetId, pTerugZoekSleutel, pKlokTijdSeconden, KlokGebruiken);
        }
    }
    public class InsertNieuwBordString : SqlString
    {
        public InsertNieuwBordString(string pNieuwBordString)
        {
            // Bord and BordNew both receive the same text because {1} is used twice. SpelId comes
            // from Algemeen.mSpelId and UserLevel from Configuratie.mUserLevel.
            mSqlString = string.Format(
                @" insert into Bord (SpelId, Bord, BordNew, UserLevel)
                            values ({0},'{1}', '{1}', {2})",
             Algemeen.mSpelId, pNieuwBordString?.Replace("'", "''"), Configuratie.mUserLevel);
        }
    }
}
