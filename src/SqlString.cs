/*
 * Builds SQL command text for the player, game, mail, version and welcome-message tables. Each
 * subclass composes its statement once, in its constructor, into mSqlString. Values come from the
 * constructor arguments or from the shared Algemeen state, which must therefore be set before the
 * object is created. Text values pass through MaakVeilig and are placed inside single quotes,
 * while integer values are formatted straight into the statement.
 */
using System;
using System.Linq;

namespace Garlenor
{
    /// <summary>
    /// Base holding the statement text; the subclasses here differ only in how their constructors
    /// fill mSqlString.
    /// </summary>
    public class SqlString
    {
        /// <summary>
        /// Filled by each subclass constructor; it stays null for a plain SqlString.
        /// </summary>
        public String mSqlString;
        public object[] mParameters;
        public static string mLoginNaam;
        public static string mDateTimeKey;

        public SqlString()
        {
        }

        public virtual void MaakString()
        {
        }

        /// <summary>
        /// Doubles every single quote so that a quoted value stays one SQL string literal: "it's"
        /// becomes "it''s". Null passes through as null, which String.Format renders as empty text,
        /// giving ''.
        /// </summary>
        protected static string MaakVeilig(string pWaarde)
        {
            return pWaarde == null ? null : pWaarde.Replace("'", "''");
        }
    }
    //3.8 begin
    //SQLString klasse is basisklasse.
    //Afgeleid worden alle attributen van SQLString.
    //Maar in sommige gevallen moet de string anders worden 
    //aangemaakt, en dat kunnen overstijdende methode.
    //Dus bijv. bij het inloggen.
    public class UpdateLoginString : SqlString
    {
        /// <summary>
        /// Overwrites the name, password and email of the row with Id pLoginId; {0} is the integer
        /// Id, and the other three are quoted text.
        /// </summary>
        public UpdateLoginString(int pLoginId, string pLoginNaam, string pPassword, string pEmailAdres)
        {
            mSqlString =
                String.Format(
                           @"   update Speler
                                            set Naam = '{1}',  [Password] = '{2}', EmailAdres = '{3}'
                                            where   Id = {0}",
                           pLoginId, MaakVeilig(pLoginNaam), MaakVeilig(pPassword), MaakVeilig(pEmailAdres));
        }
    }
    public class LoginStringZelfdeNaam : SqlString
    {
	    /// <summary>
	    /// Finds players already registered under Algemeen.mLoginNaam, which must be set before
	    /// construction.
	    /// </summary>
	    public LoginStringZelfdeNaam()
        {
            mSqlString = string.Format(@"select * 
                                        from Speler     
                                        where Naam = '{0}'", MaakVeilig(Algemeen.mLoginNaam));
        }
    }
	public class LoginNaamPasswordString : SqlString
	{
		/// <summary>
		/// Compares both the name and the password as stored text, using the values in Algemeen; a
		/// row comes back only when both match.
		/// </summary>
		public LoginNaamPasswordString()
		{
			mSqlString = string.Format("select * from Speler where Naam = '{0}' and Password = '{1}'", MaakVeilig(Algemeen.mLoginNaam), MaakVeilig(Algemeen.mPassword));
		}
	}
	public class LoginIdPasswordString : SqlString
	{
		/// <summary>
		/// Same check as above, but keyed on the numeric Id instead of the name.
		/// </summary>
		public LoginIdPasswordString(int pLoginId, string pPassword)
		{
			mSqlString = string.Format("select * from Speler where Id = {0} and Password = '{1}'", pLoginId, MaakVeilig(pPassword));
		}
	}

	public class NieuweAccountString : SqlString
	{
		public NieuweAccountString(string pEmailAdres)
		{
			// Inserts the new player using the name and password from Algemeen and the given
			// email; the Id column is not supplied.
			mSqlString = string.Format(@"insert into Speler (Naam, [Password], EmailAdres)
                         values ('{0}', '{1}', '{2}')", MaakVeilig(Algemeen.mLoginNaam), MaakVeilig(Algemeen.mPassword), MaakVeilig(pEmailAdres));
		}
	}
    public class SendMailString : SqlString
    {
        public SendMailString(string pEmailAdres, string pTekst)
        {
            // Stores the address and text as a new row in the Mail table.
            mSqlString = string.Format(@"insert into Mail (EmailAdres, Tekst)
                         values ('{0}', '{1}')", MaakVeilig(pEmailAdres), MaakVeilig(pTekst));
        }
    }

    public class DeleteWelkomstBoodschapString : SqlString
    {
        public DeleteWelkomstBoodschapString()
        {
            // Removes all rows, because the statement has no where clause.
            mSqlString = "delete from WelkomstBoodschap";
        }
    }

