// Stand-in for the Garlenor game server (a WCF service: ServiceVriendClient, InterfaceClass,
// InterfaceMessage). It runs the SQL it is sent on the server's own SQLite database: the file
// that the environment variable GARLENOR_SERVER_DB names, else GarlenorServer.db beside the
// program (made from Database/Garlenor.sql when missing). It plays no moves of its own.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace Garlenor
{
    public class ServiceVriendClient
    {
        public InterfaceClass GetDataInterfaceClass(InterfaceClass pInterfaceClass)
        {
            string lDatabase = Environment.GetEnvironmentVariable("GARLENOR_SERVER_DB");
            if (string.IsNullOrEmpty(lDatabase))
                lDatabase = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GarlenorServer.db");
            DataTable lTabel = SqliteUitvoerder.VoerUit(lDatabase, pInterfaceClass.SqlString, pInterfaceClass.Parameters);
            if (pInterfaceClass.GetDataTable)
            {
                // First line the column names, then one line a row; values joined by ','.
                List<string> lRegels = new List<string>();
                List<string> lNamen = new List<string>();
                foreach (DataColumn lKolom in lTabel.Columns)
                    lNamen.Add(lKolom.ColumnName);
                lRegels.Add(string.Join(",", lNamen));
                foreach (DataRow lRij in lTabel.Rows)
                    lRegels.Add(string.Join(",", Array.ConvertAll(lRij.ItemArray, Convert.ToString)));
                pInterfaceClass.StringResponse = lRegels.ToArray();
            }
            return pInterfaceClass;
        }
    }

    public class InterfaceClass
    {
        public string SqlString;
        public object[] Parameters;
        public bool GetDataTable;
        public string LoginNaam;
        public string SoortHandeling;
        public string[] StringResponse;
    }

    // The server's message type; the program only holds one (DlgWelkomstBoodschapOfNiet).
    public class InterfaceMessage
    {
    }
}
