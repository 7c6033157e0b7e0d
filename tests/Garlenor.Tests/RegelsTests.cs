/*
 * Tests the move rules and the move modes on small boards built from position strings. The rule
 * tests fill a Bord and call ActiesMogelijkOpBord, then check each piece's action list: how many
 * series there are, and what each entry holds. The mode tests build a BordOgl and drive
 * ModusZetSlagBlok the way a player would: StukKiezen first, then ActieBalUitvoeren with an action
 * ball id. They then check the board and the static HoofdModus.mModusType, handing over to the
 * promotion or zuil modes where the first mode leaves off.
 */
using System.Collections;
using System.Linq;
using Garlenor;
using Xunit;

namespace Garlenor.Tests
{
    /// <summary>
    /// The move rules (Bord, Meerslag) and the move modes joining them with the ActieBal classes.
    /// Boards are 7 by 6 unless said otherwise: white promotes on row 5, black on row 0, both on
    /// odd columns only; row 5 of an even column is no square.
    /// </summary>
    public class RegelsTests
    {
        /// <summary>
        /// Every rule test uses the 7 by 6 size from the class summary, so only the position string
        /// differs between tests.
        /// </summary>
        private static Bord MaakBord(string pStelling)
        {
            Bord lBord = new Bord(7, 6);
            Spel.ReadBordUitString(lBord, pStelling);
            return lBord;
        }

        /// <summary>The actions of one type of the piece on pX, pY after ActiesMogelijkOpBord.</summary>
        private static Actie[] Acties(Bord pBord, int pX, int pY, ActieType pType)
        {
            // ActiesMogelijkOpBord fills the mArrayActies lists that are read next, so it must run
            // first; the square pX, pY must hold a StukZuil.
            pBord.ActiesMogelijkOpBord(pBord, pBord.mKleurAanZet);
            ArrayList lActies = ((StukZuil)pBord.mVeld[pX, pY]).mArrayActies;
            // A piece without a list gives an empty array, so Assert.Empty and a count of 0 hold
            // for it.
            if (lActies == null) return new Actie[0];
            // Filtering by type lets a test check one piece's Zet, Slag or PromotieSlag actions
            // apart from the others.
            return lActies.Cast<Actie>().Where(a => a.mActieType == pType).ToArray();
        }

        /// <summary>
        /// HoofdModus.mModusType is static, and the promotion tests leave it in a promotion mode,
        /// so each mode test resets it to ZetSlagBlok before building its mode.
        /// </summary>
        private static ModusZetSlagBlok MaakModus(int pXMax, int pYMax, string pStelling, out BordOgl pBordOgl)
        {
            pBordOgl = new BordOgl(null, pXMax, pYMax, 1.0);
            Spel.ReadBordUitString(pBordOgl.mBord, pStelling);
            HoofdModus.mModusType = ModusType.ZetSlagBlok;
            return new ModusZetSlagBlok(pBordOgl);
        }

        /// <summary>
        /// Assert.IsType needs the exact type Stuk, so a Zuil on the square fails the check as
        /// well.
        /// </summary>
        private static void AssertStuk(Bord pBord, int pX, int pY, Kleur pKleur, int pStand)
        {
            Stuk lStuk = Assert.IsType<Stuk>(pBord.mVeld[pX, pY]);
            Assert.Equal(pKleur, lStuk.mKleur);
            Assert.Equal(pStand, lStuk.mStand);
        }

        // ---- capture rules --------------------------------------------------------------

        [Fact]
        public void EnkeleSlag_EenReeksPerDraaiingBijLanding()
        {
            Bord lBord = MaakBord("WWSt211ZSt220<");

            // Each capture series holds three entries: the capturing piece as it starts, a Zerk
            // where the taken piece stood, and the piece as it lands.
            Actie[] lSlagen = Acties(lBord, 2, 1, ActieType.Slag);

            Assert.Equal(2, lSlagen.Length);
            foreach (Actie lSlag in lSlagen)
            {
                Assert.Equal(3, lSlag.mArrayActies.Count);
                Stuk lVan = Assert.IsType<Stuk>(lSlag.mArrayActies[0]);
                Assert.Equal((2, 1, 1), (lVan.mX, lVan.mY, lVan.mStand));
                Zerk lZerk = Assert.IsType<Zerk>(lSlag.mArrayActies[1]);
                Assert.Equal((2, 2), (lZerk.mX, lZerk.mY));
            }
            // Both series land on (2,3) and differ only in stand, 0 and 2; they are sorted because
            // the order of the list is not fixed.
            Assert.Equal(new[] { "WSt230", "WSt232" }, lSlagen.Select(s => ((Basis)s.mArrayActies[2]).BasisToString()).OrderBy(s => s));
        }

