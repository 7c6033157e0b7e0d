/*
 * Keeps a game board as a grid of pieces (Stuk), stacks (Zuil) and Zerk markers, and generates the
 * legal actions for the side to move. Columns are offset by parity, so each cell has six
 * neighbours. For each own Stuk, ActiesMogelijkOpBord appends moves, blocks and captures to that
 * piece's own action list. For each own Zuil it rebuilds the capture list, and if any Zuil can
 * capture, the Stuk lists are cleared. Board size and square colours are static and shared by
 * every Bord, so the sizing constructor must run before copies are made. Boards can also be loaded
 * from the game database or edited cell by cell.
 */
using System;
using System.Collections;
using System.Data;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
namespace Garlenor
{
	public class Bord
	{
		public double mHoogstePunten = 0;
		public Actie mBesteActie;
		/// <summary>
		/// Created lazily by AddArrayBesteActies, so it stays null until the first entry is added.
		/// </summary>
		public ArrayList mArrayBesteActies;
		public string mKeyPadBesteActie;

		/// <summary>
		/// Scratch result written by VulActieVoorDezeZuil and read right after it by
		/// DezeZuilKanSlaan and ErIsEenZuilDieKanSlaan; each call overwrites it.
		/// </summary>
		bool mDezeZuilKanSlaan;
		public bool mInitPunten;

		/// <summary>
		/// Reset to 0 by SlagenMogelijkPerStuk and copied by the Bordconstr_Met_Members_1
		/// constructor, together with mSlagStuk.
		/// </summary>
		public int mRichting;
		public Stuk mSlagStuk;
		/// <summary>
		/// Static, so Init on any board changes the bounds used by every board, including existing
		/// copies.
		/// </summary>
		public static byte mXMax;
		public static byte mYMax;

		public Basis[,] mVeld; // dubbelcale array met plaats op het bord van de stukken en Zuilen
		/// <summary>
		/// Static and allocated only by the sizing constructor; copy constructors share it rather
		/// than copying it.
		/// </summary>
		public static VeldKleur[,] mVeldKleur; // dubbelcale array met kleur van elk vak op het bord

		public string mLevelActieSleutel = null;
		public Actie mActie = null;

		public int mBordNummer = 0;
		public string mBordString = null;
		public string mActieTypeString = null;
		public string mActieString = null;
		/// <summary>
		/// Creates the list on first use, so callers never need to check it for null before adding.
		/// </summary>
		public void AddArrayBesteActies(object obj)
		{
			if (mArrayBesteActies == null)
			{
				mArrayBesteActies = new ArrayList();
			}
			mArrayBesteActies.Add(obj);
		}

		/// <summary>
		/// Allocates an empty grid at the current static size and copies only the side to move; the
		/// chained constructors below fill the cells.
		/// </summary>
		public Bord(Bord copyFrom)
		{
			mVeld = new Basis[mXMax, mYMax];
			mKleurAanZet = copyFrom.mKleurAanZet;
		}
		/// <summary>
		/// The dummy argument only selects this overload. Each cell is copied through
		/// CopyBasisZonderArray, so the new board's objects carry no action lists.
		/// </summary>
		public Bord(Bord copyFrom, Bordconstr_AlleenStukken dummy) : this(copyFrom) // Bordconstr_AlleenStukken
		{
			for (int x = 0; x < mXMax; x++)
			{
				for (int y = 0; y < mYMax; y++)
				{
					mVeld[x, y] = copyFrom.CopyBasisZonderArray(x, y);
				}
			}
		}
		/// <summary>
		/// Besides the pieces, counts the copy in Algemeen.mBordTellerMeerSlag and carries over the
		/// capture piece and direction set by SlagenMogelijkPerStuk.
		/// </summary>
		public Bord(Bord copyFrom, Bordconstr_Met_Members_1 dummy) : this(copyFrom, Bordconstr_AlleenStukken.dummy) // Bordconstr_Met_Members_1
		{
			Algemeen.mBordTellerMeerSlag++;
			mSlagStuk = StukCopy(copyFrom.mSlagStuk);
			mRichting = copyFrom.mRichting;
		}
		/// <summary>
		/// Same piece-only copy, plus the board number.
		/// </summary>
		public Bord(Bord copyFrom, Bordconstr_BordNummer dummy) : this(copyFrom, Bordconstr_AlleenStukken.dummy) // Bordconstr_BordNummer
		{
			mBordNummer = copyFrom.mBordNummer;
		}

		public Bord(Bord copyFrom, int pBordLevel) : this(copyFrom, Bordconstr_AlleenStukken.dummy)
		{
		}
		/// <summary>
		/// Empty cells stay null; otherwise the cell object's own CopyZonderArrayActies supplies
		/// the copy. No bounds check, so coordinates must be inside the grid.
		/// </summary>
		public Basis CopyBasisZonderArray(int pX, int pY)
		{
			if (mVeld[pX, pY] == null)
				return null;
			else
			{
				Basis pBasisCopyFrom = mVeld[pX, pY].CopyZonderArrayActies();
				return pBasisCopyFrom;
			}
		}