    public class InsertWelkomstBoodschapString : SqlString
    {
        public InsertWelkomstBoodschapString(string pWelkomstTekst)
        {
            mSqlString = string.Format(@"insert into WelkomstBoodschap (WelkomstTekst)
                         values ('{0}')", MaakVeilig(pWelkomstTekst));
        }
    }
    public class SelectWelkomstBoodschapString : SqlString
    {
        public SelectWelkomstBoodschapString()
        {
            // String.Format gets no arguments here, so the text passes through unchanged.
            mSqlString = string.Format(@"select WelkomstTekst from WelkomstBoodschap");
        }
    }

    public class SelectToegestaneVersieString : SqlString
    {
        public SelectToegestaneVersieString()
        {
            // Returns a row only when Algemeen.mGarlenorVersie appears in ToegestaneVersie; an
            // empty result means this version is not listed.
            mSqlString = string.Format(@"select Versie from ToegestaneVersie
                    where Versie = '{0}'", MaakVeilig(Algemeen.mGarlenorVersie));
        }
    }

	public class SpelersOnLineString : SqlString
	{
		public SpelersOnLineString()
		{
			// Lists players whose TijdstipIngelogd is not empty, leaving out the current login Id.
			mSqlString = String.Format(@"select   
                                            speler.Naam as Speler,
                                            speler.Id as SpelerId
                                            from    Speler speler
                                            where   speler.TijdstipIngelogd <> ''
                                            and     speler.Id <> {0}", Algemeen.mLoginId);

		}
	}

	public class AlleSpelersPlusMeString : SqlString
	{
		public AlleSpelersPlusMeString()
		{
			// Unlike the lists below, this one includes the current player and any row named 'Ex
			// speler'.
			mSqlString = String.Format(@"select Naam as Speler,
                                    Id as SpelerId
                                    from Speler");

		}
	}
    public class AlleSpelersForEmailString : SqlString
    {
        public AlleSpelersForEmailString()
        {
            // Excludes the current player and rows named 'Ex speler'. The Id column is aliased Id
            // here but SpelerId in AlleSpelersString, so code reading the results must use the
            // matching name.
            mSqlString = String.Format(@"select     speler.Naam as Speler,
                                                    speler.Id as Id,
                                                    speler.EmailAdres as EmailAdres   
                                            from    Speler speler
                                            where   (speler.Id <> {0})
                                            and     (speler.Naam <> 'Ex speler')", Algemeen.mLoginId);

        }
    }
    public class AlleSpelersString : SqlString
    {
        public AlleSpelersString()
        {
            mSqlString = String.Format(@"select     speler.Naam as Speler,
                                                    speler.Id as SpelerId
                                            from    Speler speler
                                            where   (speler.Id <> {0})
                                            and     (speler.Naam <> 'Ex speler')", Algemeen.mLoginId);

        }
    }
    public class IngelogdLoginIdString : SqlString
    {
        public IngelogdLoginIdString(int pSpelerId)
        {
            // Returns the Id only when that player has a non-empty TijdstipIngelogd.
            mSqlString = String.Format(@"select Id 
                                                from Speler 
                                                where Id = {0}
                                                and TijdstipIngelogd <> ''", pSpelerId);

        }
    }

	public class SpelerTijdstipIngelogdString : SqlString
	{
		public SpelerTijdstipIngelogdString(int pLoginId, Boolean pOnline)
		{
			// Stays empty when pOnline is false, which clears TijdstipIngelogd and drops the
			// player from the <> '' filters in SpelersOnLineString and IngelogdLoginIdString.
			string sTijdstip = "";
			if (pOnline)
			{
				// The current UTC time in the current culture's default format; any non-empty
				// value passes those filters.
				sTijdstip = DateTime.UtcNow.ToString();
			}
			mSqlString = string.Format(@"
                                        update Speler
                                        set TijdstipIngelogd = '{0}'
                                        where   Id = {1} 
                                        ", sTijdstip, pLoginId);
		}
	}

	public class MijnSpellenString : SqlString
	{
        public MijnSpellenString(string pStatusSpel, int pSpelerId)
        {
            // Joins Speler three times to turn each game's Speler1Id, Speler2Id and WieAanZetId
            // into names; a game whose ids are missing from Speler drops out of the result.
            mSqlString = string.Format(@"select         spel.Id as Spelnummer,
                                                        splr1.Naam as Speler1,
                                                        splr2.Naam as Speler2,
                                                        splr3.Naam as WieAanZet,
                                                        spel.KleurSpeler1 as KleurSpeler1
                                                from    Spel spel,
                                                        Speler splr1,
                                                        Speler splr2,
                                                        Speler splr3
                                                where   (spel.Speler1Id = {0}
                                                or      spel.Speler2Id = {0})
                                                and     spel.Status = '{1}'
                                                and     splr1.Id = spel.Speler1Id
                                                and     splr2.Id = spel.Speler2Id
                                                and     splr3.Id = spel.WieAanZetId
                                                        ", pSpelerId, MaakVeilig(pStatusSpel));
        }
	}

