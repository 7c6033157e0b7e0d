/*
 * Loads and saves per-user window, display and login preferences held in static fields, using the
 * user settings XML file under mParameterDir. Reading walks the XML and parses each recognised
 * element into its field. It then resets the window geometry when a negative left or top was
 * saved. Writing emits one record per setting through WriteXMLRecord, protecting the password with
 * DPAPI on the way out and unprotecting it on the way in. The static read and write helpers each
 * build a fresh instance, because the constructor is what points the inherited file name at the
 * user configuration file.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace Garlenor
{
    /// <summary>
    /// All settings are static, so every instance reads and writes the same values; an instance
    /// serves to carry the file name set in its constructor.
    /// </summary>
    public class ConfiguratieUserSettings:Configuratie
    {
        /*
        Hier moeten naamgeving hetzelfde zijn als het gave woord Userconfiguratie.config
        */
        public static bool mAlleenOnlineSpelers = false;
        /// <summary>
        /// Clock time in seconds; the default of 900 is 15 minutes.
        /// </summary>
        public static int mKlokTijdSeconden = 900;
        public static int mSplitContainer1SplitterDistance = 240;
        public static bool mStayOnTop = true;
        public static bool mZwartVoor = false;
        public static bool mGeluidBijNieuwBericht = true;
        public static bool mAutomatischInloggen = false;
        /// <summary>
        /// LoginNaam and Password stay null until loaded or set, and the writer skips both when
        /// null or empty, so an unset value produces no element in the file.
        /// </summary>
        public static string mLoginNaam ;
        public static string mPassword ;
        public static bool mMeldingZetOntvangenForm = true;
        public static bool mMeldingZetOntvangenGeluid = true;
        private static bool _mDlgBerichtEnChatTonen = true;
        public static bool mDlgBerichtEnChatTonen
        {
            get { return _mDlgBerichtEnChatTonen; }
            set { _mDlgBerichtEnChatTonen = value; }
        }
        public static bool mSnelleAni = false;
        public static int mFormTop = 100;
        public static int mFormLeft = 213;
        public static int mFormWidth = 599;
        public static int mFormHeight = 342;
        public static int mFormWidthWhenUitleg = 600;
        public static int mFormHeightWhenUitleg = 300;
        /// <summary>
        /// Rotation, zoom and light values are written with ToString and read with Parse, both in
        /// the current culture, so -1.8 may be stored as "-1,8" and reads back only under a culture
        /// with the same decimal separator.
        /// </summary>
        public static double mRotX = -20;
        public static double mRotY = -1.8;
        public static double mRotZ = 0;
        public static double mZoom = 1.0D;
        public static float mLightDiffuse = 1.0F;
        public static float mLightAmbient = 1.0F;
        public static float mLightPosition = 1.0F;
        /// <summary>
        /// Stored as bytes, so byte.Parse throws OverflowException for a saved value above 255 or
        /// below 0.
        /// </summary>
        public static byte mXMax = 5;
        public static byte mYMax = 4;
        public static bool mSplitContainer1Panel1Collapsed = false;


        /// <summary>
        /// Each new instance targets the user configuration file through mParFile, which is why the
        /// static helpers below construct one before reading or writing.
        /// </summary>
        public ConfiguratieUserSettings()
        {
            mParFile = mUserConfiguratie;
        }

        /// <summary>
        /// Elements with other names are ignored, and a field without a matching element keeps its
        /// current value (the static default on a first load). A malformed value stops the read
        /// with the parse exception, and fields parsed before it stay updated.
        /// </summary>
        public override void VulConfiguratieVanuitBestand()
        {
            XmlReader reader;
            CheckFile();

            // The path is mParameterDir and the file name joined without any separator added.
            using (reader = XmlReader.Create(mParameterDir + mUserConfiguratie))
            while (reader.Read())
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    if (reader.Name == "AlleenOnlineSpelers")
                        mAlleenOnlineSpelers = bool.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "FormWidth")
                        mFormWidth = int.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "FormHeight")
                        mFormHeight = int.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "FormLeft")
                        mFormLeft = int.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "FormTop")
                        mFormTop = int.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "SplitContainer1SplitterDistance")
                        mSplitContainer1SplitterDistance = int.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "SplitContainer1Panel1Collapsed")
                        mSplitContainer1Panel1Collapsed = bool.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "StayOnTop")
                        mStayOnTop = bool.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "ZwartVoor")
                        mZwartVoor = bool.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "KlokTijdSeconden")
                        mKlokTijdSeconden = int.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "DlgBerichtEnChatTonen")
                        mDlgBerichtEnChatTonen = bool.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "GeluidBijNieuwBericht")
                        mGeluidBijNieuwBericht = bool.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "AutomatischInloggen")
                        mAutomatischInloggen = bool.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "LoginNaam")
                        mLoginNaam = reader.ReadElementContentAsString();
                    // Goes through Ontsleutel, so the field holds the unprotected text or, when
                    // unprotecting fails, the stored text unchanged.
                    if (reader.Name == "Password")
                        mPassword = Ontsleutel(reader.ReadElementContentAsString());
                    if (reader.Name == "MeldingZetOntvangenForm")
                        mMeldingZetOntvangenForm = bool.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "MeldingZetOntvangenGeluid")
                        mMeldingZetOntvangenGeluid = bool.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "RotX")
                        mRotX = double.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "RotY")
                        mRotY = double.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "RotZ")
                        mRotZ = double.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "Zoom")
                        mZoom = double.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "LightDiffuse")
                        mLightDiffuse = float.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "LightAmbient")
                        mLightAmbient = float.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "LightPosition")
                        mLightPosition = float.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "SnelleAni")
                        mSnelleAni = bool.Parse(reader.ReadElementContentAsString());
                    // mUserLevel comes from the base class but is saved and loaded together with
                    // the user settings.
                    if (reader.Name == "UserLevel")
                        mUserLevel = int.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "XMax")
                        mXMax = byte.Parse(reader.ReadElementContentAsString());
                    if (reader.Name == "YMax")
                        mYMax = byte.Parse(reader.ReadElementContentAsString());
                }
            }
            // A negative left or top replaces all four geometry values: for example, FormLeft -8
            // gives a 599 x 342 window at left 213, top 185. The reset top of 185 differs from the
            // field default of 100.
            if (mFormLeft < 0 || mFormTop < 0)
            {
                mFormWidth = 599;
                mFormHeight = 342;
                mFormLeft = 213;
                mFormTop = 185;
            }
        }

        /// <summary>
        /// Writing the default file goes through the same static save helper as a normal save.
        /// </summary>
        public override void WriteDefaultConfiguratieBestand()
        {
            WriteUserConfiguratieToFile();
        }

        /// <summary>
        /// The default record set is the same as the normal one and is built from the current
        /// static values.
        /// </summary>
        public override void WriteDefaultBestandsRegel(XmlTextWriter pWriter)
        {
            WriteBestandsRegel(pWriter);
        }

        /// <summary>
        /// These element names must match the ones compared in VulConfiguratieVanuitBestand, or a
        /// value will not survive a save and reload.
        /// </summary>
        public override void WriteBestandsRegel(XmlTextWriter pWriter)
        {
            WriteXMLRecord(pWriter, "AlleenOnlineSpelers", mAlleenOnlineSpelers.ToString());
            WriteXMLRecord(pWriter, "FormWidth", mFormWidth.ToString());
            WriteXMLRecord(pWriter, "FormHeight", mFormHeight.ToString());
            WriteXMLRecord(pWriter, "FormLeft", mFormLeft.ToString());
            WriteXMLRecord(pWriter, "FormTop", mFormTop.ToString());
            WriteXMLRecord(pWriter, "SplitContainer1SplitterDistance", mSplitContainer1SplitterDistance.ToString());
            WriteXMLRecord(pWriter, "SplitContainer1Panel1Collapsed", mSplitContainer1Panel1Collapsed.ToString());
            WriteXMLRecord(pWriter, "StayOnTop", mStayOnTop.ToString());
            WriteXMLRecord(pWriter, "ZwartVoor", mZwartVoor.ToString());
            WriteXMLRecord(pWriter, "KlokTijdSeconden", mKlokTijdSeconden.ToString());
            WriteXMLRecord(pWriter, "DlgBerichtEnChatTonen", mDlgBerichtEnChatTonen.ToString());
            WriteXMLRecord(pWriter, "GeluidBijNieuwBericht", mGeluidBijNieuwBericht.ToString());
            WriteXMLRecord(pWriter, "AutomatischInloggen", mAutomatischInloggen.ToString());
            if (!String.IsNullOrEmpty(mLoginNaam))
                WriteXMLRecord(pWriter, "LoginNaam", mLoginNaam);
            // The password is written only in its protected Base64 form.
            if (!String.IsNullOrEmpty(mPassword))
                WriteXMLRecord(pWriter, "Password", Versleutel(mPassword));
            WriteXMLRecord(pWriter, "MeldingZetOntvangenForm", mMeldingZetOntvangenForm.ToString());
            WriteXMLRecord(pWriter, "MeldingZetOntvangenGeluid", mMeldingZetOntvangenGeluid.ToString());
            WriteXMLRecord(pWriter, "RotX", mRotX.ToString());
            WriteXMLRecord(pWriter, "RotY", mRotY.ToString());
            WriteXMLRecord(pWriter, "RotZ", mRotZ.ToString());
            WriteXMLRecord(pWriter, "Zoom", mZoom.ToString());
            WriteXMLRecord(pWriter, "LightDiffuse", mLightDiffuse.ToString());
            WriteXMLRecord(pWriter, "LightAmbient", mLightAmbient.ToString());
            WriteXMLRecord(pWriter, "LightPosition", mLightPosition.ToString());
            WriteXMLRecord(pWriter, "SnelleAni", mSnelleAni.ToString());
            WriteXMLRecord(pWriter, "UserLevel", mUserLevel.ToString());
            WriteXMLRecord(pWriter, "XMax", mXMax.ToString());
            WriteXMLRecord(pWriter, "YMax", mYMax.ToString());
        }

        // The password is kept protected for this user (DPAPI), not as plain text.
        private static string Versleutel(string pPassword)
        {
            // CurrentUser scope means only the same Windows user can unprotect the bytes, with no
            // extra entropy supplied. A file copied to another account makes Ontsleutel fall back
            // to returning the Base64 text.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(pPassword), null, DataProtectionScope.CurrentUser));
        }

        // A value that does not unprotect is the plain text of an older settings file.
        private static string Ontsleutel(string pPassword)
        {
            try
            {
                // Convert.FromBase64String throws FormatException on text that is not Base64, and
                // Unprotect throws CryptographicException on data it cannot open; both cases
                // return the input unchanged.
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(pPassword), null, DataProtectionScope.CurrentUser));
            }
            catch (FormatException)
            {
                return pPassword;
            }
            catch (CryptographicException)
            {
                return pPassword;
            }
        }

        /// <summary>
        /// Builds a fresh instance so that mParFile is set, then saves the shared static values
        /// through the inherited writer.
        /// </summary>
        public static void WriteUserConfiguratieToFile()
        {
            ConfiguratieUserSettings conf = new ConfiguratieUserSettings();
            conf.WriteConfiguratieBestand();
        }
        public static void ReadUserConfiguratieBestand()
        {
            ConfiguratieUserSettings conf = new ConfiguratieUserSettings();
            conf.ReadConfiguratieBestand();
        }
    }
}
