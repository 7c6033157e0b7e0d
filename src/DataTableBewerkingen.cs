/*
 * Static helpers over DataTable: sorting through the default view, and building a table from the
 * string array the remote service returns.
 */
using System;
using System.Data;


namespace Garlenor
{
    class DataTableBewerkingen
    {
        #region konstruktor
        private DataTableBewerkingen() { }

        #endregion
        #region methoden

        public static DataTable SorteerDataTable(DataTable pDataTable, String pKolomNaam, String pDirection)
        {

            // This also leaves the sort on the caller's view; ToTable then copies the rows in that
            // order. "Naam" with "DESC" gives the sort "Naam DESC".
            pDataTable.DefaultView.Sort = pKolomNaam +" " + pDirection;
            pDataTable = pDataTable.DefaultView.ToTable();
            return pDataTable;
        }

        public static void SorteerDataTable2(DataTable pDataTable, String pKolomNaam, String pDirection)
        {

            // Only the view is sorted and the table's own row order is unchanged, so readers must
            // go through DefaultView to see the order.
            pDataTable.DefaultView.Sort = pKolomNaam + " " + pDirection;
        }

        public static DataTable SorteerDataTableNumeriek(DataTable pDataTable, String pKolomNaam, String pDirection)
        {
            String NieuweKolomNaam = "Int32_" + pKolomNaam;

            // Sorted on a copy, so the caller's table stays as it is; a table that an earlier sort
            // returned has the column already.
            pDataTable = pDataTable.Copy();
            if (!pDataTable.Columns.Contains(NieuweKolomNaam))
                pDataTable.Columns.Add(NieuweKolomNaam, typeof(Int32), pKolomNaam);
            pDataTable.DefaultView.Sort = NieuweKolomNaam + " " + pDirection;
            pDataTable = pDataTable.DefaultView.ToTable();
            return pDataTable;
        }

        public static DataTable StringToTable(String[] pString)
        {
            DataTable GarlenorTable = new DataTable();
            // The first element is the header: "Id,Kleur" gives two String columns. Every later
            // element is one row, split on commas.
            String[] ColumnNameArray = pString[0].Split(',');
            int Aantal = ColumnNameArray.Length;
            for (int i = 0; i < Aantal; i++)
            {
                Configuratie.CreateDataTableColumn(GarlenorTable, ColumnNameArray[i], typeof(String));
            }

            DataRow GarlenorRow;
            String[] vlArray = null;
            for (int i = 1; i < pString.Length; i++)
            {
                vlArray = pString[i].Split(',');

                GarlenorRow = GarlenorTable.NewRow();
                for (int ii = 0; ii < Aantal; ii++)
                {
                    // The column count comes from the header, so fields past it are dropped and a
                    // row with fewer fields throws.
                    GarlenorRow[ii] = vlArray[ii];
                }

                GarlenorTable.Rows.Add(GarlenorRow);              
            }
            return GarlenorTable;
        }

        #endregion methoden
    }
}
