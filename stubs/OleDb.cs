// Stand-in for Microsoft Jet OLE DB (System.Data.OleDb on the local Access database, Windows
// only): the members DBaseConnector calls, handing on to SQLite (SqliteUitvoerder) on the file
// that "Data Source=" in the connection string names. The Access SQL runs unchanged.
#pragma warning disable CS0436 // these types replace the ones of System.Data on purpose
using System.Collections.Generic;
using System.Data;
using Garlenor;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        public string ConnectionString;

        public OleDbConnection(string pConnectionString)
        {
            ConnectionString = pConnectionString;
        }

        public string DataSource
        {
            get
            {
                foreach (string lDeel in ConnectionString.Split(';'))
                {
                    string[] lSleutelWaarde = lDeel.Split(new[] { '=' }, 2);
                    if (lSleutelWaarde.Length == 2 && lSleutelWaarde[0].Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                        return lSleutelWaarde[1].Trim();
                }
                return null;
            }
        }
    }

    public class OleDbCommand
    {
        public string CommandText;
        public OleDbConnection Connection;
        public OleDbParameterCollection Parameters = new OleDbParameterCollection();

        public OleDbCommand(string pCommandText, OleDbConnection pConnection)
        {
            CommandText = pCommandText;
            Connection = pConnection;
        }
    }

    // OleDb binds by position ('?'): only the values are kept.
    public class OleDbParameterCollection : List<object>
    {
        public void AddWithValue(string pNaam, object pWaarde)
        {
            Add(pWaarde);
        }
    }

    public class OleDbDataAdapter
    {
        private OleDbCommand mCommand;

        public OleDbDataAdapter(OleDbCommand pCommand)
        {
            mCommand = pCommand;
        }

        public int Fill(DataSet pDataSet, string pTabelNaam)
        {
            DataTable lTabel = SqliteUitvoerder.VoerUit(mCommand.Connection.DataSource, mCommand.CommandText, mCommand.Parameters);
            lTabel.TableName = pTabelNaam;
            pDataSet.Tables.Add(lTabel);
            return lTabel.Rows.Count;
        }
    }
}