        [Fact]
        public void DubbeleSlag_GaatDoorVanafHetLandingsveld()
        {
            Bord lBord = MaakBord("WWSt211ZSt220ZSt340<");

            Actie[] lSlagen = Acties(lBord, 2, 1, ActieType.Slag);

            // Two stands after each of the two jumps; only complete series count.
            Assert.Equal(4, lSlagen.Length);
            // Six entries are two triples of piece, Zerk and landing; the second jump's Zerk is
            // entry 4 and its landing entry 5.
            Assert.All(lSlagen, s => Assert.Equal(6, s.mArrayActies.Count));
            Assert.All(lSlagen, s => Assert.Equal("?Ze340", ((Basis)s.mArrayActies[4]).BasisToString()));
            // Two stands after the first jump times two after the second give 4 series; two
            // different paths can end in the same stand 1, hence the duplicate.
            Assert.Equal(new[] { "WSt441", "WSt441", "WSt443", "WSt445" },
                lSlagen.Select(s => ((Basis)s.mArrayActies[5]).BasisToString()).OrderBy(s => s));
            // The original board is left as it was.
            Assert.IsType<Stuk>(lBord.mVeld[2, 2]);
        }

        [Theory]
        [InlineData(1, 3, 0)]   // the taken piece faces the capturing one
        [InlineData(0, 0, 0)]   // the capturing piece faces the taken one
        [InlineData(3, 1, 0)]   // the capturing piece faces away ...
        [InlineData(3, 0, 2)]   // ... which is allowed only when the taken piece faces away too
        public void IsSlaanbaar_WeigertNaarStand(int pStandSlaand, int pStandGeslagen, int pAantal)
        {
            // Only the two stand digits change between data rows; a count of 2 means one series
            // for each landing stand, as in the single-capture test.
            Bord lBord = MaakBord("WWSt21" + pStandSlaand + "ZSt22" + pStandGeslagen + "<");

            Assert.Equal(pAantal, Acties(lBord, 2, 1, ActieType.Slag).Length);
        }

        [Theory]
        [InlineData("WWSt211ZSt220WSt230<", 2, 1)]   // own piece on the landing square
        [InlineData("WWSt211ZSt220?Ze230<", 2, 1)]   // tombstone on the landing square
        [InlineData("WWSt231ZSt240<", 2, 3)]         // landing on row 5 of an even column: no square
        [InlineData("WWSt120ZSt010<", 1, 2)]         // landing beyond the left edge
        public void Slag_LandingsveldBezetOfBuitenBord(string pStelling, int pX, int pY)
        {
            Bord lBord = MaakBord(pStelling);

            // A landing square that is taken, or that is not on the board, removes the capture
            // altogether rather than shortening it.
            Assert.Empty(Acties(lBord, pX, pY, ActieType.Slag));
        }

        [Fact]
        public void SlagOpPromotieRij_EindigtAlsPromotieSlagMetZuil()
        {
            Bord lBord = MaakBord("WWSt331ZSt340<");

            // Landing on the promotion row yields a PromotieSlag in place of a Slag, never both.
            Actie lPromotie = Assert.Single(Acties(lBord, 3, 3, ActieType.PromotieSlag));
            Assert.DoesNotContain(((Stuk)lBord.mVeld[3, 3]).mArrayActies.Cast<Actie>(), a => a.mActieType == ActieType.Slag);
            Assert.Equal("WSt331?Ze340WZu351", string.Concat(lPromotie.mArrayActies.Cast<Basis>().Select(b => b.BasisToString())));
        }

        [Theory]
        [InlineData("WWZu101ZSt110WSt520<")]
        [InlineData("WWZu101ZSt110WSt520WZu601<")]   // a later zuil that cannot capture
        public void ZuilDieKanSlaan_NeemtDeStukkenHunActies(string pStelling)
        {
            Bord lBord = MaakBord(pStelling);

            // Once a zuil can capture, the pieces lose their plain moves; the second data row
            // shows that a zuil that cannot capture changes nothing.
            Assert.Empty(Acties(lBord, 5, 2, ActieType.Zet));
            Actie lZuilSlag = (Actie)Assert.Single(((Zuil)lBord.mVeld[1, 0]).mArrayActies);
            Assert.Equal(ActieType.ZuilSlag, lZuilSlag.mActieType);
            // Unlike a Slag, entry 1 of a ZuilSlag is the taken piece itself, not a Zerk.
            Assert.Equal("ZSt110", ((Basis)lZuilSlag.mArrayActies[1]).BasisToString());
        }

