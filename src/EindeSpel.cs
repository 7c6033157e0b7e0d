/*
 * Builds the end-of-game message for several ways a game can end, sends it and stores the final
 * points. Each subclass constructor records the local player's status (Remise, Opgegeven,
 * KlokMaximum, GeenActieMogelijk) in Algemeen. Each MaakEindeSpelTekst override adjusts the shared
 * PuntenPerKleurOfSpeler.Wit and Zwart scores and appends an outcome sentence, then calls the
 * base, which adds the score lines. MaakEindeSpelTekst has to run before
 * VerstuurChatTekstEindeSpel and UpdatePuntenSpelers, since both use what it produces. Static
 * flags and helpers answer board-level end and draw questions.
 */
namespace Garlenor
{
    class EindeSpel
    {
        /// <summary>
        /// Backing field of mEindeSpelGezet; static, so every EindeSpel instance and subclass
        /// shares one value.
        /// </summary>
        static bool eindeSpelGezet;

        /// <summary>
        /// Backing field of mEindeSpelOverzichtGevraagd, shared in the same static way.
        /// </summary>
        static bool eindeSpelOverzichtGevraagd;

        /// <summary>
        /// Message-box variant: the outcome sentence, then each colour's score on its own line; set
        /// only by MaakEindeSpelTekst.
        /// </summary>
        public string mMessageBoxTekstEindeSpel;
        /// <summary>
        /// Chat variant with both scores on one line; it stays null until MaakEindeSpelTekst runs,
        /// and VerstuurChatTekstEindeSpel sends whatever it holds.
        /// </summary>
        public string mChatTekstEindeSpel;

        /// <summary>
        /// Subclasses append their outcome sentence here before calling the base. It starts empty
        /// and the overrides use +=, so a second call on the same instance appends the sentence
        /// again.
        /// </summary>
        public string mEindeSpelTekst = "";

        public EindeSpel()
        {
        }

        public virtual void MaakEindeSpelTekst()
        {
            // Both variants begin with a line break, so the scores start on a new line after the
            // outcome sentence. Example: after a remise with 3 and 3, the chat text is
            // "Remise.\r\nWit 3 punten. Zwart 3 punten." and the message box puts "Zwart 3 punten"
            // on a third line.
            string puntentekst2 = "\r\n" + "Wit" + " "
                + PuntenPerKleurOfSpeler.Wit.ToString() + " punten" + "\r\n" + "Zwart" + " "
                + PuntenPerKleurOfSpeler.Zwart.ToString() + " punten";
            string puntentekst = "\r\n" + "Wit" + " " + PuntenPerKleurOfSpeler.Wit.ToString() + " punten. " + "Zwart" + " "
                + PuntenPerKleurOfSpeler.Zwart.ToString() + " punten.";

            mChatTekstEindeSpel = mEindeSpelTekst + puntentekst;
            mMessageBoxTekstEindeSpel = mEindeSpelTekst + puntentekst2;
        }

        public virtual void VerstuurChatTekstEindeSpel()
        {
            // Sends the same chat text twice: one copy addressed to the opponent's id and one to
            // the logged-in user's own id.
            Algemeen.StuurMessage(Algemeen.mTegenSpelerId, 0, Algemeen.mTegenSpelerId, mChatTekstEindeSpel);
            Algemeen.StuurMessage(Algemeen.mLoginId, 0, Algemeen.mLoginId, mChatTekstEindeSpel);
        }

        public virtual void UpdatePuntenSpelers()
        {
            // Turns per-colour scores into per-player scores: speler 1 by its own colour, speler 2
            // by the other colour. It must run after a subclass override has set Wit and Zwart.
            int aSpeler1KleurPunten = PuntenPerKleurOfSpeler.PuntenVanKleurNaarSpelerId(Algemeen.mKleurSpeler1,
                PuntenPerKleurOfSpeler.Wit, PuntenPerKleurOfSpeler.Zwart);
            int aSpeler2KleurPunten = PuntenPerKleurOfSpeler.PuntenVanKleurNaarSpelerId(KleurSpelerWieAanZet.AndereKleur(Algemeen.mKleurSpeler1),
                PuntenPerKleurOfSpeler.Wit, PuntenPerKleurOfSpeler.Zwart);
            DbaseZonderDataTable aDb = new DbaseZonderDataTable();
            aDb.StatusEindeSpelUpdate(aSpeler1KleurPunten, aSpeler2KleurPunten);
        }

        public static bool mEindeSpelGezet
        {
            get
            {
                return eindeSpelGezet;
            }
            set
            {
                eindeSpelGezet = value;
            }
        }

        public static bool mEindeSpelOverzichtGevraagd
        {
            get
            {
                return eindeSpelOverzichtGevraagd;
            }
            set
            {
                eindeSpelOverzichtGevraagd = value;
            }
        }

