/*
 * Writes, appends to, checks for and deletes small text files in a folder under the user's
 * ApplicationData directory. Each static helper wraps one instance. Every instance method first
 * resolves the full path from the folder name and extension in Algemeen, creating the folder when
 * it is absent. WriteLogRegel also timestamps each line and rolls the file over once it grows past
 * 100000 bytes.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace Garlenor
{
    public class Print
    {
        public string mLogTekst;
        public string mLogFileName;
        public string mFilePlusPath;
        public string mFilePlusPathPlusExtension;
        public StreamWriter mStreamWriter;


        public static void PrintRegel(string pFileName, String pLogTekst)
        {
            Print p = new Print(pFileName, pLogTekst);
            p.WriteRegel();
        }

        public static void VerwijderBestand(string pFileName)
        {
            Print p = new Print(pFileName, "");
            p.DeleteBestand();
        }

        public static Boolean BestaatBestand(string pFileName)
        {
            Boolean blnResult = false;
            Print p = new Print(pFileName, "");
            blnResult = p.FileAanWezig();
            return blnResult;
        }


        public Print(string pFileName, String pLogTekst)
        {
            mLogTekst = pLogTekst;
            mLogFileName = pFileName;
        }


        public void WriteRegel()
        {
            FileNameVolledig();
            StreamWriter streamWriter;
            // Overwrites any existing file and writes the text without a trailing newline.
            streamWriter = new StreamWriter(mFilePlusPathPlusExtension);
            streamWriter.Write(mLogTekst);
            streamWriter.Close();
        }

        public void DeleteBestand()
        {
            FileNameVolledig();
            if (File.Exists(mFilePlusPathPlusExtension))
            {
                File.Delete(mFilePlusPathPlusExtension);
            }
        }

        public void FileNameVolledig()
        {
            String tempdir = "";
            tempdir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + Algemeen.mMapGarlenorLogFile + @"\";

            if (!Directory.Exists(tempdir))
            {
                Directory.CreateDirectory(tempdir);
            }
            // This local hides the field of the same name, so mFilePlusPathPlusExtension is the
            // only path left set on the instance.
            String mFilePlusPath;
            mFilePlusPath = tempdir + mLogFileName;

            mFilePlusPathPlusExtension = mFilePlusPath + Algemeen.mFileExtension;
        }

        public bool FileAanWezig()
        {
            bool blnResult = false;
            FileNameVolledig();
            if (File.Exists(mFilePlusPathPlusExtension))
            {
                blnResult = true;
            }
            return blnResult;
        }

        public void WriteLogRegel()
        {
            String tempdir = "";
            tempdir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\" + Algemeen.mMapGarlenorLogFile + @"\";

            if (!Directory.Exists(tempdir))
            {
                Directory.CreateDirectory(tempdir);
            }

            mFilePlusPath = tempdir + mLogFileName;

            mFilePlusPathPlusExtension = mFilePlusPath + Algemeen.mFileExtension;

            // Appends in ASCII, so characters outside ASCII are written as '?'.
            mStreamWriter = new StreamWriter(mFilePlusPathPlusExtension, true, System.Text.Encoding.ASCII);
            mStreamWriter.WriteLine(mLogTekst + " - " + DateTime.Now.ToString());
            mStreamWriter.Close();

            FileInfo fi = new FileInfo(mFilePlusPathPlusExtension);

            // Past 100000 bytes the file is copied to a name with a _MMddyyyy_HHmmss suffix before
            // the extension and then deleted, so the next call starts a fresh file. A second
            // rollover within the same second overwrites that copy.
            if (fi.Length > 100000)
            {
                String newfile = mFilePlusPath + DateTime.Now.ToString("_MMddyyyy_HHmmss")+Algemeen.mFileExtension;
                fi.CopyTo(newfile, true);
                fi.Delete();
            }

        }
    }
}