	public class MijnSpelResultatenString : SqlString
	{
        public MijnSpelResultatenString(int pSpelerId)
		{
            // Returns one row per finished game in which this player is Speler1 against the fixed
            // Speler2Id in the query. MinimumUserLevel is the lowest UserLevel over that game's
            // Bord rows, so games without any Bord row are absent. Rows come newest SpelId first.
            mSqlString = string.Format(@"select         min(bord.UserLevel) as MinimumUserLevel,
                                                        bord.SpelId as SpelId,
                                                        spel.PuntenSpeler1 as MijnPunten,
                                                        spel.PuntenSpeler2 as PuntenServer,
                                                        spel.KleurSpeler1 as MijnKleur,
                                                        spel.Status as Status
                                                from    Bord bord,
                                                        Spel spel
                                                where   bord.SpelId = spel.Id
                                                and     spel.Speler1Id = {0}
                                                and     spel.Speler2Id = 45
                                                and     spel.Status = 'Einde'
                                                group by bord.SpelId, spel.Status, spel.PuntenSpeler1, spel.PuntenSpeler2, spel.KleurSpeler1
                                                order by bord.SpelId desc
                                                        ", pSpelerId);
		}
	}

//3.8 begin
    public class GetEindeSpellenString : SqlString
    {
	    public GetEindeSpellenString(int pSpelerId)
		{
            // Finished games with this player on either side, with both names and both scores.
            mSqlString = string.Format(@"select         spel.Id as Spelnummer,
                                                        splr1.Naam as Speler1,
                                                        spel.PuntenSpeler1 as PuntenSpeler1,
                                                        splr2.Naam as Speler2,
                                                        spel.PuntenSpeler2 as PuntenSpeler2
                                                from    Spel spel,
                                                        Speler splr1,
                                                        Speler splr2
                                                where   (spel.Speler1Id = {0}
                                                or      spel.Speler2Id = {0})
                                                and     spel.Status = 'Einde'
                                                and     splr1.Id = spel.Speler1Id
                                                and     splr2.Id = spel.Speler2Id
                                                        ", pSpelerId);
		}
	}
//3.8 end
    public class SpelMetTerugZoekSleutelString : SqlString
    {
	    public SpelMetTerugZoekSleutelString(int pTerugZoekSleutel)
		{
            // Returns every game carrying this key; ZetNieuwSpelInDatabase picks a random key from
            // 0 to 99999 and reads the first row.
            mSqlString = string.Format(@"select         spel.Id as Spelnummer
                                                from    Spel spel
                                                where   spel.TerugZoekSleutel = {0}
                                                        ", pTerugZoekSleutel);
		}
    }

	public class SelectDitSpelString : SqlString
	{
        public SelectDitSpelString( )
		{
            // Reads the full state of the game in Algemeen.mSpelId, which must hold the target id
            // before construction.
            mSqlString = string.Format(@"select         spel.Id as Spelnummer,
                                                        splr1.Naam as Speler1,
                                                        splr2.Naam as Speler2,
                                                        splr3.Naam as WieAanZet,
                                                        spel.KleurSpeler1 as KleurSpeler1,
                                                        spel.Status as Status,
                                                        spel.Speler1Id as Speler1Id,
                                                        spel.Speler2Id as Speler2Id,
                                                        spel.WieAanZetId as WieAanZetId,
                                                        spel.StatusSpeler1 as StatusSpeler1,
                                                        spel.StatusSpeler2 as StatusSpeler2,
                                                        spel.PuntenSpeler1 as PuntenSpeler1,
                                                        spel.PuntenSpeler2 as PuntenSpeler2,
                                                        spel.KlokTijdSecondenSpeler1 as KlokTijdSecondenSpeler1,
                                                        spel.KlokTijdSecondenSpeler2 as KlokTijdSecondenSpeler2,
                                                        spel.KlokGebruiken as KlokGebruiken
                                                from    Spel spel,
                                                        Speler splr1,
                                                        Speler splr2,
                                                        Speler splr3
                                                where   spel.Id = {0}
                                                and     splr1.Id = spel.Speler1Id
                                                and     splr2.Id = spel.Speler2Id
                                                and     splr3.Id = spel.WieAanZetId
                                                        ", Algemeen.mSpelId);
		}
	}
//3.8 end
}