		/// <summary>
		/// Builds a new Stuk from colour, stand and position only; a null input gives null.
		/// </summary>
		public Stuk StukCopy(Stuk pStuk)
		{
			if (pStuk != null)
			{
				Stuk pStukCopy = new Stuk(pStuk.mKleur, pStuk.mStand, pStuk.mX, pStuk.mY);

				return pStukCopy;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Clears every cell and colours each column bottom-up, starting Donker at y = 0 and
		/// flipping after each cell. The exception is odd columns at row y1 = yMax/2 - 1, where no
		/// flip happens, so rows y1 and y1+1 share a colour. The top cell of each even column gets
		/// Geen, matching BinnenBord. Example with yMax 4, y1 1: column 0 is Donker, other, Donker,
		/// Geen; column 1 is Donker, other, other, Donker. Always returns an empty string.
		/// </summary>
		public string MaakBordVeldenMetKleuren(byte pXMax, byte pYMax)
		{
			byte y1 = (byte)((pYMax / 2) - 1);
			VeldKleur veldKleur;
			for (int x = 0; x < pXMax; x++)
			{
				veldKleur = VeldKleur.Donker;
				for (byte y = 0; y < pYMax; y++)
				{
					mVeld[x, y] = null;
					if (y == (pYMax - 1) && Algemeen.IsEven(x))
					{
						mVeldKleur[x, y] = VeldKleur.Geen; //boven links en boven rechts geen vakjes
					}
					else
					{
						mVeldKleur[x, y] = veldKleur; 
					}
					if (x % 2 != 1 || y != y1) // bij rijnr mWidth/2 is de paar met dezelfde kleur
					{
						veldKleur = Algemeen.AndereVeldKleur(veldKleur);
					}
				}
			}
			return "";
		}
		/// <summary>
		/// These cell tests index mVeld directly without a bounds check, so x and y must lie inside
		/// the grid; empty cells give false.
		/// </summary>
		public bool ZerkHier(int x, int y)
		{
			bool zerkHier = false;
			Basis b = mVeld[x, y];
			if (b is Zerk)
			{
					zerkHier = true;
			}
			return zerkHier;
		}


		public bool StukHier(int x, int y)
		{
			bool stukHier = false;
			Basis b = mVeld[x, y];
			if (b is Stuk)
			{
				stukHier = true;
			}
			return stukHier;
		}
		/// <summary>
		/// True for a Stuk or a Zuil of either colour; Zerk and empty cells give false.
		/// </summary>
		public bool StukZuilHier(int x, int y)
		{
			bool StukZuilHier = false;

			Basis b = mVeld[x, y];
			if (b is Stuk)
			{
				StukZuilHier = true;
			}
			if (b is Zuil)
			{
				StukZuilHier = true;
			}
			return StukZuilHier;
		}
		public bool ZuilHier(int x, int y)
		{
			bool zuilHier = false;
			Basis b = mVeld[x, y];
			if (b is Zuil)
			{
				return true;
			}
			return zuilHier;
		}
		/// <summary>
		/// True only for a Zuil of the given colour; a Stuk of that colour gives false.
		/// </summary>
		public bool ZuilKleurAanSlag(int pX, int pY, Kleur pKleurAanSlag)
		{
			bool zuilKleurAanSlag = false;
			Basis b = mVeld[pX, pY];
			if (b is Zuil)
			{
				Zuil zuil = (Zuil)b;
				if (zuil.mKleur == pKleurAanSlag)
				{
					return true;
				}
			}
			return zuilKleurAanSlag;
		}
		#region Zetten
		/// <summary>
		/// Overwrites whatever is in the cell and updates the object's own coordinates so both stay
		/// in agreement.
		/// </summary>
		public void ZetNeer(Basis pBasisStuk, int pX, int pY)
		{
			mVeld[pX,pY] = pBasisStuk;
			pBasisStuk.mX = pX;
			pBasisStuk.mY = pY;
		}
		/// <summary>
		/// Uses the coordinates already stored on the object, so they must be set beforehand.
		/// </summary>
		public void ZetNeer(Basis pBasisStuk)
		{
			mVeld[pBasisStuk.mX,pBasisStuk.mY] = pBasisStuk;
		}

		/// <summary>
		/// Does nothing when the source is empty; the target cell is overwritten without checking
		/// what was there.
		/// </summary>
		public void Verplaats(int pXVan, int pYVan, int pXNaar, int pYNaar)
		{
			Basis pBasisStuk = mVeld[pXVan, pYVan];
			if (pBasisStuk == null)
				return;
			mVeld[pXVan, pYVan] = null;
			mVeld[pXNaar, pYNaar] = pBasisStuk;
			pBasisStuk.mX = pXNaar;
			pBasisStuk.mY = pYNaar;
		}
		/// <summary>
		/// The source cell must hold a Stuk or be empty. The stand is replaced together with the
		/// position.
		/// </summary>
		public void VerplaatsStuk(int pXVan, int pYVan, int pXNaar, int pYNaar, int pStand)
		{
			Stuk pBasisStuk = (Stuk)mVeld[pXVan, pYVan];
			if (pBasisStuk == null)
				return;
			mVeld[pXVan, pYVan] = null;
			mVeld[pXNaar, pYNaar] = pBasisStuk;
			pBasisStuk.mX = pXNaar;
			pBasisStuk.mY = pYNaar;
			pBasisStuk.mStand = pStand;
		}

		/// <summary>
		/// For every Zerk on the board, adds one action to pStuk: the piece, a new height-1 Zuil of
		/// its colour on the promotion square, and a Zerk at that Zerk's position. With two Zerks,
		/// pStuk gets two promotion actions. With none, it gets a single action of piece plus Zuil.
		/// Returns the same pStuk it was given.
		/// </summary>
		public Stuk PromotieSlagNaZetOfBlok(Stuk pStuk, int pXPromotie, int pYPromotie, ActieType pActieType)
		{
			Actie pActie = null;
			Zuil pZuil;
			Zerk pZerk;
			bool pZerkInBord = false;
			for (int pX = 0; pX < mXMax; pX++)
			{
				for (int pY = 0; pY < mYMax; pY++)
				{
					if (mVeld[pX, pY] is Zerk)
					{
						pZerkInBord = true;
						pActie = new Actie();
						pActie.mActieType = pActieType;
						pActie.AddArrayActies(pStuk);
						pZuil = new Zuil(pStuk.mKleur, 1, pXPromotie, pYPromotie);
						pActie.AddArrayActies(pZuil);
						pZerk = new Zerk(pX, pY);
						pActie.AddArrayActies(pZerk);
						pStuk.AddArrayActies(pActie);
					}
				}
			}
			if (!pZerkInBord)
			{
				pActie = new Actie();
				pActie.mActieType = pActieType;
				pActie.AddArrayActies(pStuk);
				pZuil = new Zuil(pStuk.mKleur, 1, pXPromotie, pYPromotie);
				pActie.AddArrayActies(pZuil);
				pStuk.AddArrayActies(pActie);
			}
			return pStuk;
		}
		/// <summary>
		/// Stops scanning at the first Zerk found.
		/// </summary>
		public bool IsErEenZerk()
		{
			bool isErEenZerk = false;
			for (int x = 0; x < mXMax; x++)
			{
				for (int y = 0; y < mYMax; y++)
				{
					if (mVeld[x, y] is Zerk)
					{
						isErEenZerk = true;
						return isErEenZerk;
					}
				}
			}
			return isErEenZerk;
		}
		#endregion Zetten

		#region Acties iets met 2 bords: a en b

		/// <summary>
		/// The pBord argument is replaced by this, so the board acted on is always the receiver.
		/// Own Stuks get moves, blocks and captures appended to their lists. Own Zuils have their
		/// list reset before capture search. Cells of other kinds fall through to ZuilKleurAanSlag,
		/// which returns false for them.
		/// </summary>
		public void ActiesMogelijkOpBord(Bord pBord, Kleur pKleurAanZet)
		{
			bool pHeftZuilSlagmogelijk = false;
			Stuk pStuk;
			Zuil pZuil;
			pBord = this;
			for (int x = 0; x < mXMax; x++)
			{
				for (int y = 0; y < mYMax; y++)
				{
					if (StukHier(x, y))
					{
						if (StukZuilKleurAanZet(x, y, pKleurAanZet))
						{
							pStuk = (Stuk)mVeld[x, y];
							ZettenMogelijkPerStuk(pStuk);
							BlokMogelijkPerStuk(pStuk);
							SlagenMogelijkPerStuk(pStuk);
						}
					}
					else
					{
						if (ZuilKleurAanSlag(x, y, pKleurAanZet))
						{
							pZuil = (Zuil)mVeld[x, y];
							pZuil.mArrayActies = null;
							// Any zuil that can capture sets this flag.
							pHeftZuilSlagmogelijk |= ZuilVullenMetSlagActies(pZuil);
						}
					}
				}
			}
			// Captures by a Zuil take priority: once any own Zuil can capture, every own Stuk
			// loses its generated actions.
			if (pHeftZuilSlagmogelijk)
			{
				OpschonenActiesWegensZuilSlag(pKleurAanZet);
			}
		}
		/// <summary>
		/// Regenerates actions for mKleurAanZet first, so the answer reflects the current grid.
		/// Returns false as soon as one own Stuk or Zuil has a non-null action list. Returns true
		/// when pieces exist but none of the mover's can act. Returns false on a board with no Stuk
		/// or Zuil at all.
		/// </summary>
		public bool IsHetEindeSpel()
		{
			StukZuil pStukZuil;
			bool StuklatenGaan = true;
			bool IsErEenZuil = false;
			ActiesMogelijkOpBord(this, mKleurAanZet);
			for (int x = 0; x < mXMax; x++)
			{
				for (int y = 0; y < mYMax; y++)
				{
					if (StukZuilHier(x, y))
					{
						IsErEenZuil = true;
						if (StukZuilKleurAanZet(x, y, mKleurAanZet))
						{
							pStukZuil = (StukZuil)mVeld[x, y];
							if (pStukZuil.mArrayActies != null)
							{
								return false;
							}
						}
					}
				}
			}
			if (!IsErEenZuil)
			{
				StuklatenGaan = false;
			}
			return StuklatenGaan;
		}
		/// <summary>
		/// Resets both static totals, then counts 1 per Stuk and 2 × height + 2 per Zuil. A Zuil of
		/// height 3 adds 8. Zerk cells add nothing.
		/// </summary>
		public void PuntenPerKleurTelling()
		{
			PuntenPerKleurOfSpeler.Wit = 0;
			PuntenPerKleurOfSpeler.Zwart = 0;
			Stuk pStuk;
			Zuil pZuil;
			for (int x = 0; x < mXMax; x++)
			{
				for (int y = 0; y < mYMax; y++)
				{
					if (StukZuilHier(x, y))
					{
						if (StukHier(x, y))
						{
							pStuk = (Stuk)mVeld[x, y];
							if (pStuk.mKleur == Kleur.Wit)
							{
								PuntenPerKleurOfSpeler.Wit += 1;
							}
							else
							{
								PuntenPerKleurOfSpeler.Zwart += 1;
							}
						}
						else
						{
							pZuil = (Zuil)mVeld[x, y];
							if (pZuil.mKleur == Kleur.Wit)
							{
								PuntenPerKleurOfSpeler.Wit = PuntenPerKleurOfSpeler.Wit + pZuil.mAantalGestapeld * 2 + 2;
							}
							else
							{
								PuntenPerKleurOfSpeler.Zwart = PuntenPerKleurOfSpeler.Zwart + pZuil.mAantalGestapeld * 2 + 2;
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Delegates to VulActieVoorDezeZuil, which also rebuilds that Zuil's action list as a side
		/// effect.
		/// </summary>
		public bool DezeZuilKanSlaan(int pX, int pY, Kleur pKleurAanZet)
		{
			bool DezeZuilKanSlaan = false;

			VulActieVoorDezeZuil(pX, pY, pKleurAanZet);
			DezeZuilKanSlaan = mDezeZuilKanSlaan;

			return DezeZuilKanSlaan;
		}
		/// <summary>
		/// Cells holding a Zuil of the other colour yield false inside VulActieVoorDezeZuil. Every
		/// own Zuil inspected up to the first capturer gets its action list rebuilt.
		/// </summary>
		public bool ErIsEenZuilDieKanSlaan(Kleur pKleurAanZet)
		{
			for (int x = 0; x < Bord.mXMax; x++)
			{
				for (int y = 0; y < Bord.mYMax; y++)
				{
					if (mVeld[x, y] is Zuil)
					{
						VulActieVoorDezeZuil(x, y, pKleurAanZet);
						if (mDezeZuilKanSlaan) // staat in ZuilVullenMetSlagActies apart gelabeld
						{
							return true;
						}
					}
				}
			}
			return false;
		}
		/// <summary>
		/// Clears the flag first, so a non-Zuil or a Zuil of the wrong colour leaves it false and
		/// returns null.
		/// </summary>
		public Zuil VulActieVoorDezeZuil(int pX, int pY, Kleur pKleurAanZet)
		{
			mDezeZuilKanSlaan = false;
			Zuil zuil = null;
			if (ZuilKleurAanSlag(pX, pY, pKleurAanZet))
			{
				zuil = (Zuil)mVeld[pX, pY];
				zuil.mArrayActies = null;
				mDezeZuilKanSlaan = ZuilVullenMetSlagActies(zuil);
			}
			return zuil;
		}
		
		/// <summary>
		/// Generates actions on a fresh copy of the Stuk, so the piece on the board keeps its own
		/// list. Returns null when the cell holds no own Stuk, including when it holds a Zuil.
		/// SlagenMogelijkPerStuk still sets mSlagStuk on this board.
		/// </summary>
		public Stuk ActiesMogelijkVoorDitStukOfZuil(Bord pBord, int pX, int pY, Kleur pKleurAanZet)
		{
			Stuk pStuk = null;
			pBord = this;
			if (StukHier(pX,pY))
			{
				if (StukZuilKleurAanZet(pX, pY, pKleurAanZet))
				{
					Stuk pStukBasis = (Stuk)mVeld[pX, pY];
					pStuk = new Stuk(pStukBasis.mKleur, pStukBasis.mStand, pStukBasis.mX, pStukBasis.mY);
					ZettenMogelijkPerStuk(pStuk);
					BlokMogelijkPerStuk(pStuk);
					SlagenMogelijkPerStuk(pStuk);
				}
			}
			return pStuk;
		}
		/// <summary>
		/// Clears the action list of every own Stuk, leaving Zuil lists intact.
		/// </summary>
		public void OpschonenActiesWegensZuilSlag(Kleur pKleurAanZet)
		{
			Stuk pStuk;
			for (int x = 0; x < mXMax; x++)
			{
				for (int y = 0; y < mYMax; y++)
				{
					if (StukHier(x, y))
					{
						if (StukZuilKleurAanZet(x, y, pKleurAanZet))
						{
							pStuk = (Stuk)mVeld[x, y];
							pStuk.mArrayActies = null;
						}
					}
				}
			}
		}
		/// <summary>
		/// Collects one ZuilSlag action that starts with the Zuil, then adds an opponent Stuk for
		/// every enemy piece within reach. Columns within height of the Zuil's x are searched,
		/// clipped to the board. The action is attached only when at least one target is found, and
		/// the flag is returned.
		/// </summary>
		public bool ZuilVullenMetSlagActies(Zuil pZuil) // Slag is ActieType 
		{
			bool zuilSlagmogelijk = false;
			Actie actie = new Actie();
			actie.mActieType = ActieType.ZuilSlag;
			actie.AddArrayActies(pZuil);
			int zuilx = pZuil.mX;
			int zuily = pZuil.mY;
			int zuilstapels = pZuil.mAantalGestapeld;
			int xmin = 0;
			int ymin = 0;
			int xmax = 0;
			int ymax = 0;
			xmin = zuilx - zuilstapels;
			xmax = zuilx + zuilstapels;
			if (xmin < 0)
			{
				xmin = 0;
			}
			if (xmax > mXMax - 1)
			{
				xmax = mXMax - 1;
			}
			// Bottom-row Zuil: integer division truncates toward zero. Example: Zuil at (2,0) with
			// height 2 scans x 0..4, rows 0..1 for x = 0 and 1, rows 0..2 for x = 2, and rows 0..1
			// for x = 3 and 4.
			if (zuily == 0)
			{
				ymin = zuily;
				for(int x = xmin; x <= xmax; x++)
				{
					var r = (x - zuilx + 1) / 2;
					var rext = (x - zuilx + 1) % 2;
					var stantotaan = zuilstapels - Math.Abs(r);
					if (x < zuilx)
					{
						ymax = stantotaan - 1;
					}
					else
					{
						ymax = stantotaan;
					}
					for(int y = ymin; y <= ymax; y++)
					{
						if(StukAndereKleurHier(x,y,pZuil.mKleur))
						{
							Stuk pStukAneer = new Stuk(KleurSpelerWieAanZet.AndereKleur(pZuil.mKleur), x, y);
							actie.AddArrayActies(pStukAneer);
							zuilSlagmogelijk = true;
						}
					}
				}
			}
			else
			{
				// Other rows: the scan runs from mYMax-1-reach up to the Zuil's row, one row lower
				// when x + row is odd. Example: mYMax 4, Zuil at (1,3) height 1 scans row 2 at x =
				// 0 and 2, rows 2..3 at x = 1. ymin can go negative; StukAndereKleurHier skips
				// off-board rows.
				for(int x = xmin; x <= xmax; x++)
				{
					var r = (x - zuilx ) / 2;
					var rext = (x - zuilx) % 2;
					var stantotaan = zuilstapels - Math.Abs(r);
					ymin = mYMax - 1 - stantotaan;
					ymax = zuily;
					if ((x + ymax)%2 == 1)
					{
						ymax--;
					}
					for(int y = ymin; y <= ymax; y++)
					{
						if(StukAndereKleurHier(x,y,pZuil.mKleur))
						{
							Stuk pStukAneer = new Stuk(KleurSpelerWieAanZet.AndereKleur(pZuil.mKleur), x, y);
							actie.AddArrayActies(pStukAneer);
							zuilSlagmogelijk = true;
						}
					}
				}
			}
			if (zuilSlagmogelijk)
			{
				pZuil.AddArrayActies(actie);
			}
			return zuilSlagmogelijk;
		}

		#region Acties ZuilSlagMogelijkPerStuk, BlokMogelijkPerStuk, ZettenMogelijkPerStuk in Az
		/* ---------
		 * 
		 * 		Blok legen: BlokMogelijkPerStuk
		 * 
			----------*/
		public string BlokMogelijkPerStuk(Stuk stuk)
		{
			// Checks the neighbour in the direction opposite the piece's stand, (stand + 3) mod 6.
			// Stand 4 looks in direction 1.
			Actie actie;
			int hulpstand = stuk.mStand + 3;
			if (hulpstand > 5)
			{
				hulpstand = hulpstand - 6;
			}
			Coordinaat aangevallenCoordinaat = new Coordinaat(stuk.mX, stuk.mY);
			aangevallenCoordinaat = BepaalAangrenzendeCoordinaat(aangevallenCoordinaat, hulpstand);
			// Only an opponent Stuk there can be blocked; anything else returns null.
			if (!StukAndereKleurHier(aangevallenCoordinaat.mX, aangevallenCoordinaat.mY, stuk))
			{
				return null;
			}
			Stuk tegenstuk = (Stuk)mVeld[aangevallenCoordinaat.mX, aangevallenCoordinaat.mY];
			int pStand = Algemeen.BlokStand(stuk.mStand);
			// An opponent already facing the same way, or facing Algemeen.BlokStand of this
			// piece's stand, cannot be blocked.
			if ((tegenstuk.mStand == stuk.mStand) || (tegenstuk.mStand == pStand))
			{
				return null;
			}
			// Requires more opposing than own-colour neighbours facing the opponent. On a
			// promotion square for the blocker's colour, only promotion actions are made, and only
			// when allowed.
			if (SaldoOmliggendeBloks(tegenstuk) > 0)
			{
				Kleur pSlagKleur = KleurSpelerWieAanZet.AndereKleur(tegenstuk.mKleur);
				if (IsPromotie(tegenstuk.mX, tegenstuk.mY, pSlagKleur))
				{
					if (IsPromotieToegestaan(tegenstuk.mX, tegenstuk.mY, stuk.mKleur))
					{
						PromotieSlagNaZetOfBlok(stuk, tegenstuk.mX, tegenstuk.mY, ActieType.PromotieBlok);
					}
				}
				else
				{
					// The blocked piece is recoloured to the blocker's colour and offered twice,
					// rotated by Draai(1) and by Draai(-1), giving two separate Blok actions.
					Stuk stukAneer1 = new Stuk(KleurSpelerWieAanZet.AndereKleur(tegenstuk.mKleur), tegenstuk.mStand,
												 tegenstuk.mX, tegenstuk.mY); //ook omdraaien dit stuk
					stukAneer1.Draai (1);									 


					actie = new Actie();
					actie.mActieType = ActieType.Blok;
					actie.AddArrayActies(stuk);
					actie.AddArrayActies(stukAneer1);

					stuk.AddArrayActies(actie);

					Stuk stukAneer2 = new Stuk(KleurSpelerWieAanZet.AndereKleur(tegenstuk.mKleur), tegenstuk.mStand,
												 tegenstuk.mX, tegenstuk.mY); //ook omdraaien dit stuk
					stukAneer2.Draai(-1);
					actie = new Actie();
					actie.mActieType = ActieType.Blok;
					actie.AddArrayActies(stuk);
					actie.AddArrayActies(stukAneer2);

					stuk.AddArrayActies(actie);
				}
			}
			return "";
		}
		/// <summary>
		/// True when the piece's stand equals the given direction index.
		/// </summary>
		public bool IsBlok(int richting, Stuk stuk)
		{
			if (stuk.mStand == richting)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Looks at all six neighbours. A same-colour neighbour whose stand equals its direction
		/// index subtracts 1; an opposite-colour one adds 1. Off-board and non-Stuk neighbours are
		/// ignored by the colour helpers. Two opposing facers and one own facer give +1.
		/// </summary>
		public int SaldoOmliggendeBloks(Stuk stuk)
		{
			int saldo = 0;
			Stuk omliggendStuk;
			Coordinaat reftegenstuk = new Coordinaat(stuk.mX, stuk.mY);
			Coordinaat tegenstuk;
			for (int ri = 0; ri < 6; ri++)
			{
				tegenstuk = BepaalAangrenzendeCoordinaat(reftegenstuk, ri);
				if (StukZelfdeKleurHier(tegenstuk.mX, tegenstuk.mY, stuk))
				{
					omliggendStuk = (Stuk)mVeld[tegenstuk.mX, tegenstuk.mY];
					if (IsBlok(ri, omliggendStuk))
					{
						saldo--;
					}
				}
				if (StukAndereKleurHier(tegenstuk.mX, tegenstuk.mY, stuk))
				{
					omliggendStuk = (Stuk)mVeld[tegenstuk.mX, tegenstuk.mY];
					if (IsBlok(ri, omliggendStuk))
					{
						saldo++;
					}
				}
			}
			return saldo;
		}
		/// <summary>
		/// Stops at the first opposite-colour neighbour whose stand equals its direction index.
		/// </summary>
		public bool HeeftVeldBlok(Stuk pStuk)
		{
			bool heeftVeldBlok = false;
			Stuk omliggendStuk;
			Coordinaat reftegenstuk = new Coordinaat(pStuk.mX, pStuk.mY);
			Coordinaat tegenstuk;
			int ri = 0;
			while (ri < 6 && !heeftVeldBlok)
			{
				tegenstuk = BepaalAangrenzendeCoordinaat(reftegenstuk, ri);
				if (StukAndereKleurHier(tegenstuk.mX, tegenstuk.mY, pStuk))
				{
					omliggendStuk = (Stuk)mVeld[tegenstuk.mX, tegenstuk.mY];
					if (IsBlok(ri, omliggendStuk))
					{
						heeftVeldBlok = true;
					}
				}
				ri++;
			}
			return heeftVeldBlok;
		}
		/// <summary>
		/// The cell must hold a Stuk; no type or null check is made here.
		/// </summary>
		public Kleur StukKleurHier(int pX, int pY)
		{
			Stuk pStuk = (Stuk)mVeld[pX, pY];
			return pStuk.mKleur;
		}
		/// <summary>
		/// The cell must hold a Stuk or a Zuil, read through their common StukZuil type.
		/// </summary>
		public Kleur StukZuilKleurHier(int pX, int pY)
		{
			StukZuil pStukZuil = (StukZuil)mVeld[pX, pY];
			return pStukZuil.mKleur;
		}
		public bool StukZuilKleurAanZet(int x, int y, Kleur pKleurAanZet)
		{
			if (StukZuilKleurHier(x, y) == pKleurAanZet)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// StukBinnenBord is checked first, so off-board, empty, Zuil and Zerk cells return false
		/// before the cast in StukKleurHier.
		/// </summary>
		public bool StukZelfdeKleurHier(int x, int y, Stuk pStuk)
		{
			if (StukBinnenBord(x, y))
			{
				if (StukKleurHier(x, y) == pStuk.mKleur)
				{
					return true;
				}
			}
			return false;
		}
		public bool StukAndereKleurHier(int x, int y, Stuk stuk)
		{
			if (StukBinnenBord(x, y))
			{
				if (StukKleurHier(x, y) != stuk.mKleur)
				{
					return true;
				}
			}
			return false;
		}
		public bool StukAndereKleurHier(int x, int y, Kleur pKleur)
		{
			if (StukBinnenBord(x, y))
			{
				if (StukKleurHier(x, y) != pKleur)
				{
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// True only for an on-board cell that holds a Stuk.
		/// </summary>
		public bool StukBinnenBord(int x, int y)
		{
			if (!BinnenBord(x, y))
			{
				return false;
			}
			if (!StukHier(x, y))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// A Zerk counts as occupied; off-board cells return false rather than true.
		/// </summary>
		public bool LeegVeldHier(int x, int y)
		{
			if (!BinnenBord(x, y))
			{
				return false;
			}
			Basis b = mVeld[x, y];
			if (b == null)
			{
				return true;
			}
			return false;
		}
		/* ---------
		 * 
		 * 		wbn Bepaal aangrenzende coordinaat
		 * 		hierbij met evenz-oneven x regel
		 * 
			----------*/
		public Coordinaat BepaalAangrenzendeCoordinaat(Coordinaat pCoordinaat, int pRichting)
		{
			// Directions are 0 up, 1 up-right, 2 down-right, 3 down, 4 down-left, 5 up-left; (d +
			// 3) mod 6 is the opposite direction. Even columns reach a row higher on the upper
			// diagonals, and odd columns a row lower on the lower ones. From (2,1), direction 1
			// gives (3,2), and direction 4 from (3,2) returns to (2,1). Results may be off board,
			// and other direction values return the same coordinate.
			Coordinaat aangrenzendCoordinaat;
			int aangrenzendX = pCoordinaat.mX;
			int aangrenzendY = pCoordinaat.mY;
			switch (pRichting)
			{
				case 0: // boven
					aangrenzendY++;
					break;
				case 1: // Rechtsboven: evenx +y +x
					if (aangrenzendX % 2 == 0)
					{
						aangrenzendY++;
					}
					aangrenzendX++;
					break;
				case 2: // Rechtsonder B van stuk A + y - x
					if (aangrenzendX % 2 == 1)
					{
						aangrenzendY--;
					}
					aangrenzendX++;
					break;
				case 3: // Onder 
					aangrenzendY--;
					break;
				case 4: //Linksonder  
					if (aangrenzendX % 2 == 1)
					{
						aangrenzendY--;
					}
					aangrenzendX--;
					break;
				case 5:		//Linksboven x- y + even x
					if (aangrenzendX % 2 == 0)
					{
						aangrenzendY++;
					}
					aangrenzendX--;
					break;
			}
			aangrenzendCoordinaat = new Coordinaat(aangrenzendX, aangrenzendY);
			return aangrenzendCoordinaat;
		}

		/******
		 * 
		 * 		ZettenMogelijkPerStuk
		 * 
		 */	
		public void ZettenMogelijkPerStuk(Stuk stuk)
		{
			// For each of the six directions: if a plain move is allowed, a promotion square gives
			// promotion actions only when allowed. Otherwise two Zet actions are added, each being
			// the piece at its origin plus the piece at the target with Draai(1) or Draai(-1)
			// applied. If no move is allowed, an own Zuil at the target gives a ZuilVerhoging
			// action instead.
			for (int ri = 0; ri < 6; ri++)
			{
				Coordinaat aangrenzendCoordinaat = new Coordinaat(stuk.mX, stuk.mY);
				aangrenzendCoordinaat = BepaalAangrenzendeCoordinaat(aangrenzendCoordinaat, ri);
				Stuk stukAneer = new Stuk(stuk.mKleur, stuk.mStand, aangrenzendCoordinaat.mX, aangrenzendCoordinaat.mY);
				if (ZetToegestaan(stuk, stukAneer, ri))
				{
					if (IsPromotie(aangrenzendCoordinaat.mX, aangrenzendCoordinaat.mY, stuk.mKleur))
					{
						if (IsPromotieToegestaan(aangrenzendCoordinaat.mX, aangrenzendCoordinaat.mY, stuk.mKleur))
						{
							PromotieSlagNaZetOfBlok(stuk, aangrenzendCoordinaat.mX, aangrenzendCoordinaat.mY, ActieType.PromotieZet);
						}
					}
					else
					{
						//Nu moet er maar op 1 plaats een stukje staan. Het nieuwe stuk is of cel A of cel B, 
						//de andere plaats wordt bezet door een nieuw mStand-stuk namelijk 
						//het te verplaatsen stuk met mStand stuk
						Actie actie;
						actie = new Actie();
						actie.mActieType = ActieType.Zet;
						Stuk stuk1 = new Stuk(stuk.mKleur, stuk.mStand, stuk.mX, stuk.mY);
						actie.AddArrayActies(stuk1);
						stukAneer.Draai(1);
						actie.AddArrayActies(stukAneer);
						stuk.AddArrayActies(actie);

						actie = new Actie();
						actie.mActieType = ActieType.Zet;
						Stuk stuk2 = new Stuk(stuk.mKleur, stuk.mStand, stuk.mX, stuk.mY);
						actie.AddArrayActies(stuk2);
						Stuk stuk3 = new Stuk(stuk.mKleur, stuk.mStand, aangrenzendCoordinaat.mX, aangrenzendCoordinaat.mY);
						stuk3.Draai(-1);
						actie.AddArrayActies(stuk3);
						stuk.AddArrayActies(actie);
					}
				}
				else
				{
					if (ZuilVerhogingMogelijk(stuk, stukAneer, ri))
					{
						Actie actie = new Actie();
						actie.mActieType = ActieType.ZuilVerhoging;
						Stuk stukVan = new Stuk(stuk.mKleur, stuk.mStand, stuk.mX, stuk.mY);
						actie.AddArrayActies(stukVan);
						Zuil zuilNaar = (Zuil)mVeld[stukAneer.mX, stukAneer.mY];
						// The action records the target Zuil with its height already raised by
						// one; the Zuil on the board itself is left unchanged.
						Zuil zuilVan = new Zuil(zuilNaar.mKleur, zuilNaar.mAantalGestapeld + 1, zuilNaar.mX, zuilNaar.mY);
						actie.AddArrayActies(zuilVan);
						stuk.AddArrayActies(actie);
					}
				}
			}
		}
		/// <summary>
		/// True only for an on-board target holding a Zuil of the moving piece's colour.
		/// </summary>
		public bool ZuilVerhogingMogelijk(Stuk stukVan, Stuk stukNaar, int pRichting)
		{
			bool zv = false;
			int vanX = stukVan.mX;
			int vanY = stukVan.mY;
			int naarX = stukNaar.mX;
			int naarY = stukNaar.mY;
			if (BinnenBord(naarX, naarY))
			{
				if (mVeld[naarX, naarY] != null)
				{
					Basis pBasis = mVeld[naarX, naarY];
					if (pBasis is Zuil)
					{
						Zuil zuilNaar = (Zuil)mVeld[naarX, naarY];
						if (zuilNaar.mKleur == stukVan.mKleur)
						{
							return true;
						}
					}
				}
			}
			return zv;
		}
		/// <summary>
		/// The target must be on the board and empty; a Zerk blocks it. Moving onto the same square
		/// colour is allowed in any direction. Changing colour is allowed for white only in
		/// directions 0, 1 and 5, and for black only in directions 2, 3 and 4.
		/// </summary>
		public bool ZetToegestaan(Stuk stukVan, Stuk stukNaar, int pRichting)
		{
			bool zv = false;
			int vanX = stukVan.mX;
			int vanY = stukVan.mY;
			int naarX = stukNaar.mX;
			int naarY = stukNaar.mY;
			if (BinnenBord(naarX, naarY))
			{
				if (mVeld[naarX, naarY] == null)
				{
					if (mVeldKleur[naarX, naarY] == mVeldKleur[vanX, vanY])
					{
						zv = true;
					}
					else
					{
						if (stukVan.mKleur == Kleur.Wit)
						{
							if(pRichting == 0 || pRichting == 1 || pRichting == 5)
							{
								zv = true;
							}
						}
						else
						{
							if(pRichting == 2 || pRichting == 3 || pRichting == 4)
							{
								zv = true;
							}
						}
					}
				}
			}
			return zv;
		}
		/// <summary>
		/// Excludes the top cell of every even column, the cells coloured Geen. With mYMax 4, (0,3)
		/// is outside and (1,3) is inside.
		/// </summary>
		public bool BinnenBord(int x, int y)
		{
			bool isBinnenBord = false;
			if ((x >= 0) && (y >= 0) && (x < mXMax) && (y < mYMax))
			{
				int xExt = x % 2;
				if (y != mYMax - 1 || xExt != 0)
				{
					isBinnenBord = true;
				}
			}
			return isBinnenBord;
		}
		#endregion Izq
		#region PromotieTest
		/// <summary>
		/// Refused when any opposite-colour neighbour has a stand equal to its direction index ri,
		/// or equal to Algemeen.PuntStand(ri).
		/// </summary>
		public bool IsPromotieToegestaan(int pX, int pY, Kleur pKleur)
		{
			bool pToegestaan = true;
			Stuk pStuk;
			Coordinaat reftegenstuk = new Coordinaat(pX, pY);
			Coordinaat tegenstuk;
			for (int ri = 0; ri < 6; ri++)
			{
				tegenstuk = BepaalAangrenzendeCoordinaat(reftegenstuk, ri);
				if (StukAndereKleurHier(tegenstuk.mX, tegenstuk.mY, pKleur))
				{
					pStuk = (Stuk)mVeld[tegenstuk.mX, tegenstuk.mY];
					if (pStuk.mStand == ri)
					{
						return false;
					}
					if (pStuk.mStand == Algemeen.PuntStand(ri))
					{
						return false;
					}
				}
			}
			return pToegestaan;
		}
		/// <summary>
		/// Promotion squares are odd columns of the top row for white and odd columns of row 0 for
		/// black.
		/// </summary>
		public bool IsPromotie(int pX, int pY, Kleur pKleur)
		{
			bool isPromotie = false;
			if (pKleur == Kleur.Wit)
			{
				isPromotie = IsPromotieWit(pX, pY);
			}
			else
			{
				isPromotie = IsPromotieZwart(pX, pY);
			}
			return isPromotie;
		}
		public bool IsPromotie(Stuk pStuk)
		{
			int pX = pStuk.mX;
			int pY = pStuk.mY;
			bool isPromotie = false;
			if (pStuk.mKleur == Kleur.Wit)
			{
				isPromotie = IsPromotieWit(pX, pY);
			}
			else
			{
				isPromotie = IsPromotieZwart(pX, pY);
			}
			return isPromotie;
		}
		public bool IsPromotieWit(int pX, int pY)
		{
			bool isPromotie = false;
			if (pY == mYMax - 1)
			{
				if (!Algemeen.IsEven(pX))
				{
					isPromotie = true;
				}
			}
			return isPromotie;
		}
		public bool IsPromotieZwart(int pX, int pY)
		{
			bool isZwartPromotie = false;

			if (pY == 0)
			{
				if (!Algemeen.IsEven(pX))
				{
					return true;
				}
			}
			return isZwartPromotie;
		}
		#endregion PromotieTest
		#region Slag
		/// <summary>
		/// Stores a copy of the piece and resets the direction on this board, then hands the search
		/// to Meerslag.LoopSlagStuk with a fresh Slag. Always returns null.
		/// </summary>
		public Slag SlagenMogelijkPerStuk(Stuk pStuk)
		{
			mSlagStuk = StukCopy(pStuk);
			mRichting = 0;
			Meerslag pMeerslagNw = new Meerslag(pStuk, false);
			Slag pSlagNw = new Slag();
			pMeerslagNw.LoopSlagStuk(this, pSlagNw);

			return null;
		}

		/// <summary>
		/// The attacked cell must hold a Stuk. Returns false when BlokStand of the attacker's stand
		/// equals the direction, when the attacked piece faces the direction, or when it faces the
		/// opposite way while the attacker does not face the direction.
		/// </summary>
		public bool IsSlaanbaar(Stuk stuk, int richting, Coordinaat aangevallenCoordinaat)
		{
			bool isslaanbaar = true;
			int aangevallenX = aangevallenCoordinaat.mX;
			int aangevallenY = aangevallenCoordinaat.mY;
			int coordstandStuk = Algemeen.BlokStand(stuk.mStand);
			if (coordstandStuk == richting)
			{
				return false;
			}
			Stuk slaand = (Stuk)mVeld[aangevallenX, aangevallenY];
			if (slaand.mStand == richting)
			{
				return false;
			}
			if (slaand.mStand == Algemeen.TegenovergesteldeStand(richting) &&
					!(stuk.mStand == richting))
			{
				return false;
			}
			return isslaanbaar;
		}
		/// <summary>
		/// Side to move; the copy constructors carry it over.
		/// </summary>
		public Kleur mKleurAanZet { get; set; }
		#endregion Slag

		#region Bordoorme: Init-MaakBordVeldenMet, GetStukkenUitMVeld, GetZerkenUitMVeldT, MaxBordNummer,
		//Initiele constructor: 
		public Bord(int pXMax, int pYMax)
		{
			// Init must set the static sizes first, because the colour map is allocated from them.
			Init(pXMax, pYMax);
			mVeldKleur = new VeldKleur[mXMax, mYMax];
			MaakBordVeldenMetKleuren(mXMax, mYMax);
		}

		/// <summary>
		/// Sizes are stored as bytes and shared by all boards; the grid of this board is replaced
		/// and emptied.
		/// </summary>
		public void Init(int nKol, int nRij)
		{
			mXMax = (byte)nKol;
			mYMax = (byte)nRij;
			mVeld = new Basis[mXMax, mYMax];
			Clear();
		}
		public void Clear()
		{
			for (int x = 0; x < mXMax; x++)
				for (int y = 0; y < mYMax; y++)
					mVeld[x, y] = null;
		}

		/// <summary>
		/// Reads column 4 of the first row of the latest board record, so the table must contain at
		/// least one row.
		/// </summary>
		public int MaxBordNummerUitSpelDatabase()
		{
			DbaseVulDataTable pTable = new DbaseVulDataTable();
			DataTable pDataTable = pTable.LaatsteBord();
			return Int32.Parse(pDataTable.Rows[0].ItemArray[4].ToString());

		}
		/// <summary>
		/// Column 1 holds the board string, columns 2 and 3 the action types and actions, and
		/// column 4 the board number. Action parsing is skipped when either action string is empty.
		/// </summary>
		public void BordUitSpelDatabase()
		{
			DbaseVulDataTable pTable = new DbaseVulDataTable();
			DataTable pDataTable = pTable.LaatsteBord();
			mBordString = pDataTable.Rows[0].ItemArray[1].ToString();
			Spel.ReadBordUitString(this, mBordString);
			mActieTypeString = pDataTable.Rows[0].ItemArray[2].ToString();
			mActieString = pDataTable.Rows[0].ItemArray[3].ToString();
			mBordNummer = Int32.Parse(pDataTable.Rows[0].ItemArray[4].ToString());
			if (mActieTypeString == "" || mActieString == "")
			{
			}
			else
			{
				Spel.ReadActieArrayUitActieString(this, mActieTypeString, mActieString);
			}
		}
		/// <summary>
		/// Same parsing as BordUitSpelDatabase, but for the record with the given number.
		/// </summary>
		public void BordOpNummerUitSpelDatabase(int pBordNummer)
		{
			DbaseVulDataTable pTable = new DbaseVulDataTable();
			DataTable pDataTable = pTable.BordOpNummer(pBordNummer);
			mBordString = pDataTable.Rows[0].ItemArray[1].ToString();
			Spel.ReadBordUitString(this, mBordString);
			mActieTypeString = pDataTable.Rows[0].ItemArray[2].ToString();
			mActieString = pDataTable.Rows[0].ItemArray[3].ToString();
			mBordNummer = Int32.Parse(pDataTable.Rows[0].ItemArray[4].ToString());
			if (mActieTypeString == "" || mActieString == "")
			{
			}
			else
			{
				Spel.ReadActieArrayUitActieString(this, mActieTypeString, mActieString);
			}
		}
		/// <summary>
		/// Re-inits with the current static sizes and sets white to move. It then places four
		/// pieces made with true on row 0 at x 0, 1, 3 and 4, and four made with false at (0,2),
		/// (1,3), (3,3) and (4,2), each with stand 3.
		/// </summary>
		public bool BeginBord5x4()
		{
			Init(mXMax, mYMax);
			mKleurAanZet = Kleur.Wit;
			Stuk stuk = new Stuk(0, 0, true);
			mVeld[0,0] = stuk;
			stuk = new Stuk(1, 0, true);
			mVeld[1,0] = stuk;
			stuk = new Stuk(3, 0, true);
			mVeld[3,0] = stuk;
			stuk = new Stuk(4, 0, true);
			mVeld[4,0] = stuk;
			stuk = new Stuk(0, 2, false);
			stuk.mStand = 3;
			mVeld[0,2] = stuk;
			stuk = new Stuk(1, 3, false);
			stuk.mStand = 3;
			mVeld[1,3] = stuk;
			stuk = new Stuk(3, 3, false);
			stuk.mStand = 3;
			mVeld[3,3] = stuk;
			stuk = new Stuk(4, 2, false);
			stuk.mStand = 3;
			mVeld[4,2] = stuk;
			return true;
		}

		/// <summary>
		/// Every occupied cell, including Zerk cells, gets an ActieOGLGeen bound to pBordogl.
		/// </summary>
		public void InitGeenActie(BordOgl pBordogl)
		{
			for (int x = 0; x < mXMax; x++)
			{
				for (int y = 0; y < mYMax; y++)
				{
					if (mVeld[x, y] != null)
					{
						Basis pBasis = mVeld[x, y];
						pBasis.mActieOgl = new ActieOGLGeen(pBasis, pBordogl);
					}
				}
			}
		}
		/// <summary>
		/// Objects are listed column by column, bottom to top.
		/// </summary>
		public ArrayList GetStukkenUitMVeld()
		{
			ArrayList pArrayListStukken = new ArrayList();
			for (int x = 0; x < mXMax; x++)
			{
				for (int y = 0; y < mYMax; y++)
					if (mVeld[x, y] is Stuk)
						pArrayListStukken.Add(mVeld[x, y]);
			}
			return pArrayListStukken;
		}

		public ArrayList GetZuilenUitMVeld()
		{
			ArrayList pArrayListStukken = new ArrayList();
			for (int x = 0; x < mXMax; x++)
			{
				for (int y = 0; y < mYMax; y++)
					if (mVeld[x, y] is Zuil)
						pArrayListStukken.Add(mVeld[x, y]);
			}
			return pArrayListStukken;
		}


		/// <summary>
		/// Only a Stuk can be turned; empty, Zuil and Zerk cells return false.
		/// </summary>
		public bool DraaiStrijder (int i, int j, bool turnRight)
		{
			if (mVeld[i, j] == null)
				return false;
			else if (mVeld[i, j] is Stuk)
			{
				Stuk s = (Stuk)mVeld[i, j];
				s.Draai(turnRight);
				return true;
			}
			else return false;
		}

		/// <summary>
		/// The stand is set only when pstand is below 6, but the colour is flipped in every Stuk
		/// case; pstand 6 therefore flips colour while keeping the stand.
		/// </summary>
		public bool KantelenStrijder (int i, int j, int pstand)
		{
			if (mVeld[i, j] == null)
				return false;
			else if (mVeld[i, j] is Stuk)
			{
				Stuk s = (Stuk)mVeld[i, j];
				if (pstand < 6)
					s.mStand = pstand;
				//do kantelen
				if (s.mKleur == Kleur.Wit)
					s.mKleur = Kleur.Zwart;
				else
					s.mKleur = Kleur.Wit;
				return true;
			}
			else return false;
		}

		public bool DraaiStrijder (int i, int j, int pstand)
		{
			if (mVeld[i, j] == null)
				return false;
			else if (mVeld[i, j] is Stuk)
			{
				Stuk s = (Stuk)mVeld[i, j];
				s.mStand = pstand;
				return true;
			}
			else return false;
		}

		public bool VakIsVrij (int i, int j)
		{
			return mVeld[i, j] == null;
		}

		/// <summary>
		/// Overwrites the cell. Pieces in the upper half get stand 3, where j + 1 &gt; mYMax/2:
		/// with mYMax 4, j 2 gets stand 3 and j 1 does not.
		/// </summary>
		public Stuk NieuwStuk (int i, int j, bool witBoven)
		{
			Stuk s = new Stuk(i, j, witBoven);
			mVeld[i, j] = s;
			if (j+1 > mYMax/2)
				s.mStand = 3;
			return s;
		}

		/// <summary>
		/// A Stuk is replaced by a Zuil built from it, while an existing Zuil gains one level;
		/// empty and Zerk cells return false.
		/// </summary>
		public bool ZuilVerhogen (int i, int j)
		{
			if (VakIsVrij(i, j))
				return false;
			else if (mVeld[i, j] is Stuk)
			{
				Stuk s = (Stuk)mVeld[i, j];
				Zuil z = new Zuil(s);
				mVeld[i, j] = z;
				return true;
			}
			else if (mVeld[i, j] is Zuil)
			{
				((Zuil)mVeld[i, j]).mAantalGestapeld++;
				return true;
			}
			else return false;
		}

		public ArrayList GetZerkenUitMVeld()
		{
			ArrayList pArrayListZerken = new ArrayList();
			for (int x = 0; x < mXMax; x++)
			{
				for (int y = 0; y < mYMax; y++)
					if (mVeld[x, y] is Zerk)
						pArrayListZerken.Add(mVeld[x, y]);
			}
			return pArrayListZerken;
		}
		/// <summary>
		/// Only a Stuk changes colour; other cells return false.
		/// </summary>
		public bool WisselKleur(int i, int j)
		{
			if (VakIsVrij(i, j))
				return false;
			else if (mVeld[i, j] is Stuk)
			{
				Stuk s = (Stuk)mVeld[i, j];
				s.mKleur = KleurSpelerWieAanZet.AndereKleur(s.mKleur);
				return true;
			}
			else return false;
		}
		/// <summary>
		/// Overwrites any object in the cell with a new Zerk.
		/// </summary>
		public void MaakZerk(int i, int j)
		{
			mVeld[i, j] = new Zerk(i, j);
		}

		/// <summary>
		/// A Zuil above height 1 loses one level. At height 1 it becomes a Stuk of its colour with
		/// the Zuil's mStandZuil as stand. A Stuk or Zerk is removed outright.
		/// </summary>
		public bool Verwijder (int i, int j)
		{
			if (VakIsVrij(i, j))
				return false;
			else if (mVeld[i, j] is Stuk)
			{
				mVeld[i, j] = null;
				return true;
			}
			else if (mVeld[i, j] is Zuil)
			{
				Zuil z = (Zuil)mVeld[i, j];
				if (z.mAantalGestapeld > 1)
					z.mAantalGestapeld--;
				else
				{
					Stuk s = new Stuk(z.mKleur, z.mX, z.mY);
					s.mStand = z.mStandZuil;
					mVeld[i, j] = s;
				}
				return true;
			}
			else if (mVeld[i, j] is Zerk)
			{
				mVeld[i, j] = null;
				return true;
			}
			else return false;
		}
		#endregion

		/// <summary>
		/// No bounds check; coordinates must lie inside the grid.
		/// </summary>
		public Basis Get (int x, int y)
		{
			Basis b = mVeld[x, y];
			return b;
		}
	}

	#endregion Bordoorme
}