        // ---- the modes carry out each kind of action ------------------------------------

        [Fact]
        public void Zet_VerplaatstEnDraaitHetStuk()
        {
            BordOgl lBordOgl;
            ModusZetSlagBlok lModus = MaakModus(5, 4, Algemeen.mBordStringNieuwBordWitAanZet, out lBordOgl);

            // Choosing a piece of the colour not to move fills no actions.
            lModus.StukKiezen(Algemeen.GetStukId(0, 2));   // black: not to move
            Assert.False(lModus.ArrayActiesGevuld());
            lModus.StukKiezen(Algemeen.GetStukId(0, 0));
            Assert.True(lModus.ArrayActiesGevuld());
            Assert.Equal(Algemeen.GetStukId(0, 0), lModus.mStukGroenId);

            // The third argument of GetActieBalId is the stand the piece ends in, 1 here; true
            // means the action is complete, after which the action list is cleared.
            Assert.True(lModus.ActieBalUitvoeren(lBordOgl.GetActieBalId(0, 1, 1)));
            Assert.Null(lBordOgl.mBord.mVeld[0, 0]);
            AssertStuk(lBordOgl.mBord, 0, 1, Kleur.Wit, 1);
            Assert.False(lModus.ArrayActiesGevuld());
        }

        [Fact]
        public void Blok_MaaktHetStukVanDeAndereKleur()
        {
            BordOgl lBordOgl;
            ModusZetSlagBlok lModus = MaakModus(7, 6, "WWSt220ZSt211<", out lBordOgl);

            lModus.StukKiezen(Algemeen.GetStukId(2, 2));

            // The ball lies on the other piece's square, (2,1), and the piece there keeps stand 2
            // but becomes white.
            Assert.True(lModus.ActieBalUitvoeren(lBordOgl.GetActieBalId(2, 1, 2)));
            AssertStuk(lBordOgl.mBord, 2, 1, Kleur.Wit, 2);
        }

        [Fact]
        public void DubbeleSlag_TweeKlikkenEnTweeZerken()
        {
            BordOgl lBordOgl;
            ModusZetSlagBlok lModus = MaakModus(7, 6, "WWSt211ZSt220ZSt340<", out lBordOgl);
            Bord lBord = lBordOgl.mBord;
            lModus.StukKiezen(Algemeen.GetStukId(2, 1));

            // The first click of a double capture returns false: the Zerk is placed at once, two
            // series remain, and the green piece becomes the one on the landing square.
            Assert.False(lModus.ActieBalUitvoeren(lBordOgl.GetActieBalId(2, 3, 2)));
            Assert.True(lBord.ZerkHier(2, 2));
            Assert.Equal(2, lModus.mArrayActies.Count);
            Assert.Equal(Algemeen.GetStukId(2, 3), lModus.mStukGroenId);
            // While a series lasts, choosing another piece leaves the remaining series as they
            // are.
            lModus.StukKiezen(Algemeen.GetStukId(3, 4));   // no other choice while the series lasts
            Assert.Equal(2, lModus.mArrayActies.Count);

            Assert.True(lModus.ActieBalUitvoeren(lBordOgl.GetActieBalId(4, 4, 3)));
            Assert.True(lBord.ZerkHier(3, 4));
            Assert.Null(lBord.mVeld[2, 3]);
            AssertStuk(lBord, 4, 4, Kleur.Wit, 3);
            Assert.False(lModus.mMeerslagReeksBegin);
        }

