// Stand-in helper, no part of the original program: runs SQL on an SQLite file through
// Mono.Data.Sqlite for the two stand-ins of the data layer, the Jet OLE DB replacement
// (stubs/OleDb.cs) and the game-server stand-in (stubs/ServiceVriendClient.cs).
// A missing database file is made from Database/Garlenor.sql beside the program.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace Garlenor
{
    public static class SqliteUitvoerder
    {
        // Runs a select, insert, update or delete; '?' in pSql takes pParameters in order.
        // A select gives its rows (a BOOLEAN column as System.Boolean), the others an empty table.
        public static DataTable VoerUit(string pDatabaseBestand, string pSql, IEnumerable<object> pParameters)
        {
            MaakDatabaseAlsNodig(pDatabaseBestand);
            using (SqliteConnection lConnection = new SqliteConnection("Data Source=" + pDatabaseBestand + ";Version=3;"))
            using (SqliteCommand lCommand = new SqliteCommand(pSql, lConnection))
            {
                if (pParameters != null)
                    foreach (object lWaarde in pParameters)
                        lCommand.Parameters.Add(new SqliteParameter { Value = lWaarde ?? DBNull.Value });
                DataTable lTabel = new DataTable();
                new SqliteDataAdapter(lCommand).Fill(lTabel);
                return lTabel;
            }
        }

        private static void MaakDatabaseAlsNodig(string pDatabaseBestand)
        {
            if (File.Exists(pDatabaseBestand))
                return;
            string lDir = Path.GetDirectoryName(Path.GetFullPath(pDatabaseBestand));
            Directory.CreateDirectory(lDir);
            string lSchema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "Garlenor.sql"));
            try
            {
                using (SqliteConnection lConnection = new SqliteConnection("Data Source=" + pDatabaseBestand + ";Version=3;"))
                using (SqliteCommand lCommand = new SqliteCommand(lSchema, lConnection))
                {
                    lConnection.Open();
                    lCommand.ExecuteNonQuery();
                }
            }
            catch
            {
                File.Delete(pDatabaseBestand);
                throw;
            }
        }
    }
}
