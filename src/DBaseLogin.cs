/*
 * Login queries. The constructor stores the login name and password in static Algemeen fields;
 * each method then reads through the inherited GetDataFromDatabase and returns the filled
 * mDataTable.
 */
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Garlenor
{
    public class DBaseLogin : DbaseVulDataTable
    {
        public DBaseLogin(string pNaam, string pPassword)
        {
            // Stored globally, so the values remain for code that runs after this instance is
            // gone.
            Algemeen.mLoginNaam = pNaam;
            Algemeen.mPassword = pPassword;
        }

        public DataTable GetLoginIngelogdFromDatabase()
        {
            Algemeen.mSoortHandeling = "ingelogd";
            LoginNaamPasswordString LoginNaamPasswordString = new LoginNaamPasswordString();
            try
            {
                this.GetDataFromDatabase(LoginNaamPasswordString.mSqlString);
            }
            finally
            {
                // In finally, so the "ingelogd" marker is cleared even when the read throws, and
                // later requests do not carry the login name.
                Algemeen.mSoortHandeling = "";
            }
            return this.mDataTable;
        }

        public DataTable GetLoginIdPasswordFromDatabase(int pLoginId, string pPassword)
        {
            LoginIdPasswordString LoginIdPasswordString = new LoginIdPasswordString(pLoginId, pPassword);
            this.GetDataFromDatabase(LoginIdPasswordString.mSqlString);
            return this.mDataTable;
        }

        public DataTable CheckAccountAanwezig()
        {
            LoginStringZelfdeNaam LoginStringZelfdeNaam = new LoginStringZelfdeNaam();
            this.GetDataFromDatabase(LoginStringZelfdeNaam.mSqlString);
            return this.mDataTable;
        }
    }
}
