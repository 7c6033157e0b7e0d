/*
 * Draws a hexagonal game board in OpenGL and holds the board position being shown. The board
 * floor, cells, pieces, Zerk objects, stacked Zuil columns and action balls are drawn in immediate
 * mode. Each is drawn under a GL selection name that encodes its cell, and the Get…Id and …ToXy
 * helpers turn a picked name back into coordinates. Editing commands read the selection held in
 * mHoofdModus, decode it and change mBord, and most then call InitGeenActie to rebuild the action
 * state. Rotation angles and z_Ani are shared through fields, so MaakAlleStukken resets them
 * before drawing each object.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Graphics;
using OpenTK.Graphics.OpenGL;
using Tools;
using Tools.OGL;

namespace Garlenor {
    public class BordOgl
    {
	public static MainformGarlenor mMainForm;

	/// <summary>
	/// Board being drawn and edited; AniZetStop and the database readers replace it with a new
	/// instance.
	/// </summary>
	public Bord          mBord;
	/// <summary>
	/// Snapshot of mBord taken after a start position or database read; its mBordNummer is the base
	/// for reading the previous or next stored board.
	/// </summary>
	public Bord          mBordOld;

	public HoofdModus    mHoofdModus;

	public Bord          mLeerBord;

	public Spel          mSpel;

	public bool          mBackupEnable;

	/// <summary>
	/// Column and row counts, copied in InitAfmetingen from the static Bord.mXMax and Bord.mYMax.
	/// </summary>
	public int           mNX;
	public int           mNY;
	/// <summary>
	/// Translation that MoveTo_ last applied, so that the next call can undo it.
	/// </summary>
	private double       mPosWx;
	private double       mPosWy;
	public  double       mCelRadius;
	/// <summary>
	/// Centre spacing of neighbouring hexagon columns (mDx) and of cells within a column (mDy);
	/// both are set in InitAfmetingen.
	/// </summary>
	private double       mDx;
	private double       mDy;
	public double        mStukL;
	private double       mStukB;
	public double        mStukH;
	public bool          mAniRunning;
	/// <summary>
	/// Step counter of the animation; AniReady reports true when it equals mAniMax.
	/// </summary>
	public int           mAniStap;
	private int          mAniMax;
	/// <summary>
	/// Current and last primitive action numbers; AniCheckLast ends the animation once the current
	/// number reaches the maximum.
	/// </summary>
	public int           mAniPrimActieNr;
	public int           mAniPrimActieMax;
	/// <summary>
	/// Vertical offset added to every piece and action ball; MaakAlleStukken sets it to zero before
	/// each object's GetXy.
	/// </summary>
	private                  double z_Ani;

	public Stuk          mTeTekenenStuk;

	public bool          mDrawLinesAlso = true;
	public bool          mDrawFacesAlso = true;
	/// <summary>
	/// Lift of the cell outlines above the cell faces, so that the lines are not hidden by the
	/// faces in the same plane.
	/// </summary>
	private const double offsZ          = 0.005;

	private int          iSt = 4, jSt = 2;
	/// <summary>
	/// Rotation angles in degrees, filled per object by GetXy in MaakAlleStukken and read
	/// afterwards by MaakStukOgl and MaakActieBal.
	/// </summary>
	private double alfa = 0, beta = 0, gamma = 0;

	public bool          mGroeneZerkOmkleuren = false;
	public bool          mZwartSpeeltVoor = false;

	private Tools.OGL.DrawableShape mBalTip;
	private Tools.OGL.DrawableShape mBalTest;
	private Tools.OGL.DrawableShape mBalActie;

	public OpenTK.Vector3 testNvect;
	
	/// <summary>
	/// Texture names that must be set before drawing; binding 0 turns texturing off again after
	/// each face.
	/// </summary>
	public static int TEX_Stuk_wit;
	public static int TEX_Stuk_zwart;
	public static int TEX_Stuk_groen;
	public static int TEX_Vak_licht;
	public static int TEX_Vak_donker;
	public static int TEX_BordRand;
	public static int TEX_Logo;

	public double          mTeTekenenXx = 0, mTeTekenenYy = 0;

	/// <summary>
	/// Result of mSpel.ActueelIsLaatste taken in AniZetStart; AniZetStop reads it to decide whether
	/// to take the next board.
	/// </summary>
	public bool            mAniLastBord_gedaan = false;

	/// <summary>
	/// Blend factors for the logo; with DstColor and Zero the logo colour is multiplied with the
	/// colour already drawn beneath it.
	/// </summary>
	public OpenTK.Graphics.OpenGL.BlendingFactorSrc blendFacLogo = OpenTK.Graphics.OpenGL.BlendingFactorSrc.DstColor;
	public OpenTK.Graphics.OpenGL.BlendingFactorDest blendFacBord = OpenTK.Graphics.OpenGL.BlendingFactorDest.Zero;

	/// <summary>
	/// Set to false after the logo drawing throws once, after which MaakLogo draws nothing.
	/// </summary>
	private bool           BlendingOK = true;

	public BordOgl(OpenTK.Graphics.OpenGL.GL ogl, int nx, int ny, double celR)
	{
		mCelRadius = celR;

		// InitAfmetingen must run before the balls are created, because their radii depend on
		// mStukH.
		mBord = new Bord(nx, ny);
		InitAfmetingen();

  		mAniMax = 10;
		mAniStap = 0;
		mAniRunning = false;
		Algemeen.mAniFinished = true;

		mBalTip = CreateBal((float) (1.15 * mStukH / 2));
		mBalTest = CreateBal((float) mCelRadius * 2);
		mBalActie = CreateBal((float) (1.15 * mStukH) / 3);
		testNvect = new OpenTK.Vector3();

		mBackupEnable = true;

		mSpel = new Spel();
	}

	public void InitAfmetingen()
	{
		// The counts come from the static Bord limits, not from the arguments given to the
		// constructor.
		mNX = Bord.mXMax;
		mNY = Bord.mYMax;

		mPosWx = 0;
		mPosWy = 0;

		mDx = mCelRadius*1.5;		// 3/2 * lengte zijde
		// For a hexagon of circumradius r, mDy = 2·r·cos 30° = r·√3; with r = 1 that gives mDx =
		// 1.5 and mDy ≈ 1.732.
		mDy = 2 * mCelRadius * Math.Cos(Math.PI/6);

		mStukL = mCelRadius * 1.30;
		mStukB = mCelRadius * 0.87;
		mStukH = mCelRadius * 0.70;
	}

	public void AniCheckLast(int pActualAniNr)
	{
		// Any number at or above mAniPrimActieMax marks the animation finished, both globally and
		// for this board.
		if (pActualAniNr >= mAniPrimActieMax) {
			Algemeen.mAniFinished = true;
			mAniRunning = false;
		}
	}

	public double GetMaxSize()
	{
		// Width is 1.5·r per column plus half a radius of margin. With r = 1, mNX = 5 and mNY = 4,
		// sizex = 8 and sizey ≈ 7.43, so 8 is returned.
		double sizex = (mCelRadius * mNX * 1.5) + (0.5*mCelRadius);
		double sizey = (mDy * mNY)              + (0.5*mCelRadius);
		return Math.Max(sizex, sizey);
	}

	public void GetXyFromActieBalId(int pId, out int x, out int y, out int stand)
	{
		// Inverse of GetActieBalId. For id 10323: pPaar = 323, stand = 3, opx = 32, x = 2 and y =
		// 1. Decoding is only exact while x+1 and y+1 are single digits and stand is 0 to 9.
		int pPaar = pId - 10000;
		stand = pPaar % 10;
		int opx = pPaar / 10;
		x = (opx / 10) - 1;
		y = (opx % 10) - 1;
	}

	public void GetXyFromId(int id, out int x, out int y)
	{
		// Names at or below 99 are cells or the board floor, not pieces, and yield (-1, -1). Above
		// that, 100 is subtracted and the tens and units digits give x+1 and y+1, so 132 gives (2,
		// 1).
		if (id > 99) {
			int dummyId = id - 100;
			x = (dummyId / 10) - 1;
			y = (dummyId % 10) - 1;

			// Besides returning the coordinates, this records them in static fields of Basis.
			Basis.mXactieStukZuil = x;
			Basis.mYactieStukZuil = y;
		} else {
			x = -1;
			y = -1;
		}
	}

	public void NameTipIdToCoordinaat(int id, out int x, out int y)
	{
		// Tip names are drawn in MaakStukOgl as piece name + 1000. Subtracting 1100 removes that
		// offset and the 100 that GetXyFromId also subtracts, so 1132 gives (2, 1).
		if (id > 999) {
			int dummyId = id - 1100;
			x = (dummyId / 10) - 1;
			y = (dummyId % 10) - 1;
		} else {
			x = -1;
			y = -1;
		}
	}

	public void VeldIdToXy(int id, out int x, out int y)
	{
		// Accepts only cell names made by GetVeldId. The lower bound leaves out the board floor
		// names 3 and 4, and the upper bound leaves out piece names. For example, 32 gives (2, 1).
		if (id > 4 && id < 99) {
			int dummyId = id;
			x = (dummyId / 10) - 1;
			y = (dummyId % 10) - 1;
		} else {
			x = -1;
			y = -1;
		}
	}

	public bool DoChangeColor()
	{
		// The selection is cleared before the colour swap, so the piece is no longer selected
		// whatever WisselKleur returns.
		if (mHoofdModus.mSelectedStukId > 0) {
			int x, y;
			GetXyFromId(mHoofdModus.mSelectedStukId, out x, out y);
			if (x < 0 || y < 0)
				return false;

			mHoofdModus.mSelectedStukId = 0;
			return mBord.WisselKleur(x, y);
		}
		return false;
	}

	public bool DoDeletePieceOrDecrement()
	{
		if (mHoofdModus.mSelectedStukId > 0) {
			int x, y;
			GetXyFromId(mHoofdModus.mSelectedStukId, out x, out y);
			if (x < 0 || y < 0)
				return false;

			mHoofdModus.mSelectedStukId = 0;
			// InitGeenActie runs after removal so that action objects pointing at the removed
			// piece are rebuilt.
			bool res = mBord.Verwijder(x, y);
			mBord.InitGeenActie(this);
			return res;
		}
		return false;
	}

	public bool DoTurnLeftRight(bool turnRight)
	{
		// Unlike the other commands, the selection is kept, so the same piece can be turned
		// several times in a row.
		if (mHoofdModus.mSelectedStukId > 0) {
			int x, y;
			GetXyFromId(mHoofdModus.mSelectedStukId, out x, out y);
			if (x < 0 || y < 0)
				return false;

			return mBord.DraaiStrijder(x, y, turnRight);
		} else
			return false;
	}

	public void DoNewZerk()
	{
		// A selected cell and a selected piece are each handled. An invalid decode returns before
		// InitGeenActie runs.
		if (mHoofdModus.mSelectedVeldId > 0) {
			int x, y;
			VeldIdToXy(mHoofdModus.mSelectedVeldId, out x, out y);
			if (x < 0 || y < 0)
				return;

			mBord.MaakZerk(x, y);
		}

		if (mHoofdModus.mSelectedStukId > 0) {
			int x, y;
			GetXyFromId(mHoofdModus.mSelectedStukId, out x, out y);
			if (x < 0 || y < 0)
				return;

			mBord.MaakZerk(x, y);
		}

		mBord.InitGeenActie(this);
	}

	public void DoZerkToStuk()
	{
		if (mHoofdModus.mSelectedStukId > 0) {
			int x, y;
			GetXyFromId(mHoofdModus.mSelectedStukId, out x, out y);
			if (x < 0 || y < 0)
				return;

			mBord.NieuwStuk(x, y, true);	// kleur wordt nog gecorrigeerd

			mBord.InitGeenActie(this);
		}
	}

	public Bord GetBordCopy(int pLevel)
	{
		// The copy is made with the given level; the board in use is not changed.
		Bord board = new Bord(mBord, pLevel);
		return board;
	}

	public void AniZetStart()
	{
		mAniPrimActieNr = 0;
		// The flag is cleared first and set again when there is nothing to animate: either no
		// action at all, or an action whose list is empty, in which case the player is also told
		// that no actions are possible.
		Algemeen.mAniFinished = false;
		mBord.InitGeenActie(this);

		if (mBord.mActie == null) {
			Algemeen.mAniFinished = true;
		}
		else {
			if (mBord.mActie.mArrayActies == null) {
				Algemeen.mAniFinished = true;
				MessageBox.Show(mMainForm, "Er zijn geen acties mogelijk");
			}
			else {
				mBord.mActie.ConvertToOgl(this);
			}
		}

		// Remembered so that AniZetStop does not step past the last position of the game.
		mAniLastBord_gedaan = mSpel.ActueelIsLaatste();
	}

	public bool AniZetStop()
	{
		bool      nextExists = true;
		// GetNext reports through nextExists whether a further board followed.
		Bord      board = mSpel.GetNext(ref nextExists);

		// When a next board exists, it is taken only if the animation did not start on the last
		// position; when none exists, the returned board is always taken.
		if (nextExists) {
			if (!mAniLastBord_gedaan) {
				mBord = board;
			}
		} else {
			mBord = board;
		}

		mBord.InitGeenActie(this);

		// The global move counter grows on every stop, whether or not the board was replaced.
		Algemeen.mAantalZettenGedaan++;
			
		return nextExists;
	}

	/// <summary>
	/// Net change in the number of Zerk cells: a board with 3 against a previous board with 1 gives
	/// +2. Both boards are scanned over the static Bord.mXMax by Bord.mYMax grid.
	/// </summary>
	public static int ZerkSaldo(Bord pHuidigBord, Bord pVorigBord)
	{
		int saldo = 0;

		for (int i = 0; i < Bord.mXMax; i++) {
			for (int j = 0; j < Bord.mYMax; j++) {
				if (pHuidigBord.mVeld[i, j] is Zerk) saldo++;
				if (pVorigBord.mVeld[i, j] is Zerk) saldo--;
			}
		}
		return saldo;
	}

	/// <summary>
	/// Compares only occupancy. Cells holding a Zerk on either board are skipped, and any other
	/// cell that is empty on one board but filled on the other makes the result false. Kind, colour
	/// or direction of the occupants are not compared.
	/// </summary>
	public static bool StellingGelijkExZerken(Bord pHuidigBord, Bord pVorigBord)
	{
		bool res = true;

		for (int i = 0; i < Bord.mXMax; i++) {
			for (int j = 0; j < Bord.mYMax; j++) {
				if (pHuidigBord.mVeld[i, j] is Zerk || pVorigBord.mVeld[i, j] is Zerk) {
				}
				else {
					if (pHuidigBord.mVeld[i, j] == null) {
						if (pVorigBord.mVeld[i, j] != null)
							res = false;
					}
					if (pVorigBord.mVeld[i, j] == null) {
						if (pHuidigBord.mVeld[i, j] != null)
							res = false;
					}
				}
			}
		}
		return res;
	}

	public bool DoNewStuk(bool whiteUp)
	{
		// A selected cell takes priority over a selected piece.
		if (mHoofdModus.mSelectedVeldId > 0) {
			//nieuw stuk ofwel nieuwe zuil
			int x, y;
			VeldIdToXy(mHoofdModus.mSelectedVeldId, out x, out y);
			if (x < 0 || y < 0)
				return false;

			Stuk s = mBord.NieuwStuk(x, y, whiteUp);
			// The new piece gets an ActieOGLGeen object at once, so it can be drawn before the
			// next InitGeenActie.
			s.mActieOgl = new ActieOGLGeen(s, this);
			return true;
		}
		else if (mHoofdModus.mSelectedStukId > 0) {
			//er moet een nieuwe stuk op een zuil worden geplaatst
			int x, y;
			GetXyFromId(mHoofdModus.mSelectedStukId, out x, out y);
			if (x < 0 || y < 0)
				return false;

			bool result = mBord.ZuilVerhogen(x, y);
			// The action object is only replaced when the column was actually raised; the cast
			// assumes the cell then holds a Zuil.
			if (result) {
				Zuil z = (Zuil) mBord.Get(x, y);
				z.mActieOgl = new ActieOGLGeen(z, this);
			}

			return result;
		}
		else
			return false;
	}

	private void AfterMakeBegin(bool res)
	{
		mBord.InitGeenActie(this);

		// On success the sizes are recomputed for the new board and mBordOld snapshots it, which
		// later previous and next reads rely on.
		if (!res) {
			MessageBox.Show("Fout bij aanmaken begin stelling");
		}
		else {
			InitAfmetingen();
			mBordOld = new Bord(mBord, Bordconstr_BordNummer.dummy);
		}
	}
	
	public bool BeginBord5x4()
	{
		bool res = mBord.BeginBord5x4();
		AfterMakeBegin(res);
		return res;
	}

	public void ReadBordUitDatabase()
	{
		mBord = new Bord((int) Bord.mXMax, (int) Bord.mYMax);
		mBord.BordUitSpelDatabase();
		mBordOld = new Bord(mBord, Bordconstr_BordNummer.dummy);
	}

	public void ReadVorigBordUitDatabase()
	{
		mBord = new Bord((int) Bord.mXMax, (int) Bord.mYMax);
		// Depends on mBordOld having been set by a start position or an earlier database read; it
		// is replaced by the newly read board.
		mBord.BordOpNummerUitSpelDatabase(mBordOld.mBordNummer - 1);
		mBordOld = new Bord(mBord, Bordconstr_BordNummer.dummy);
	}

	public void ReadVolgendBordUitDatabase()
	{
		mBord = new Bord((int) Bord.mXMax, (int) Bord.mYMax);
		mBord.BordOpNummerUitSpelDatabase(mBordOld.mBordNummer + 1);
		mBordOld = new Bord(mBord, Bordconstr_BordNummer.dummy);
	}

	public bool AniDoStap()
	{
		bool  animatie = false;
		if (animatie == false) 
			return false;

		int iSprong = 0;

		double xx = 0;
		double yy = 0;
		double x1 = 0, y1 = 0;
		double x2 = 0, y2 = 0;

		double p = (double) mAniStap / (double) (mAniMax);
		GetXy(iSt,   jSt,   ref x1, ref y1);
		GetXy(iSt+1, jSt+1, ref x2, ref y2);
		xx = x1 + (x2-x1)*p;
		yy = y1 + (y2-y1)*p;

		mAniStap++;
		if (mAniStap == mAniMax) {
			mAniStap = 0;
			MaakStukOgl(1000, xx, yy, 0, true, iSprong + 1, false, false);
			mAniRunning = false;
			return false;
		
		}
		MaakStukOgl(1000, xx, yy, 0, true, iSprong, false, false);
		return true;
	}

	public void MaakBord()
	{
		// The rows are drawn in two passes. With mNY = 4 and midden = 2, the first pass draws rows
		// 0 and 1 and the second rows 1 and 2 with overkant set. Even columns skip row midden-1 in
		// the second pass, so even columns end with mNY-1 cells (0 to 2) and odd columns with mNY
		// cells (0 to 3).
		int midden = mNY / 2;
		MaakBordBodem();

		GL.Normal3(0, 0, 1);

		bool swap = false;
		for (int i = 0; i < midden; i++)
		{
			// Light and dark cells alternate per row: row 0 gets 1 (dark texture), row 1 gets 0
			// (light).
			int clr = (i + 1) % 2;
			MaakRij(i, clr, swap, -1);
		}

		swap = true;
		for (int i = midden - 1; i < mNY-1; i++)
		{
			int clr = (i + 1) % 2;
			MaakRij(i, clr, swap, midden-1);
		}

		MaakAlleStukken();
	}

	public int GetActieBalId(int pX, int pY, int pStand)
	{
		// The packed value is base 10: tens place x+1, units y+1, then one more decimal digit for
		// the stand. Example (2, 1, 3) gives 10000 + 323 = 10323.
		int id = 10000 + ((10 * (pX + 1) + (pY + 1)) * 10 + pStand);
		return id;
	}

	public int GetVeldId(int ix, int iy)
	{
		// Equals 10·(ix+1) + (iy+1), so (2, 1) gives 32; VeldIdToXy reverses it.
		return ((10 * (ix + 1)) + 1 + iy);
	}

	public Basis GetBasis(object po)
	{
		// The given object only provides coordinates; the object on mBord at those coordinates is
		// returned. A wrong runtime type makes the cast throw.
		Basis p = (Basis) po;
		return mBord.Get(p.mX, p.mY);
	}

	public Stuk GetStuk(object po)
	{
		Stuk p = (Stuk) po;
		return (Stuk) mBord.Get(p.mX, p.mY);
	}

	public Zuil GetZuil(object po)
	{
		Zuil p = (Zuil) po;
		return (Zuil) mBord.Get(p.mX, p.mY);
	}

	public void MaakAlleStukken()
	{
		// Each object's GetXy may set position, z_Ani and the three angles through ref, and the
		// drawing methods read them from fields. That is why they are zeroed before every object.
		beta = 0;
		bool witUp;
		ArrayList algStukken = mBord.GetStukkenUitMVeld();
		for (int i = 0; i < algStukken.Count; i++) {
			mTeTekenenStuk = (Stuk) algStukken[i];
			alfa  = 0;
			beta  = 0;
			gamma = 0;
			z_Ani = 0;
			mTeTekenenStuk.GetXy(ref mTeTekenenXx, ref mTeTekenenYy, ref z_Ani, ref alfa, ref beta, ref gamma);
			witUp = (mTeTekenenStuk.mKleur == Kleur.Wit);

			int stukId = Algemeen.GetStukId(mTeTekenenStuk.mX, mTeTekenenStuk.mY);
			mHoofdModus.DraggingStukOfTip(stukId);
			MaakStukOgl(stukId, mTeTekenenXx, mTeTekenenYy, 0, witUp, mTeTekenenStuk.mStand, false, false);
			
		}
		ArrayList algZerken = mBord.GetZerkenUitMVeld();
		for (int i = 0; i < algZerken.Count; i++) {
			Zerk zerk = (Zerk) algZerken[i];
			alfa  = 0;
			beta  = 0;
			gamma = 0;
			z_Ani = 0;
			zerk.GetXy(ref mTeTekenenXx, ref mTeTekenenYy, ref z_Ani, ref alfa, ref beta, ref gamma);
			
			int stukId = Algemeen.GetStukId(zerk.mX, zerk.mY);
			// Zerk objects are drawn lying, white side up and with stand 0. They can only be
			// coloured green in the PromotieMetZerkSlag mode.
			if (HoofdModus.mModusType == ModusType.PromotieMetZerkSlag) {
				MaakStukOgl(stukId, mTeTekenenXx, mTeTekenenYy, 0, true, 0, true, mGroeneZerkOmkleuren);
			} else {
				MaakStukOgl(stukId, mTeTekenenXx, mTeTekenenYy, 0, true, 0, true, false);
			}
		}

		ArrayList algZuilen = mBord.GetZuilenUitMVeld();
		for (int i = 0; i < algZuilen.Count; i++) {
			Zuil zuil = (Zuil) algZuilen[i];
			alfa  = 0;
			beta  = 0;
			gamma = 0;
			z_Ani = 0;
			zuil.GetXy(ref mTeTekenenXx, ref mTeTekenenYy, ref z_Ani, ref alfa, ref beta, ref gamma);
			witUp = (zuil.mKleur == Kleur.Wit);

			int stukId = Algemeen.GetStukId(zuil.mX, zuil.mY);
			// A column with mAantalGestapeld = 2 is drawn as three pieces at heights 0, 1 and 2,
			// each lifted by another mStukH.
			for (int h = 0; h < zuil.mAantalGestapeld + 1; h++) {
				mHoofdModus.DraggingZuil(stukId);

				bool zuilZerkGroen = mBord.DezeZuilKanSlaan(zuil.mX, zuil.mY, mBord.mKleurAanZet);

				MaakStukOgl(stukId, mTeTekenenXx, mTeTekenenYy, h, witUp, zuil.mStandZuil, false, zuilZerkGroen);
			}
		}

		// Action balls are drawn last, so they are given their selection names after every piece.
		if (mHoofdModus.ModusArrayActiesGevuld()) {
			foreach (Actie ac in mHoofdModus.mModus.mArrayActies) {
				MaakActieBal(ac);
			}
		}
	}

	public bool AniReady()
	{
		return (mAniStap == mAniMax);
	}

	public void GetXy(int ii, int jj, ref double xx, ref double yy)
	{
		// Odd columns sit half a cell lower. With r = 1: (2, 1) gives xx = 4 and yy = 2·1.732 ≈
		// 3.46; (1, 0) gives xx = 2.5 and yy ≈ 0.87.
		xx = mCelRadius + mDx * ii;

		double shift;
		if (ii % 2 == 0)
			shift = mDy;
		else
			shift = mDy / 2;

		yy = shift + jj * mDy;
	}

	public void MaakRij(int nr, int clr, bool overkant, int rijNrOmEnOm)
	{
		double y1 = mDy;
		double r = mCelRadius;
		int i = 0;

		while (i < mNX) {
			double shift = 0;
			int kant = 0;
			// omklap
			if (i % 2 != 0) {
				shift = -mDy / 2;
				if (overkant)
					kant = 1;
			}
			// omklap
			if (overkant) {
				shift = -shift;
			}

			if (nr == rijNrOmEnOm && i%2 == 0) {
				// hele rij is er niet
			} else {
				// The colour is set before binding the texture so that it tints the cell texture.
				SetColor(TBordMateriaal.StukLicht);

				if (clr == 0)
					GL.BindTexture(TextureTarget.Texture2D, TEX_Vak_licht);
				else
					GL.BindTexture(TextureTarget.Texture2D, TEX_Vak_donker);

				int id = GetVeldId(i, nr + kant);
				// The cell name must be loaded before the cell is drawn for picking to report it.
				GL.LoadName(id);

				MaakVakOgl2(r + mDx*i, y1 + shift + (mDy*nr));
			}
			i++;
		}
		GL.BindTexture(TextureTarget.Texture2D, 0);
	}

	/// <summary>
	/// The two floor halves get names 3 and 4, below the cell names VeldIdToXy accepts.
	/// </summary>
	const int NAME_ID_BORDBODEM = 3;

	public void MaakBordBodem()
	{
		double xx, yy, sizeBord;
		double zz = -0.001;
		
		// Centre of the board; the same values are recomputed in TranslateLogoMatrix and must stay
		// in step with it.
		xx      = mDx * (mNX-1) / 2 +mCelRadius;
		yy      = 0.5 * mDy * mNY;
		sizeBord= 0.9 * mCelRadius;

		Vector3d wb = new Vector3d(xx, 0, zz);
		Vector3d hb = new Vector3d(0, yy, zz);

		GL.LoadName(NAME_ID_BORDBODEM);
		GL.BindTexture(TextureTarget.Texture2D, TEX_Vak_donker);
		SetColor(TBordMateriaal.StukLicht);

		GL.PushMatrix();
		GL.Translate(wb + hb);

		// The half extents grow by 0.9·r so the floor reaches past the outer cells.
		wb.X += sizeBord;
		hb.Y += sizeBord;
		
		MaakHalveBordBodem(wb, hb);
		
		// The second half is the first drawn again after a half turn about the board centre, so
		// the two quads cover the whole rectangle.
		GL.Rotate(180, Vector3d.UnitZ);
		GL.LoadName(NAME_ID_BORDBODEM+1);

		MaakHalveBordBodem(wb, hb);

		// The border first widens the half extents by 2.5 % of xx, then is reused as 12 % of the
		// widened xx to space three frame lines at 0.5, 0.77 and 1.04 times that width.
		double bordRand = 0.025 * xx;
		yy  += bordRand;
		xx  += bordRand;
		bordRand = 0.12 * xx;
		
		GL.BindTexture(TextureTarget.Texture2D, 0);
		Vector3d hoekpunt1 = new Vector3d(xx, yy, zz);
		double bordRand2 = 0.27 * bordRand;
		
		MaakKaderlijn(hoekpunt1, 0.5 * bordRand);
		MaakKaderlijn(hoekpunt1, 0.5 * bordRand + bordRand2);
		MaakKaderlijn(hoekpunt1, 0.5 * bordRand + bordRand2*2);

		GL.PopMatrix();
		double offsyLogo = 0.35;
		// Drawn after PopMatrix, so the logo position is given in board coordinates rather than
		// relative to the centre.
		MaakLogo(1.86 *xx, 0.063 *xx, zz, offsyLogo);
	}

	private void MaakKaderlijn(Vector3d hoekpunt, double offsX)
	{
		// With hoekpunt.Z = -0.001 the lines sit at 0.005, the same height as the cell outlines.
		// Vector3d is a struct, so changing hoekpunt here does not change the caller's value.
		double linZ = -5*hoekpunt.Z;
		SetColor(TBordMateriaal.VakLijn);
		hoekpunt.X += offsX;
		hoekpunt.Y += offsX;

		GL.Begin(BeginMode.LineLoop);
		GL.Vertex3( hoekpunt.X,  hoekpunt.Y, linZ);
		GL.Vertex3(-hoekpunt.X,  hoekpunt.Y, linZ);
		GL.Vertex3(-hoekpunt.X, -hoekpunt.Y, linZ);
		GL.Vertex3( hoekpunt.X, -hoekpunt.Y, linZ);
		GL.Vertex3( hoekpunt.X,  hoekpunt.Y, linZ);
		GL.End();
	}

	private void MaakLogo(double xpos, double ypos, double zpos, double schaal)
	{
		if (!BlendingOK)
			return;

		// Any exception turns the logo off for good through BlendingOK, and the finally block
		// always restores colour material and switches blending off.
		try {
			GL.Color3(1.0, 1.0, 1.0);
			GL.Disable(EnableCap.ColorMaterial);
			GL.BindTexture(TextureTarget.Texture2D, TEX_Logo);

			GL.Enable(EnableCap.Blend);
			GL.BlendFunc(blendFacLogo, blendFacBord);

			double zz    = zpos;
			double y_x   = 0.7767220902612827;
			
			double xs    = schaal / 2;
			// The height of the quad is the width times the fixed ratio y_x; toff trims 5 % of the
			// texture on every side.
			double ys    = y_x * schaal / 2;
			double toff  = 0.05;

			GL.PushMatrix();
			// When black plays first, the logo is turned half a turn about the board centre, which
			// puts it on the other side of the board.
			if (mZwartSpeeltVoor) {
				Vector3d wb, hb;
				TranslateLogoMatrix(out wb, out hb);

				GL.Translate(wb + hb);
				GL.Rotate(180, Vector3d.UnitZ);
				GL.Translate(-wb - hb);
			}

			GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Quads);
				GL.Normal3(0, 0, 1);
				GL.TexCoord3(0 + toff, 0 + toff, zz); GL.Vertex3(xpos - xs, ypos + ys, zz);
				GL.TexCoord3(1 - toff, 0 + toff, zz); GL.Vertex3(xpos + xs, ypos + ys, zz);
				GL.TexCoord3(1 - toff, 1 - toff, zz); GL.Vertex3(xpos + xs, ypos - ys, zz);
				GL.TexCoord3(0 + toff, 1 - toff, zz); GL.Vertex3(xpos - xs, ypos - ys, zz);
			GL.End();

			GL.PopMatrix();
		} catch {
			BlendingOK = false;
		} finally {
			GL.Enable(EnableCap.ColorMaterial);
			GL.Disable(EnableCap.Blend);
		}
	}

	private void TranslateLogoMatrix(out Vector3d wb, out Vector3d hb)
	{
		double xx, yy;
		double zz = -0.001;
		
		xx      = mDx * (mNX-1) / 2 +mCelRadius;
		yy      = 0.5 * mDy * mNY;

		wb = new Vector3d(xx, 0, zz);
		hb = new Vector3d(0, yy, zz);
	}

	private void MaakHalveBordBodem(Vector3d wb, Vector3d hb)
	{
		// Texture coordinates are inset by 0.28 on each side, so only the middle part of the
		// texture covers the floor.
		double schaal = 0.28;
		GL.Begin(BeginMode.Quads);

		GL.Normal3(0.00, 0.00, 1.0);
		GL.TexCoord3(schaal,     schaal,     wb.Z); GL.Vertex3(-wb);
		GL.TexCoord3(schaal,     1-schaal,   wb.Z); GL.Vertex3(-wb - hb);
		GL.TexCoord3(1-schaal,   1-schaal,   wb.Z); GL.Vertex3( wb - hb);
		GL.TexCoord3(1-schaal,   schaal,     wb.Z); GL.Vertex3( wb);

		GL.End();
	}

	/// <summary>
	/// Trapezoid whose inner edge at ypos is 2·len2 long and whose outer edge at ypos + width is
	/// 2·(len2 + width) long.
	/// </summary>
	private void MaakRand1(double ypos, double len2, double width, double shiftZ)
	{
		GL.Begin(BeginMode.Quads);
		GL.Normal3(0.00, 0.00, 1.0);
		GL.Vertex3(      -len2, ypos,          shiftZ);
		GL.Vertex3(-len2-width, ypos + width,  shiftZ);
		GL.Vertex3( len2+width, ypos + width,  shiftZ);
		GL.Vertex3(       len2, ypos,          shiftZ);
		GL.End();
	}

	private void MaakRand2(double ypos, double len2, double width, double shiftZ)
	{
		// The texture is narrowed on the inner edge in step with the trapezoid; with width 1 and
		// len2 5 it is cut by 0.1 at each end. A second quad then hangs down from the outer edge
		// by width, facing +Y.
		float horRepeat = (float) (width / len2 / 2);

		GL.Begin(BeginMode.Quads);
		GL.Normal3(0.00, 0.00, 1.0);
		GL.TexCoord2(0.0f,         0.0f); GL.Vertex3(-len2-width, ypos + width,  shiftZ);
		GL.TexCoord2(1.0f,         0.0f); GL.Vertex3( len2+width, ypos + width,  shiftZ);
		GL.TexCoord2(1.0f-horRepeat, 1.0f); GL.Vertex3(       len2, ypos,          shiftZ);
		GL.TexCoord2(horRepeat,      1.0f); GL.Vertex3(      -len2, ypos,          shiftZ);
		
		GL.Normal3(Vector3d.UnitY);
		GL.TexCoord2(0.0f,         1.0f); GL.Vertex3(-len2 - width, ypos + width,  shiftZ);
		GL.TexCoord2(0.0f,         0.0f); GL.Vertex3(-len2 - width, ypos + width,  shiftZ - width);
		GL.TexCoord2(1.0f,         0.0f); GL.Vertex3( len2 + width, ypos + width,  shiftZ - width);
		GL.TexCoord2(1.0f,         1.0f); GL.Vertex3( len2 + width, ypos + width,  shiftZ);
		GL.End();
	}

	public void MoveInit_()
	{
		mPosWx = 0;
		mPosWy = 0;
	}

	public void MoveTo_(double xx, double yy)
	{
		// Undoes the previous translation before applying the new one, so the net shift is the
		// latest position, provided nothing else changes the matrix between calls. MoveInit_ only
		// resets the record and leaves the GL matrix as it is.
		GL.Translate(-mPosWx, -mPosWy, 0);
		mPosWx = xx;
		mPosWy = yy;
		GL.Translate( mPosWx,  mPosWy, 0);
	}

	public void SetColor(TBordMateriaal mat)
	{
		// Each material is tested in turn; a value with no matching test leaves the current colour
		// as it is.
		if (mat == TBordMateriaal.VakLicht)         GL.Color3(0.741176471, 0.4941176471, 0.3921568627);
		if (mat == TBordMateriaal.VakDonker)        GL.Color3(0.4705882353, 0.2509803922, 0.2352941176);
		if (mat == TBordMateriaal.VakLijn)          GL.Color3(0, 0, 0);

		if (mat == TBordMateriaal.BordBodemLicht)   GL.Color3(0.8313725490, 0.7058823529, 0.5725490196);
		if (mat == TBordMateriaal.BordBodemDonker)  GL.Color3(0.7686274510, 0.6470588235, 0.5490196078);

		if (mat == TBordMateriaal.BordRand)         GL.Color3(0.1960784314, 0.1960784314, 0.09803921569);
		if (mat == TBordMateriaal.BordRandZwart)    GL.Color3(0.1960784314, 0.1960784314, 0.09803921569);
		
		if (mat == TBordMateriaal.StukLicht)        GL.Color3(0.796078431,  0.7254901961, 0.6941176471);
		if (mat == TBordMateriaal.StukDonker)       GL.Color3(0.1568627451, 0.1568627451, 0.3137254902);
		if (mat == TBordMateriaal.Rood)             GL.Color3(1.0, 0.0, 0.0);
		if (mat == TBordMateriaal.Groen)            GL.Color3(0.0, 0.5019607843, 0.0);
		if (mat == TBordMateriaal.Geel)             GL.Color3(0.4980392157,	0.4980392157, 0.0);
		if (mat == TBordMateriaal.Roze)             GL.Color3(0.7843137255,	0.3921568627, 0.3921568627);
		if (mat == TBordMateriaal.Blauw)            GL.Color3(0.0,	0.3921568627,	0.7843137255);
		if (mat == TBordMateriaal.VaalGroen)        GL.Color3(0.0,	0.3921568627,	0.7843137255);
	}

	public void SetColorVak(int iCol)
	{
		// Values other than 0 and 1 set no colour.
		if (iCol == 0) SetColor(TBordMateriaal.VakLicht);
		if (iCol == 1) SetColor(TBordMateriaal.VakDonker);
	}

	public Tools.OGL.DrawableShape CreateBal(float radius)
	{
		return new SlicedSphere(radius, new Vector3d(0, 0, 0), SlicedSphere.eSubdivisions.Four, new SlicedSphere.eDir[1], true);
	}

	private void DriehoekOgl(GL gl, double[] vv4, double norm)
	{
		// Triangle with one corner at the origin and two from the array, all with the same normal
		// along Z.
		GL.Normal3(0, 0, norm);
		GL.Vertex3(0, 0, 0);
		GL.Normal3(0, 0, norm);
		GL.Vertex3(vv4[0], vv4[1], 0);
		GL.Normal3(0, 0, norm);
		GL.Vertex3(vv4[2], vv4[3], 0);
	}

	public void MaakVakOgl2(double xx, double yy)
	{
		double rad = mCelRadius;
		// h1 becomes the hexagon corner at 60° (r·cos 60°, r·sin 60°) and h2 = h1 - h0 the corner
		// at 120°. The six triangles from the centre then cover a hexagon of circumradius r.
		double dy  = mCelRadius * Math.Cos(Math.PI/3);
		double dx  = mCelRadius * Math.Sin(Math.PI/3);

		GL.PushMatrix();

		GL.Translate(xx, yy, 0);

		Vector3d h0, h1, h2;
		h0 = new Vector3d(rad, 0, 0);
		h1 = new Vector3d(dy, dx, 0);
		h2 = h1 - h0;

		if (mDrawFacesAlso) {
			GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Triangles);

			VakOneTriangle(h0, h1);
			VakOneTriangle(h1, h2);
			VakOneTriangle(h2, -h0);
			VakOneTriangle(-h0, -h1);
			VakOneTriangle(-h1, -h2);
			VakOneTriangle(-h2, h0);
		
			GL.End();
		}

		if (mDrawLinesAlso) {
			SetColor(TBordMateriaal.VakLijn);
			// Outline through the six corners; -h1.X equals h2.X, so the second point is the 120°
			// corner.
			GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.LineLoop);
			GL.Vertex3(h0.X, h0.Y, offsZ);
			GL.Vertex3(h1.X, h1.Y, offsZ);
			GL.Vertex3(-h1.X, h1.Y, offsZ);
			GL.Vertex3(-h0.X, h0.Y, offsZ);
			GL.Vertex3(-h1.X, -h1.Y, offsZ);
			GL.Vertex3(h1.X, -h1.Y, offsZ);
			GL.End();
		}
		GL.PopMatrix();
	}

	private Vector3d VakPosToTexture(Vector3d vv)
	{
		// Mirrors X and maps the range -r to r onto 0 to 1. Corner (r, 0) gives texture (0, 0.5)
		// and the centre gives (0.5, 0.5). Changing vv does not reach the caller, because Vector3d
		// is a struct.
		vv.X = -vv.X;
		return (vv + new Vector3d(mCelRadius, mCelRadius, 0)) / (2*mCelRadius);
	}

	private void VakOneTriangle(Vector3d p, Vector3d q)
	{
		GL.TexCoord3(VakPosToTexture(Vector3d.Zero));
		GL.Vertex3(Vector3d.Zero);
		GL.TexCoord3(VakPosToTexture(p));
		GL.Vertex3(p);
		GL.TexCoord3(VakPosToTexture(q));
		GL.Vertex3(q);
	}

	// ------------------------

	public void MaakActieBal(Actie pActie)
	{
		int pX = -1;
		int pY = -1;
		int pStand = -1;
		double hoogteActieBal = -1;
		Zuil pActieZuil = null;
		Stuk pActieStuk = null;

		// The action list keeps the moving piece or column at index 1 for moves, blocks and column
		// raises, and at index 2 for captures. In PromotieMetZerkSlag mode no ball is drawn for
		// PromotieSlag.
		switch (pActie.mActieType) {
		case ActieType.Zet:
			pActieStuk = (Stuk) pActie.mArrayActies[1];
			break;
		case ActieType.Slag:
			pActieStuk = (Stuk) pActie.mArrayActies[2];
			break;
		case ActieType.PromotieSlag:
			if (HoofdModus.mModusType == ModusType.PromotieMetZerkSlag) {
				return;
			}
			if (pActie.mArrayActies[2] is Stuk) {
				pActieStuk = (Stuk) pActie.mArrayActies[2];
			} else {
				pActieZuil = (Zuil) pActie.mArrayActies[2];
			}
			break;
		case ActieType.Blok:
			pActieStuk = (Stuk) pActie.mArrayActies[1];
			break;
		case ActieType.PromotieZet:
			pActieZuil = (Zuil) pActie.mArrayActies[1];
			break;
		case ActieType.PromotieBlok:
			pActieZuil = (Zuil) pActie.mArrayActies[1];
			break;
		case ActieType.ZuilVerhoging:
			pActieZuil = (Zuil) pActie.mArrayActies[1];
			break;
		}

		ActieBalParameters(pActieStuk, pActieZuil, ref pX, ref pY, ref pStand, ref hoogteActieBal);

		GL.PushMatrix();

		double x = -1;
		double y = -1;
		GetXy(pX, pY, ref x, ref y);
		GL.Translate(x, y, 0);

		double zz = mStukH / 2;
		double sz = 0.02 + z_Ani;
		double sx = mStukB / 2;
		Vector3d h1 = new Vector3d(0, sx, -zz);
		Vector3d h2 = new Vector3d(mStukL, 0, -zz);
		Vector3d h3 = new Vector3d(sx, mStukL, 0);
		Vector3d h4 = new Vector3d(sx, -mStukL, 0);

		h3.Normalize();
		h4.Normalize();

		// The transform is the same as for a piece in MaakStukOgl, so the ball follows the
		// direction and angles of the piece. The later shift of mStukL puts it at the tip.
		GL.Rotate(-(-90 + 60*pStand + beta), 0, 0, 1);
		GL.Rotate(gamma, 0, 1, 0);
		GL.Translate(-mStukL/2, 0, zz + sz );
		GL.Rotate(alfa, 1, 0, 0);

		int id = GetActieBalId(pX, pY, pStand);
		GL.LoadName(id);

		// A selected ball is drawn green and the others yellow.
		if (id == mHoofdModus.mModus.mSelectedActieBalId) {
			SetColor(TBordMateriaal.Groen);
		}
		else {
			SetColor(TBordMateriaal.Geel);
		}

		GL.Translate(mStukL, 0, hoogteActieBal);
		mBalActie.DrawBal();
		GL.PopMatrix();
		return;
	}

	private void ActieBalParameters(Stuk pStuk, Zuil pZuil, ref int x, ref int y, ref int stand, ref double hoogteActieBal)
	{
		if (pStuk != null) {
			x = pStuk.mX;
			y = pStuk.mY;
			hoogteActieBal = 0;
			stand = pStuk.mStand;
		} else {
			x = pZuil.mX;
			y = pZuil.mY;
			// On a column the ball is lifted by mStukH·(stacked count - 0.5) to reach its upper
			// pieces.
			hoogteActieBal = mStukH * (pZuil.mAantalGestapeld - 0.5);
			stand = pZuil.mStandZuil;
		}
	}

	public void MaakActieBalPromotie(double xx, double yy, Zuil pActieZuil)
	{
		GL.PushMatrix();
		GL.Translate(xx, yy*0.8, 0);

		double zz = mStukH / 2;
		double sz = 0.02 + z_Ani;
		double sx = mStukB / 2;
		Vector3d h1 = new Vector3d(0, sx, -zz);
		Vector3d h2 = new Vector3d(mStukL, 0, -zz);
		Vector3d h3 = new Vector3d(sx, mStukL, 0);
		Vector3d h4 = new Vector3d(sx, -mStukL, 0);

		h3.Normalize();
		h4.Normalize();

		int j;
		// The stand follows the side to move: 0 for white and 3, a half turn further, for the
		// other side. The ball is lifted 1.5·mStukH and its y is scaled by 0.8.
		if (mBord.mKleurAanZet == Kleur.Wit) j = 0; else j = 3;

		GL.Rotate(-(-90 + 60*j + beta), 0, 0, 1);
		GL.Rotate(gamma, 0, 1, 0);
		GL.Translate(-mStukL/2, 0, zz + sz );
		GL.Rotate(alfa, 1, 0, 0);

		int id = GetActieBalId(pActieZuil.mX, pActieZuil.mY, j);
		GL.LoadName(id);

		if (id == mHoofdModus.mModus.mSelectedActieBalId) {
			SetColor(TBordMateriaal.Groen);
		}
		else {
			SetColor(TBordMateriaal.Geel);
		}

		GL.Translate(mStukL, 0, mStukH*1.5);
		mBalActie.DrawBal();
		
		GL.PopMatrix();
		return;
	}

	public void MaakStukOgl(int pStukId, double xx, double yy, int hoogte, bool witBoven, int stand, bool isZerk, bool pZuilZerkGroen)
	{
		GL.PushMatrix();

		GL.Translate(xx, yy, 0);

		double z = mStukH / 2;

		// Raises the piece by 0.02, by one piece height per stack level and by z_Ani. Together
		// with z the lower face then lies at zz.
		double zz = 0.02 + mStukH*hoogte + z_Ani;
		double sx = mStukB / 2;
		Vector3d h1 = new Vector3d(0, sx, -z);
		Vector3d h2 = new Vector3d(mStukL, 0, -z);
		Vector3d h3 = new Vector3d(sx, mStukL, 0);
		Vector3d h4 = new Vector3d(sx, -mStukL, 0);
		
		h3.Normalize();
		h4.Normalize();

		int j = 0;
		// The lower half is drawn first, so witBoven gives it the black texture; after the half
		// turn the white texture goes on top.
		if (witBoven) j = TEX_Stuk_zwart; else j = TEX_Stuk_wit;

		GL.BindTexture(TextureTarget.Texture2D, j);
		SetColor(TBordMateriaal.StukLicht);
		if (isZerk) {
			// A Zerk lies on its side: turned -90° about Y, then 60° per stand about X.
			GL.Translate(0, 0, z_Ani);
			GL.Rotate(-90, 0, 1, 0);
			GL.Rotate(60*stand, 1, 0, 0);
		} else {
			// Pieces point in one of six directions, 60° apart: stand 0 turns +90° and stand 1
			// +30°. Shifting back by half the length centres the piece on its cell.
			GL.Rotate(-(-90 + 60*stand + beta), 0, 0, 1);
			GL.Rotate(gamma, 0, 1, 0);
			GL.Translate(-mStukL/2, 0, z + zz );
			GL.Rotate(alfa, 1, 0, 0);
		}

		if (mHoofdModus.mHoofdModusType == HoofdModusType.VrijZetten) {
			// The tip ball is named piece name + 1000, which NameTipIdToCoordinaat decodes. It is
			// drawn in selection drawing or when it is the selected tip.
			int tipId = pStukId + 1000;
			if (mHoofdModus.mTekenInSelectieModus || tipId == mHoofdModus.mSelectedTipId) {
				SetColor(TBordMateriaal.Groen);
				GL.LoadName(pStukId + 1000);
				GL.PushMatrix();
				GL.Translate(mStukL, 0, 0);
				mBalTip.DrawBal();
				GL.PopMatrix();
				SetColor(TBordMateriaal.StukLicht);
			}
		}
		// The name is loaded once, and the upper half drawn later is given the same name.
		GL.LoadName(pStukId);
		MaakHalfStuk(h1, h2, h4, h3);
		GL.BindTexture(TextureTarget.Texture2D, 0);
		//      Ondersteboven ##########

		GL.Rotate(180, 1, 0, 0);
		if (witBoven) j = TEX_Stuk_wit; else j = TEX_Stuk_zwart;
		GL.BindTexture(TextureTarget.Texture2D, j);
		j = 0;

		SetColor(TBordMateriaal.StukLicht);
		if (mHoofdModus.mHoofdModusType == HoofdModusType.ActieBallen) {
			// In ActieBallen mode a column that can capture gets a green upper texture. The
			// highlighted piece is coloured green only while no column of the side to move can
			// capture.
			if (pZuilZerkGroen) {
				j = TEX_Stuk_groen;
				GL.BindTexture(TextureTarget.Texture2D, j);
			}

			if (pStukId == mHoofdModus.mModus.mStukGroenId && 
			    !mBord.ErIsEenZuilDieKanSlaan(mBord.mKleurAanZet)) {
				SetColor(TBordMateriaal.Groen);
			}
		}

		if (mHoofdModus.mHoofdModusType == HoofdModusType.VrijZetten) {
			if (mHoofdModus.mSelectedStukId == pStukId) {
				j = TEX_Stuk_groen;
				GL.BindTexture(TextureTarget.Texture2D, j);
			}
		}

		MaakHalfStuk(h1, h2, h4, h3);
		GL.BindTexture(TextureTarget.Texture2D, 0);

		GL.PopMatrix();
	}

	private void MaakHalfStuk(Vector3d p1, Vector3d p2, Vector3d nMin, Vector3d nPlus)
	{
		// Half of a wedge of depth p1.Z: a triangle with its base along Y at x = 0 and its point
		// at (p2.X, 0), two slanted sides using the given normals, and a back face at x = 0. With
		// r = 1 the base is 0.87 wide, 1.3 long and 0.35 deep.
		GL.Begin(BeginMode.Triangles);
		GL.Normal3(0.00, 0.00, -1.0);
		GL.TexCoord2(0.0f, 0.0f); GL.Vertex3(0, -p1.Y, p1.Z);
		GL.TexCoord2(1.0f, 0.5f); GL.Vertex3(p2.X, 0, p2.Z);
		GL.TexCoord2(0.0f, 1.0f); GL.Vertex3(0, p1.Y, p1.Z);
		GL.End();

		// naast driehoek
		GL.Begin(OpenTK.Graphics.OpenGL.BeginMode.Quads);

		GL.Normal3(nMin);
		GL.TexCoord2(1.0f, 0.0f); GL.Vertex3(0,    -p1.Y,     p1.Z);
		GL.TexCoord2(0.0f, 0.0f); GL.Vertex3(p2.X, 0,    p2.Z);
		GL.TexCoord2(0.0f, 1.0f); GL.Vertex3(p2.X, 0,     0);
		GL.TexCoord2(1.0f, 1.0f); GL.Vertex3(0,    -p1.Y,     0);

		GL.Normal3(nPlus);
		GL.TexCoord2(1.0f, 1.0f); GL.Vertex3(0, p1.Y, p1.Z);
		GL.TexCoord2(1.0f, 0.0f); GL.Vertex3(0, p1.Y, 0);
		GL.TexCoord2(0.0f, 0.0f); GL.Vertex3(p2.X, 0, 0);
		GL.TexCoord2(0.0f, 1.0f); GL.Vertex3(p2.X, 0, p2.Z);

		// shading color
		GL.Normal3(-1.00, 0.00, 0.00);
		GL.TexCoord2(1.0f, 0.0f); GL.Vertex3(0, p1.Y, p1.Z);
		GL.TexCoord2(0.0f, 0.0f); GL.Vertex3(0, p1.Y, 0);
		GL.TexCoord2(0.0f, 1.0f); GL.Vertex3(0, -p1.Y, 0);
		GL.TexCoord2(1.0f, 1.0f); GL.Vertex3(0, -p1.Y, p1.Z);

		GL.End();
	}

	
	/// <summary>
	/// Colours selected by SetColor.
	/// </summary>
	public enum TBordMateriaal {
		VakLicht,
		VakDonker,
		VakLijn,
		BordBodemLicht,
		BordBodemDonker,
		BordRand,
		BordRandZwart,
		StukLicht,
		StukDonker,
		Groen,
		Rood,
		Geel,
		Roze,

		VaalGroen,
		Blauw
	}
    }
}