        /// <summary>
        /// Asks a new Bord, built from pBord with the Bordconstr_AlleenStukken.dummy constructor,
        /// whether the game is over; pBord.IsHetEindeSpel itself is not called.
        /// </summary>
        public static bool IsHetEindeSpelOpHetBord(Bord pBord)
        {
            Bord aBord = new Bord(pBord, Bordconstr_AlleenStukken.dummy);
            return aBord.IsHetEindeSpel();
        }

        /// <summary>
        /// True if ZijnErVijftigZettenGedaan or, when that is false, KomtBordDrieKeerVoor returns
        /// true for pSpelnr.
        /// </summary>
        public static bool IsHetGedwongenRemise(int pSpelnr)
        {
            if (ZijnErVijftigZettenGedaan(pSpelnr))
                return true;
            else if (KomtBordDrieKeerVoor(pSpelnr))
                return true;
            else
                return false;
        }

        public static bool ZijnErVijftigZettenGedaan(int pSpelnr)
        {
            return false;
        }

        public static bool KomtBordDrieKeerVoor(int pSpelnr)
        {
            return false;
        }
    }

    class EindeSpelIkMaakRemise : EindeSpel
    {
        /// <summary>
        /// Records a draw offer in whichever slot, speler 1 or speler 2, belongs to the logged-in
        /// user. Unchecking sets that slot to an empty status.
        /// </summary>
        public EindeSpelIkMaakRemise(bool pCheckBoxRemiseAanbodIk)
        {
            if (Algemeen.mSpeler1Id == Algemeen.mLoginId)
            //Ik ben speler 1
            {
                if (pCheckBoxRemiseAanbodIk == true)
                {
                    Algemeen.mStatusSpeler1 = "Remise";
                }
                else
                {
                    Algemeen.mStatusSpeler1 = "";
                }
            }
            else
            // Ik ben speler 2
            {
                if (pCheckBoxRemiseAanbodIk == true)
                {
                    Algemeen.mStatusSpeler2 = "Remise";
                }
                else
                {
                    Algemeen.mStatusSpeler2 = "";
                }
            }
        }

        public override void MaakEindeSpelTekst()
        {
            // A remise made from this side gives both colours 3 points before the texts are built,
            // so UpdatePuntenSpelers stores 3 for each player.
            PuntenPerKleurOfSpeler.Wit = 3;
            PuntenPerKleurOfSpeler.Zwart = 3;
            mEindeSpelTekst += "Remise.";
            base.MaakEindeSpelTekst();
        }
    }

    class EindeSpelTegenSpelerMaaktRemise : EindeSpel
    {
        public EindeSpelTegenSpelerMaaktRemise()
        {
        }

        public override void MaakEindeSpelTekst()
        {
            // Adds only the sentence; the scores already in PuntenPerKleurOfSpeler are reported as
            // they stand.
            mEindeSpelTekst += "Remise.";
            base.MaakEindeSpelTekst();
        }
    }

    class EindeSpelIkGeefOp : EindeSpel
    {
        public EindeSpelIkGeefOp()
        {
            // Finds the local player through MijnSpelerId rather than mLoginId and marks that slot
            // as having given up.
            if (Algemeen.mSpeler1Id == Algemeen.MijnSpelerId())
            //Ik ben speler 1
            {
                Algemeen.mStatusSpeler1 = "Opgegeven";
            }
            else
            // Ik ben speler 2
            {
                Algemeen.mStatusSpeler2 = "Opgegeven";
            }
        }

        public override void MaakEindeSpelTekst()
        {
            // The colour that gives up gets 0 points, and the other colour keeps its current
            // score.
            if (Algemeen.KleurIkGeefOp() == Kleur.Wit)
            {
                PuntenPerKleurOfSpeler.Wit = 0;
                mEindeSpelTekst += "Einde spel. Wit geeft op.";
            }
            else
            {
                PuntenPerKleurOfSpeler.Zwart = 0;
                mEindeSpelTekst += "Einde spel. Zwart geeft op.";
            }
            base.MaakEindeSpelTekst();
        }
    }

    class EindeSpelTegenSpelerGeeftOp : EindeSpel
    {
        public EindeSpelTegenSpelerGeeftOp()
        {
        }

        public override void MaakEindeSpelTekst()
        {
            // Only mStatusSpeler1 is checked. If speler 1 is marked Opgegeven, speler 1's colour
            // gave up; otherwise speler 2's, the other colour. Example: speler 1 plays Zwart and
            // has no Opgegeven status, so "Wit geeft op" is added. No points change.
            if (Algemeen.mStatusSpeler1 == "Opgegeven")
            {
                if (Algemeen.mKleurSpeler1 == Kleur.Wit)
                {
                    mEindeSpelTekst += "Einde spel. Wit geeft op.";
                }
                else
                {
                    mEindeSpelTekst += "Einde spel. Zwart geeft op.";
                }
            }
            else
            {
                if (Algemeen.mKleurSpeler1 == Kleur.Wit)
                {
                    mEindeSpelTekst += "Einde spel. Zwart geeft op.";
                }
                else
                {
                    mEindeSpelTekst += "Einde spel. Wit geeft op.";
                }
            }
            base.MaakEindeSpelTekst();
        }
    }

