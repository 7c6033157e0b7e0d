/*
 * Write statements for logins, games, boards, messages, clocks, accounts and the welcome text.
 * Each method builds a query object and passes its mSqlString to the inherited UpdateDatabase,
 * which picks the local file or the remote service and returns nothing. InsertBordMetActie sends a
 * parameter list; every other method here passes the SQL text alone. Starting a board chains
 * several writes. The two Uitnodiging methods choose a begin position by side to move, and
 * UitnodigingUpdateNieuwBord may swap it for one read from a file, then inserts the board and sets
 * the game status.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace Garlenor
{
    // methods voor db waarbij geen dataTable gevuld wordt

    public class DbaseZonderDataTable : DBaseConnector
    {
        public void UpdateSpelerTijdstipIngelogd(int pLoginId, Boolean pIngelogd)
        {
            SpelerTijdstipIngelogdString SpelerTijdstipIngelogdString = new SpelerTijdstipIngelogdString(pLoginId, pIngelogd);
            // Called without parameters, so pParameters is an empty array and only the SQL text
            // travels.
            this.UpdateDatabase(SpelerTijdstipIngelogdString.mSqlString);
        }

        /// <summary>
        /// The clock time for the new game is passed in seconds.
        /// </summary>
        public void MaakNieuwSpel(string pStatus, int pSpeler1Id, int pSpeler2Id, int pTerugZoekSleutel, int pKlokTijdSeconden)
        {
            InsertNieuwSpelString InsertNieuwSpelString = new InsertNieuwSpelString(pStatus, pSpeler1Id, pSpeler2Id, pTerugZoekSleutel, pKlokTijdSeconden);
            this.UpdateDatabase(InsertNieuwSpelString.mSqlString);
        }

        public void UitnodigingTegenSpelerNieuwBord()
        {
            string PieceString = "";
            // The colour to move comes straight from Algemeen.mKleurAanZet; any value other than
            // Wit gets the black-to-move begin position.
            if (Algemeen.mKleurAanZet == Kleur.Wit)
            {
                PieceString = Algemeen.mBordStringNieuwBordWitAanZet;
            }
            else
            {
                PieceString = Algemeen.mBordStringNieuwBordZwartAanZet;
            }
            UitnodigingUpdateNieuwBord(PieceString);
        }

        public void UitnodigingAlgemeenNieuwBord()
        {
            string PieceString = "";
            // The colour is derived from player 1's id, the id of whoever is to move and player
            // 1's colour, not read from a stored value. Again, anything other than Wit picks the
            // black-to-move position.
            if (KleurSpelerWieAanZet.KleurAanZetUitSpeler(Algemeen.mSpeler1Id, Algemeen.mWieAanZetId, Algemeen.mKleurSpeler1) == Kleur.Wit)
            {
                PieceString = Algemeen.mBordStringNieuwBordWitAanZet;
            }
            else
            {
                PieceString = Algemeen.mBordStringNieuwBordZwartAanZet;
            }
            UitnodigingUpdateNieuwBord(PieceString);
        }

        public void UitnodigingUpdateNieuwBord(string pBordStringNieuwBord)
        {
            // Only with an alternative board is the user asked for a file, and the side to move is
            // then taken from the board that was read.
            if (Algemeen.mAlternatiefBord) 
            {
                pBordStringNieuwBord = LeesAlternatiefBordUitFile(pBordStringNieuwBord);

                Kleur KleurAanzetNieuwBord;
                // The first character of the board string is the colour letter for the side to
                // move. LeesAlternatiefBordUitFile returns the begin string on cancel or an empty
                // read, so Substring fails only if the begin string itself is empty.
                KleurAanzetNieuwBord = KleurSpelerWieAanZet.KleurLetterNaarType(pBordStringNieuwBord.Substring(0, 1));
                KleurSpelerWieAanZet.WieAanZetIdUitKleurAanZet(KleurAanzetNieuwBord);
                // A separate instance writes Algemeen.mWieAanZetId for Algemeen.mSpelId, before
                // the board is inserted.
                DbaseZonderDataTable DbZonderDatatable = new DbaseZonderDataTable();
                DbZonderDatatable.UpdateWieAanZet(Algemeen.mSpelId, Algemeen.mWieAanZetId);
            }

            InsertNieuwBordString InsertNieuwBordString = new InsertNieuwBordString(pBordStringNieuwBord);
            // The board is written first, then the status "Speelt"; the status write runs only if
            // the insert did not throw.
            this.UpdateDatabase(InsertNieuwBordString.mSqlString);
            StatusSpelUpdateString StatusSpelUpdateString = new StatusSpelUpdateString("Speelt");
            this.UpdateDatabase(StatusSpelUpdateString.mSqlString);
        }

        public string LeesAlternatiefBordUitFile(string pBordStringBeginBord)
        {
            string BordStringNieuwBord = pBordStringBeginBord;
            
            // The dialog offers the custom extension first and all files second; cancelling leaves
            // the begin position in place.
            OpenFileDialog mOpenFileDialog = new OpenFileDialog();
            
            mOpenFileDialog.FileName = "";
            mOpenFileDialog.DefaultExt = "garlenorStelling";
            mOpenFileDialog.Filter = "Garlenor type bestanden (*.garlenorStelling)|*.garlenorStelling|Alle type bestanden (*.*)|*.*";

            if (mOpenFileDialog.ShowDialog() == DialogResult.OK)
            {         
                BordStringNieuwBord = Spel.ReadBordStringFromFile(mOpenFileDialog.FileName.ToString());           
            }
            mOpenFileDialog.Dispose();
            // A refused file (the message is shown) leaves the standard begin position.
            if (BordStringNieuwBord == "") BordStringNieuwBord = pBordStringBeginBord;
            return BordStringNieuwBord;
        }

        public void StatusEindeSpelUpdate(int pPuntenSpeler1, int pPuntenSpeler2)
        {
            EindeSpelString EindeSpelString = new EindeSpelString(pPuntenSpeler1, pPuntenSpeler2);
            this.UpdateDatabase(EindeSpelString.mSqlString);
        }

        public void RemiseSpeler(string pStatusSpeler, string pValueStatus)
        {
            RemiseSpelerString RemiseSpelerString = new RemiseSpelerString(pStatusSpeler, pValueStatus);
            this.UpdateDatabase(RemiseSpelerString.mSqlString);
        }

        public void InsertBordMetActie(Bord pBord, string pBordNewString)
        {
            // The "zet" kind makes a remote request carry the login name, and clearing it
            // afterwards keeps later writes from carrying it.
            Algemeen.mSoortHandeling = "zet";
            InsertBordMetActieString InsertBordMetActieString = new InsertBordMetActieString(pBord, pBordNewString);
            // This is the only write that binds parameters, and the values in mParameters must
            // match the "?" marks in order.
            this.UpdateDatabase(InsertBordMetActieString.mSqlString, InsertBordMetActieString.mParameters);
            Algemeen.mSoortHandeling = "";
        }

        public void InsertMessage(int pAanWieId, int pAfzenderId, int pOwnerId, string pMessage)
        {
            MessageInsertString MessageInsertString = new MessageInsertString(pAanWieId, pAfzenderId, pOwnerId, pMessage);
            this.UpdateDatabase(MessageInsertString.mSqlString);
        }

        public void DeleteMessage(int pMessageId)
        {
            MessageDeleteString MessageDeleteString = new MessageDeleteString(pMessageId);
            this.UpdateDatabase(MessageDeleteString.mSqlString);
        }

        public void DeleteDezeMessage(int pMessageId)
        {
            MessageDeleteDezeString MessageDeleteDezeString = new MessageDeleteDezeString(pMessageId);
            this.UpdateDatabase(MessageDeleteDezeString.mSqlString);
        }

        public void MessageDeleteAll()
        {
            MessageDeleteAllString MessageDeleteAllString = new MessageDeleteAllString();
            this.UpdateDatabase(MessageDeleteAllString.mSqlString);
        }

        public void UpdateKleurSpeler1(int pSpelStatusId, Kleur pKleur)
        {
            WisselKleurSpeler1String WisselKleurSpeler1String = new WisselKleurSpeler1String(pSpelStatusId, pKleur);
            this.UpdateDatabase(WisselKleurSpeler1String.mSqlString);
        }

        /// <summary>
        /// Both players' clock times for pSpelId are written in one statement, in seconds.
        /// </summary>
        public void UpdateKlok(int pSpelId, int pKlokTijdSecondenSpeler1, int pKlokTijdSecondenSpeler2)
        {
            UpdateKlokString UpdateKlokString = new UpdateKlokString(pSpelId, pKlokTijdSecondenSpeler1, pKlokTijdSecondenSpeler2);
            this.UpdateDatabase(UpdateKlokString.mSqlString);
        }

        public void UpdateWieAanZet(int pSpelId, int pWieAanZetId)
        {
            UpdateWieAanZetString UpdateWieAanZetString = new UpdateWieAanZetString(pSpelId, pWieAanZetId);
            this.UpdateDatabase(UpdateWieAanZetString.mSqlString);
        }

        public void UpdateKlokTijd()
        {
            UpdateSpelKlokTijd UpdateSpelKlokTijd = new UpdateSpelKlokTijd();
            this.UpdateDatabase(UpdateSpelKlokTijd.mSqlString);
        }

        public void UpdateSpeler2(int pSpeler2Id)
        {
            UpdateSpeler2String UpdateSpeler2String = new UpdateSpeler2String(pSpeler2Id);
            this.UpdateDatabase(UpdateSpeler2String.mSqlString);
        }

        public void UpdateSpelerAkkoord(int pSpelerNummer, Boolean pAkkoord)
        {
            UpdateSpelerAkkoordString UpdateSpelerAkkoordString = new UpdateSpelerAkkoordString(pSpelerNummer, pAkkoord);
            this.UpdateDatabase(UpdateSpelerAkkoordString.mSqlString);
        }

        public void DeleteBord(int pSpelId)
        {
            DeleteBordString DeleteBordString = new DeleteBordString(pSpelId);
            this.UpdateDatabase(DeleteBordString.mSqlString);
        }

         public void DeleteSpel(int pSpelId)
        {
            DeleteSpelString DeleteSpelString = new DeleteSpelString(pSpelId);
            this.UpdateDatabase(DeleteSpelString.mSqlString);
        }

        /// <summary>
        /// Both the login id and the e-mail address go into the query object.
        /// </summary>
        public void DeleteSpeler(int pLoginId, string pEmailAdres)
        {
            DeleteSpelerString DeleteSpelerString = new DeleteSpelerString(pLoginId, pEmailAdres);
            this.UpdateDatabase(DeleteSpelerString.mSqlString);
        }

        public void NieuweAccount(string pEmailAdres)
        {
            NieuweAccountString NieuweAccountString = new NieuweAccountString(pEmailAdres);
            this.UpdateDatabase(NieuweAccountString.mSqlString);
        }
        /// <summary>
        /// Goes through the same UpdateDatabase path as the other writes; nothing in this method
        /// talks to a mail server.
        /// </summary>
        public void SendMail(string pEmailAdres, string pTekst)
        {
            SendMailString SendMailString = new SendMailString(pEmailAdres, pTekst);
            this.UpdateDatabase(SendMailString.mSqlString);
        }

        /// <summary>
        /// The login name, password and e-mail address are all handed to UpdateLoginString for
        /// pLoginId.
        /// </summary>
        public void UpdateLogin(int pLoginId, string pLoginNaam, string pPassword, string pEmailAdres)
        {
            UpdateLoginString UpdateLoginString = new UpdateLoginString(pLoginId, pLoginNaam, pPassword, pEmailAdres);
            this.UpdateDatabase(UpdateLoginString.mSqlString);
        }

        /// <summary>
        /// No method here replaces the welcome text in one step. To set a new text, a caller calls
        /// DeleteWelkomstBoodschap and then InsertWelkomstBoodschap.
        /// </summary>
        public void DeleteWelkomstBoodschap()
        {
            DeleteWelkomstBoodschapString DeleteWelkomstBoodschapString = new DeleteWelkomstBoodschapString();
            this.UpdateDatabase(DeleteWelkomstBoodschapString.mSqlString);
        }

        public void InsertWelkomstBoodschap(string pWelkomstTekst)
        {
            InsertWelkomstBoodschapString InsertWelkomstBoodschapString = new InsertWelkomstBoodschapString(pWelkomstTekst);
            this.UpdateDatabase(InsertWelkomstBoodschapString.mSqlString);
        }
    }
}