        [Fact]
        public void PromotieZet_MetZerk_DanZerkKiezen()
        {
            BordOgl lBordOgl;
            ModusZetSlagBlok lModus = MaakModus(7, 6, "WWSt340?Ze000<", out lBordOgl);
            lModus.StukKiezen(Algemeen.GetStukId(3, 4));

            // A promotion while a Zerk is on the board returns false and hands over to
            // PromotieMetZerkSlag, which must remove a Zerk to finish.
            Assert.False(lModus.ActieBalUitvoeren(lBordOgl.GetActieBalId(3, 5, 0)));
            Assert.Equal(ModusType.PromotieMetZerkSlag, HoofdModus.mModusType);
            Assert.Null(lBordOgl.mBord.mVeld[3, 4]);
            Assert.Equal("WZu351", lBordOgl.mBord.mVeld[3, 5].BasisToString());

            ModusPromotieMetZerkSlag lZerkModus = new ModusPromotieMetZerkSlag(lBordOgl);
            // ZerkVerwijderen refuses a square without a Zerk and leaves the mode unchanged; a
            // real Zerk ends it and returns to ZetSlagBlok.
            Assert.False(lZerkModus.ZerkVerwijderen(Algemeen.GetStukId(3, 5)));   // a column, no tombstone
            Assert.True(lZerkModus.ZerkVerwijderen(Algemeen.GetStukId(0, 0)));
            Assert.Null(lBordOgl.mBord.mVeld[0, 0]);
            Assert.Equal(ModusType.ZetSlagBlok, HoofdModus.mModusType);
        }

        [Fact]
        public void PromotieBlok_ZonderZerk_IsAfgerond()
        {
            BordOgl lBordOgl;
            ModusZetSlagBlok lModus = MaakModus(7, 6, "WWSt343ZSt351<", out lBordOgl);
            lModus.StukKiezen(Algemeen.GetStukId(3, 4));

            // With no Zerk on the board, the blok promotion is complete at once; the blocking
            // piece stays on (3,4) and the zuil appears on (3,5).
            Assert.True(lModus.ActieBalUitvoeren(lBordOgl.GetActieBalId(3, 5, 0)));
            Assert.Equal(ModusType.PromotieZonderZerkSlag, HoofdModus.mModusType);
            Assert.Equal("WZu351", lBordOgl.mBord.mVeld[3, 5].BasisToString());
            AssertStuk(lBordOgl.mBord, 3, 4, Kleur.Wit, 3);
        }

        [Fact]
        public void PromotieSlag_MaaktZuil_DanZerkKiezen()
        {
            BordOgl lBordOgl;
            ModusZetSlagBlok lModus = MaakModus(7, 6, "WWSt331ZSt340<", out lBordOgl);
            lModus.StukKiezen(Algemeen.GetStukId(3, 3));

            Assert.False(lModus.ActieBalUitvoeren(lBordOgl.GetActieBalId(3, 5, 0)));
            Assert.Equal(ModusType.PromotieMetZerkSlag, HoofdModus.mModusType);
            Assert.Null(lBordOgl.mBord.mVeld[3, 3]);
            Assert.Equal("WZu351", lBordOgl.mBord.mVeld[3, 5].BasisToString());

            // The Zerk removed can be the one the promotion capture just left on (3,4).
            Assert.True(new ModusPromotieMetZerkSlag(lBordOgl).ZerkVerwijderen(Algemeen.GetStukId(3, 4)));
            Assert.Null(lBordOgl.mBord.mVeld[3, 4]);
        }

        [Fact]
        public void ZuilVerhoging_StukGaatOpDeZuil()
        {
            BordOgl lBordOgl;
            ModusZetSlagBlok lModus = MaakModus(7, 6, "WWSt110WZu121<", out lBordOgl);
            lModus.StukKiezen(Algemeen.GetStukId(1, 1));

            // The piece leaves (1,1) and the zuil on (1,2) changes; no new zuil is made.
            Assert.True(lModus.ActieBalUitvoeren(lBordOgl.GetActieBalId(1, 2, 0)));
            Assert.Null(lBordOgl.mBord.mVeld[1, 1]);
            Assert.Equal("WZu122", lBordOgl.mBord.mVeld[1, 2].BasisToString());
        }

        [Fact]
        public void ZuilSlag_AlleenDeZuilDieKanSlaan()
        {
            BordOgl lBordOgl;
            // MaakModus serves here only to build the board and set the static mode; the
            // ModusZetSlagBlok it returns is not used.
            MaakModus(7, 6, "WWZu101ZSt110WSt520<", out lBordOgl);
            ModusZuilSlag lModus = new ModusZuilSlag(lBordOgl);

            // Only the zuil that can capture is accepted; the piece it takes is gone from (1,1)
            // with no Zerk left, and the zuil stays on (1,0).
            Assert.False(lModus.ZuilSlaan(Algemeen.GetStukId(5, 2)));
            Assert.True(lModus.ZuilSlaan(Algemeen.GetStukId(1, 0)));
            Assert.Null(lBordOgl.mBord.mVeld[1, 1]);
            Assert.Equal("WZu102", lBordOgl.mBord.mVeld[1, 0].BasisToString());
        }
    }
}
