/*
 * Read queries, one per method, all in the same pattern. Each builds a query object, passes its
 * mSqlString to the inherited GetDataFromDatabase and returns mDataTable. The local-or-remote
 * switch lives in the base class, so every method here follows it. No parameter list is sent, so
 * an argument reaches the database only through the SQL text its query object builds. Each call
 * builds a fresh table, so a table returned earlier is not altered by a later call on the same
 * instance, though the mDataTable field is replaced.
 */
namespace Garlenor
{
    using System.Data.OleDb;
    using System.Windows.Forms;

    public class DbaseVulDataTable : DBaseConnector
    {
        /// <summary>
        /// No argument is passed on, so the query is whatever the parameterless SpelVerzoekenString
        /// constructor builds.
        /// </summary>
        public System.Data.DataTable GetZoekendeSpelers()
        {
            SpelVerzoekenString SpelVerzoekenString = new SpelVerzoekenString();
            // These reads do not set Algemeen.mSoortHandeling, so a remote request carries the
            // login name only if a caller set it beforehand.
            this.GetDataFromDatabase(SpelVerzoekenString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable GetSpelersOnLine()
        {
            SpelersOnLineString SpelersOnLineString = new SpelersOnLineString();
            this.GetDataFromDatabase(SpelersOnLineString.mSqlString);
            
            return this.mDataTable;
        }

        /// <summary>
        /// The player id is handed unchanged to the query object.
        /// </summary>
        public System.Data.DataTable GetIngelogdLoginId(int pSpelerId)
        {
            IngelogdLoginIdString IngelogdLoginIdString = new IngelogdLoginIdString(pSpelerId);
            this.GetDataFromDatabase(IngelogdLoginIdString.mSqlString);
            return this.mDataTable;
        }

        /// <summary>
        /// On the local path a query with no matching row still gives a table, just with no rows,
        /// so callers should check Rows.Count before reading row 0.
        /// </summary>
        public System.Data.DataTable GetALogin(int pLoginId)
        {
            GetALoginString GetaLoginString = new GetALoginString(pLoginId);
            this.GetDataFromDatabase(GetaLoginString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable GetDitSpelMetTerugZoekSleutel(int pTerugZoekSleutel)
        {
            SpelMetTerugZoekSleutelString SpelMetTerugZoekSleutelString = new SpelMetTerugZoekSleutelString(pTerugZoekSleutel);
            this.GetDataFromDatabase(SpelMetTerugZoekSleutelString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable GetDitSpel()
        {
            SelectDitSpelString SelectDitSpelString = new SelectDitSpelString();
            this.GetDataFromDatabase(SelectDitSpelString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable GetMijnSpellen(int pSpelerId)
        {
            // The status text "Speelt" is fixed here and passed with the player id.
            // UitnodigingUpdateNieuwBord writes the same text when a game starts.
            MijnSpellenString MijnSpellenString = new MijnSpellenString("Speelt", pSpelerId);
            this.GetDataFromDatabase(MijnSpellenString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable GetMijnSpelResultaten(int pSpelerId)
        {
            MijnSpelResultatenString MijnSpelResultatenString = new MijnSpelResultatenString(pSpelerId);
            this.GetDataFromDatabase(MijnSpelResultatenString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable GetEindeSpellen(int pSpelerId)
        {
            GetEindeSpellenString GetEindeSpellenString = new GetEindeSpellenString(pSpelerId);
            this.GetDataFromDatabase(GetEindeSpellenString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable GetAlleSpelers()
        {
            AlleSpelersString AlleSpelersString = new AlleSpelersString();
            this.GetDataFromDatabase(AlleSpelersString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable GetAlleSpelersPlusMe()
        {
            AlleSpelersPlusMeString AlleSpelersPlusMeString = new AlleSpelersPlusMeString();
            this.GetDataFromDatabase(AlleSpelersPlusMeString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable GetAlleSpelersForEmail()
        {
            AlleSpelersForEmailString AlleSpelersForEmailString = new AlleSpelersForEmailString();
            this.GetDataFromDatabase(AlleSpelersForEmailString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable GetTeMuterenSpelVerzoek()
        {
            SelectTeMuterenSpelVerzoekString SelectTeMuterenSpelVerzoekString = new SelectTeMuterenSpelVerzoekString();
            this.GetDataFromDatabase(SelectTeMuterenSpelVerzoekString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable LaatsteBord()
        {
            SelectLaatsteBordString SelectLaatsteBordString = new SelectLaatsteBordString();
            this.GetDataFromDatabase(SelectLaatsteBordString.mSqlString);
            
            return this.mDataTable;
        }

        /// <summary>
        /// Unlike LaatsteBord, which takes no number, this passes pBordNummer into its query
        /// object.
        /// </summary>
        public System.Data.DataTable BordOpNummer(int pBordNummer)
        {
            SelectBordOpNummerString SelectBordOpNummerString = new SelectBordOpNummerString(pBordNummer);
            this.GetDataFromDatabase(SelectBordOpNummerString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable GetMyMessages()
        {
            GetMyMessagesString GetMyMessagesString = new GetMyMessagesString();
            this.GetDataFromDatabase(GetMyMessagesString.mSqlString);
            
            return this.mDataTable;
        }

        public System.Data.DataTable GetLaatsteMessage()
        {
            GetLaatsteMessageString GetLaatsteMessageString = new GetLaatsteMessageString();
            this.GetDataFromDatabase(GetLaatsteMessageString.mSqlString);
            
            return this.mDataTable;
        }

        /// <summary>
        /// Returned as a table like the other reads; on the remote path any value in it arrives as
        /// a string.
        /// </summary>
        public System.Data.DataTable GetAantalMessages()
        {
            GetAantalMessagesString GetAantalMessagesString = new GetAantalMessagesString();
            this.GetDataFromDatabase(GetAantalMessagesString.mSqlString);
            return this.mDataTable;
        }

        public System.Data.DataTable SelectWelkomstBoodschap()
        {
            SelectWelkomstBoodschapString SelectWelkomstBoodschapString = new SelectWelkomstBoodschapString();
            this.GetDataFromDatabase(SelectWelkomstBoodschapString.mSqlString);
            
            return this.mDataTable;
        }

        /// <summary>
        /// Read the same way as the others, so on the remote path it needs the service to answer
        /// and sets Algemeen.mServerOnline on success.
        /// </summary>
        public System.Data.DataTable SelectToegestaneVersie()
        {
            SelectToegestaneVersieString GetToegestaneVersieString = new SelectToegestaneVersieString();
            this.GetDataFromDatabase(GetToegestaneVersieString.mSqlString);
            
            return this.mDataTable;
        }
    }
}
