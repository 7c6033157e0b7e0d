using System.Collections;

namespace Garlenor
{
    /// <summary>
    /// Finds every capture series of one piece. Each complete series becomes one Actie on the
    /// piece, in groups of three per capture: the capturing piece before the jump, the tombstone
    /// on the taken square and the piece as it lands (a Zuil of height 1 when it promotes).
    /// </summary>
    public class Meerslag
    {
        private Stuk mStuk;
        private bool mReeksBegonnen;

        /// <summary>
        /// pStuk gets the actions. pReeksBegonnen is false for the first capture and true on the
        /// board copies that continue a series; only then does a piece with no capture left end a
        /// series.
        /// </summary>
        public Meerslag(Stuk pStuk, bool pReeksBegonnen)
        {
            mStuk = pStuk;
            mReeksBegonnen = pReeksBegonnen;
        }

        /// <summary>
        /// pBord.mSlagStuk is the capturing piece as it stands on pBord; pSlag holds the captures
        /// of the series so far, three entries each.
        /// </summary>
        public void LoopSlagStuk(Bord pBord, Slag pSlag)
        {
            bool lSlagGevonden = false;
            Stuk lSlaand = pBord.mSlagStuk;
            Coordinaat lVan = new Coordinaat(lSlaand.mX, lSlaand.mY);
            for (int ri = 0; ri < 6; ri++)
            {
                Coordinaat lGeslagen = pBord.BepaalAangrenzendeCoordinaat(lVan, ri);
                if (!pBord.StukAndereKleurHier(lGeslagen.mX, lGeslagen.mY, lSlaand))
                {
                    continue;
                }
                Stuk lGeslagenStuk = (Stuk)pBord.mVeld[lGeslagen.mX, lGeslagen.mY];
                if (!pBord.IsSlaanbaar(lGeslagenStuk, ri, lVan))
                {
                    continue;
                }
                Coordinaat lLanding = pBord.BepaalAangrenzendeCoordinaat(lGeslagen, ri);
                if (!pBord.LeegVeldHier(lLanding.mX, lLanding.mY))
                {
                    continue;
                }
                if (pBord.IsPromotie(lLanding.mX, lLanding.mY, lSlaand.mKleur))
                {
                    // Checked after the capture, so the taken piece (now a tombstone) cannot
                    // forbid it; a landing where promotion is not allowed is no capture, as a Zet
                    // onto such a square is no move.
                    Bord lBordNa = BordNaSlag(pBord, lGeslagen, lLanding, ri, 0);
                    if (lBordNa.IsPromotieToegestaan(lLanding.mX, lLanding.mY, lSlaand.mKleur))
                    {
                        lSlagGevonden = true;
                        VoegSlagToe(pSlag, lSlaand, lGeslagen, new Zuil(lSlaand.mKleur, 1, lLanding.mX, lLanding.mY));
                        MaakActie(pSlag, ActieType.PromotieSlag);
                        VerwijderLaatsteSlag(pSlag);
                    }
                }
                else
                {
                    // The piece turns one step either way as it lands, each its own series.
                    lSlagGevonden = true;
                    for (int lDraai = 1; lDraai >= -1; lDraai -= 2)
                    {
                        Bord lBordNa = BordNaSlag(pBord, lGeslagen, lLanding, ri, lDraai);
                        VoegSlagToe(pSlag, lSlaand, lGeslagen, lBordNa.mSlagStuk);
                        Meerslag lMeerslag = new Meerslag(mStuk, true);
                        lMeerslag.LoopSlagStuk(lBordNa, pSlag);
                        VerwijderLaatsteSlag(pSlag);
                    }
                }
            }
            if (!lSlagGevonden && mReeksBegonnen)
            {
                MaakActie(pSlag, ActieType.Slag);
            }
        }

        /// <summary>
        /// A copy of the board after the jump: the taken piece is a tombstone and mSlagStuk stands
        /// on the landing square, turned by pDraai.
        /// </summary>
        private Bord BordNaSlag(Bord pBord, Coordinaat pGeslagen, Coordinaat pLanding, int pRichting, int pDraai)
        {
            Bord lBordNa = new Bord(pBord, Bordconstr_Met_Members_1.dummy);
            lBordNa.mRichting = pRichting;
            Stuk lSlagStuk = lBordNa.mSlagStuk;
            lBordNa.mVeld[lSlagStuk.mX, lSlagStuk.mY] = null;
            lBordNa.MaakZerk(pGeslagen.mX, pGeslagen.mY);
            lSlagStuk.Draai(pDraai);
            lBordNa.ZetNeer(lSlagStuk, pLanding.mX, pLanding.mY);
            return lBordNa;
        }

        private void VoegSlagToe(Slag pSlag, Stuk pSlaand, Coordinaat pGeslagen, StukZuil pLanding)
        {
            pSlag.AddArrayMogelijkeSlagen(pSlaand.CopyZonderArrayActies());
            pSlag.AddArrayMogelijkeSlagen(new Zerk(pGeslagen.mX, pGeslagen.mY));
            pSlag.AddArrayMogelijkeSlagen(pLanding.CopyZonderArrayActies());
        }

        private void VerwijderLaatsteSlag(Slag pSlag)
        {
            for (int i = 0; i < 3; i++)
            {
                pSlag.RemoveArrayMogelijkeSlagenAt(pSlag.mArrayMogelijkeSlagen.Count - 1);
            }
        }

        /// <summary>
        /// Every action gets its own copies of the entries, so cutting one short during a series
        /// leaves the others whole.
        /// </summary>
        private void MaakActie(Slag pSlag, ActieType pActieType)
        {
            Actie lActie = new Actie();
            lActie.mActieType = pActieType;
            foreach (Basis lBasis in pSlag.mArrayMogelijkeSlagen)
            {
                lActie.AddArrayActies(lBasis.Copy());
            }
            mStuk.AddArrayActies(lActie);
        }
    }
}
