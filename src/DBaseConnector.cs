/*
 * Runs SQL against a local Jet database file through OLE DB or against a remote service, and
 * leaves the result in this object's public fields. UpdateDatabase and GetDataFromDatabase choose
 * the route. A ManierVanSpelenClass.mSpelModus of 0, or a set Algemeen.mForceerDatabaseRemote,
 * sends the call to the service; anything else opens the local file. Read calls put their rows in
 * mDataTable, which subclasses return right after the call, and write calls give nothing back.
 * Remote calls carry the login name and kind of handling only while Algemeen.mSoortHandeling is
 * non-empty, so callers set it before the call and clear it after.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Garlenor;

namespace Garlenor
{
    public class DBaseConnector
    {
        #region Properties
        /// <summary>
        /// Static, so every instance shares it; each local call rebuilds it from Configuratie
        /// before opening a connection.
        /// </summary>
        private static String m_DbConnectionString;
        public OleDbConnection m_OleConnection = null;
        public DataSet mDataSet;
        public DataTable mDataTable;
        public OleDbDataAdapter mDaOleData;
        public OleDbCommand mOleDbCommand;

        public static MainformGarlenor mMainForm;

        #endregion Properties

        #region public Methoden

        /// <summary>
        /// Only writes accept parameters; reads take SQL text alone. With no extra arguments,
        /// pParameters is an empty array, so nothing is bound locally and an empty array is sent
        /// remotely.
        /// </summary>
        public void UpdateDatabase(string pSqlString, params object[] pParameters)
        {
            if (ManierVanSpelenClass.mSpelModus == 0)
            {
                UpdateDatabaseRemote(pSqlString, pParameters);
            }
            else
            {
                if (Algemeen.mForceerDatabaseRemote)
                {
                    UpdateDatabaseRemote(pSqlString, pParameters);
                }
                else
                {
                    UpdateDatabaseLocal(pSqlString, pParameters);
                }
            }
        }

        public void UpdateDatabaseLocal(string pSqlString, params object[] pParameters)
        {
            String mDatabase = Configuratie.mLocalDatabaseDir + Configuratie.mNameLocalDatabase;

            m_DbConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mDatabase + ";";
            m_OleConnection = new OleDbConnection(m_DbConnectionString);
            mOleDbCommand = new OleDbCommand(pSqlString, m_OleConnection);
            // OLE DB binds parameters by position, not by name, so each "?" in pSqlString takes
            // the next value in pParameters order; the name given here plays no part.
            foreach (object lParameter in pParameters)
                mOleDbCommand.Parameters.AddWithValue("?", lParameter);
            mDaOleData = new OleDbDataAdapter(mOleDbCommand);
            mDataSet = new DataSet();
            // Fill opens the closed connection itself, runs the statement and closes it again, so
            // no explicit Open or Close is needed.
            mDaOleData.Fill(mDataSet, Algemeen.mDataTableName);
        }

        public void UpdateDatabaseRemote(string pSqlString, params object[] pParameters)
        {
            InterfaceClass mInterfaceClass = new InterfaceClass();
            mInterfaceClass.SqlString = pSqlString;
            mInterfaceClass.GetDataTable = false;
            mInterfaceClass.Parameters = pParameters;
            if (!string.IsNullOrEmpty(Algemeen.mSoortHandeling))
            {
                mInterfaceClass.LoginNaam = Algemeen.mLoginNaam;
                mInterfaceClass.SoortHandeling = Algemeen.mSoortHandeling;
            }
            ServiceVriendClient garlenorClient = new ServiceVriendClient();
            mInterfaceClass = garlenorClient.GetDataInterfaceClass(mInterfaceClass);
        }

        public void GetDataFromDatabase(string pSqlString)
        {
            if (ManierVanSpelenClass.mSpelModus == 0)
            {
                GetDataFromDatabaseRemote(pSqlString);
            }
            else
            {
                if (Algemeen.mForceerDatabaseRemote)
                {
                    GetDataFromDatabaseRemote(pSqlString);
                }
                else
                {
                    GetDataFromDatabaseLocal(pSqlString);
                }
            }
        }

        public void GetDataFromDatabaseLocal(string pSqlString)
        {
            String mDatabase = Configuratie.mLocalDatabaseDir + Configuratie.mNameLocalDatabase;

            m_DbConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + mDatabase + ";";
            m_OleConnection = new OleDbConnection(m_DbConnectionString);
            mOleDbCommand = new OleDbCommand(pSqlString, m_OleConnection);
            mDaOleData = new OleDbDataAdapter(mOleDbCommand);
            mDataSet = new DataSet();
            mDaOleData.Fill(mDataSet, Algemeen.mDataTableName);
            // On the local path the columns keep the types the database gives them, unlike the
            // remote path where every column is String.
            mDataTable = mDataSet.Tables[Algemeen.mDataTableName];
            mDataTable.TableName = Algemeen.mDataTableName;
        }

        public void GetDataFromDatabaseRemote(string pSqlString)
        {
            InterfaceClass mInterfaceClass = new InterfaceClass();
            mInterfaceClass.SqlString = pSqlString;
            mInterfaceClass.GetDataTable = true;
            if (!string.IsNullOrEmpty(Algemeen.mSoortHandeling))
            {
                mInterfaceClass.LoginNaam = Algemeen.mLoginNaam;
                mInterfaceClass.SoortHandeling = Algemeen.mSoortHandeling;
            }
            ServiceVriendClient garlenorClient = new ServiceVriendClient();
            mInterfaceClass = garlenorClient.GetDataInterfaceClass(mInterfaceClass);
            // Set only once the service call has returned without an exception; a failing call
            // leaves the flag as it was.
            Algemeen.mServerOnline = true;
            // StringResponse holds a header line followed by comma-separated rows, which
            // StringToTable turns into a table of string columns.
            mDataTable = DataTableBewerkingen.StringToTable(mInterfaceClass.StringResponse);
        }


        #endregion
    }
}