    class EindeSpelMijnKlokMaximum : EindeSpel
    {
        public EindeSpelMijnKlokMaximum()
        {
            // Marks the logged-in user's slot as having reached the clock maximum.
            if (Algemeen.mSpeler1Id == Algemeen.mLoginId)
            //Ik ben speler 1
            {
                Algemeen.mStatusSpeler1 = "KlokMaximum";
            }
            else
            // Ik ben speler 2
            {
                Algemeen.mStatusSpeler2 = "KlokMaximum";
            }
        }

        public override void MaakEindeSpelTekst()
        {
            // KleurIkGeefOp also picks the losing colour here, and that colour is set to 0 points.
            if (Algemeen.KleurIkGeefOp() == Kleur.Wit)
            {
                PuntenPerKleurOfSpeler.Wit = 0;
                mEindeSpelTekst += "Wit verliest op denktijd.";
            }
            else
            {
                PuntenPerKleurOfSpeler.Zwart = 0;
                mEindeSpelTekst += "Zwart verliest op denktijd.";
            }
            base.MaakEindeSpelTekst();
        }
    }

    class EindeSpelTegenSpelerKlokMaximum : EindeSpel
    {
        public EindeSpelTegenSpelerKlokMaximum()
        {
        }

        public override void MaakEindeSpelTekst()
        {
            // Same choice as for a resignation, keyed on KlokMaximum: speler 1's colour loses if
            // speler 1 has that status, otherwise speler 2's colour. Points are left unchanged.
            if (Algemeen.mStatusSpeler1 == "KlokMaximum")
            {
                if (Algemeen.mKleurSpeler1 == Kleur.Wit)
                {
                    mEindeSpelTekst += "Wit verliest op denktijd.";
                }
                else
                {
                    mEindeSpelTekst += "Zwart verliest op denktijd.";
                }
            }
            else
            {
                if (Algemeen.mKleurSpeler1 == Kleur.Wit)
                {
                    mEindeSpelTekst += "Zwart verliest op denktijd.";
                }
                else
                {
                    mEindeSpelTekst += "Wit verliest op denktijd.";
                }
            }
            base.MaakEindeSpelTekst();
        }
    }

    class EindeSpelIkKanGeenActieDoen : EindeSpel
    {
        public EindeSpelIkKanGeenActieDoen()
        {
            if (Algemeen.mSpeler1Id == Algemeen.MijnSpelerId())
            //Ik ben speler 1
            {
                Algemeen.mStatusSpeler1 = "GeenActieMogelijk";
            }
            else
            // Ik ben speler 2
            {
                Algemeen.mStatusSpeler2 = "GeenActieMogelijk";
            }
        }

        public override void MaakEindeSpelTekst()
        {
            // The outcome comes from the current scores. Exactly one of the three comparisons
            // holds, so one sentence is added and no score is changed.
            if (PuntenPerKleurOfSpeler.Wit > PuntenPerKleurOfSpeler.Zwart)
            {
                mEindeSpelTekst += "Einde spel. Geen zet mogelijk, wit wint.";
            }
            if (PuntenPerKleurOfSpeler.Wit < PuntenPerKleurOfSpeler.Zwart)
            {
                mEindeSpelTekst += "Einde spel. Geen zet mogelijk, zwart wint.";
            }
            if (PuntenPerKleurOfSpeler.Wit == PuntenPerKleurOfSpeler.Zwart)
            {
                mEindeSpelTekst += "Einde spel. Geen zet mogelijk, remise.";
            }
            base.MaakEindeSpelTekst();
        }
    }

    class EindeSpelTegenSpelerGeenActieMogelijk : EindeSpel
    {
        public EindeSpelTegenSpelerGeenActieMogelijk()
        {
        }

        public override void MaakEindeSpelTekst()
        {
            // Same comparisons as the local case; this constructor records no status.
            if (PuntenPerKleurOfSpeler.Wit > PuntenPerKleurOfSpeler.Zwart)
            {
                mEindeSpelTekst += "Einde spel. Geen zet mogelijk, wit wint.";
            }
            if (PuntenPerKleurOfSpeler.Wit < PuntenPerKleurOfSpeler.Zwart)
            {
                mEindeSpelTekst += "Einde spel. Geen zet mogelijk, zwart wint.";
            }
            if (PuntenPerKleurOfSpeler.Wit == PuntenPerKleurOfSpeler.Zwart)
            {
                mEindeSpelTekst += "Einde spel. Geen zet mogelijk, remise.";
            }
            base.MaakEindeSpelTekst();
        }
    }
}
