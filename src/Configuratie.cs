/*
 * Holds the shared locations of the parameter folder and local database beside the executable, and
 * is the base for one XML configuration file per derived class. Writing always goes through
 * SchrijfBestand, which opens the file, writes the Configuratie root and lets a virtual hook fill
 * it: the default hook when CheckFile finds no file, the current-values hook from
 * WriteConfiguratieBestand. Reading only forwards to the overridable VulConfiguratieVanuitBestand.
 * mParFile must be set before any of these calls, because every path is mParameterDir followed by
 * mParFile.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Xml;

namespace Garlenor
{
    /*
    Basisklasse van de configuratiebestanden (zie ConfiguratieUserSettings).
    Een afgeleide klasse zet mParFile en vult de virtuele methoden in.
    */
    public class Configuratie
    {
        /// <summary>
        /// Ends in a directory separator, so a file name can be appended with plain string
        /// concatenation, as CheckFile and SchrijfBestand do.
        /// </summary>
        public static string mParameterDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Parameters") + Path.DirectorySeparatorChar;
        public static string mUserConfiguratie = "UserConfiguratie.config";
        public static string mLocalDatabaseDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database") + Path.DirectorySeparatorChar;
        public static string mNameLocalDatabase = "Garlenor.db";
        public static int mUserLevel = 0;

        public string mParFile;

        public virtual void VulConfiguratieVanuitBestand()
        {
        }

        public virtual void WriteDefaultConfiguratieBestand()
        {
            SchrijfBestand(true);
        }

        public virtual void WriteDefaultBestandsRegel(XmlTextWriter pWriter)
        {
        }

        public virtual void WriteBestandsRegel(XmlTextWriter pWriter)
        {
        }

        // Schrijft het standaardbestand als er nog geen bestand is.
        public void CheckFile()
        {
            if (!File.Exists(mParameterDir + mParFile))
            {
                WriteDefaultConfiguratieBestand();
            }
        }

        public void ReadConfiguratieBestand()
        {
            VulConfiguratieVanuitBestand();
        }

        public void WriteConfiguratieBestand()
        {
            SchrijfBestand(false);
        }

        public void WriteXMLRecord(XmlTextWriter pWriter, string pNaam, string pWaarde)
        {
            pWriter.WriteElementString(pNaam, pWaarde);
        }

        public static void CreateDataTableColumn(DataTable pDataTable, string pKolomNaam, Type pType)
        {
            pDataTable.Columns.Add(new DataColumn(pKolomNaam, pType));
        }

        // Ingesprongen schrijven: de leeslus van VulConfiguratieVanuitBestand slaat een element
        // over dat zonder witruimte op een ander element volgt.
        private void SchrijfBestand(bool pDefault)
        {
            // Creates the Parameters folder on first run and does nothing when it already exists,
            // so the writer below can create the file.
            Directory.CreateDirectory(mParameterDir);
            XmlTextWriter lWriter = new XmlTextWriter(mParameterDir + mParFile, Encoding.UTF8);
            lWriter.Formatting = Formatting.Indented;
            lWriter.WriteStartDocument();
            lWriter.WriteStartElement("Configuratie");
            if (pDefault)
                WriteDefaultBestandsRegel(lWriter);
            else
                WriteBestandsRegel(lWriter);
            lWriter.WriteEndElement();
            lWriter.WriteEndDocument();
            lWriter.Close();
        }
    }
}
