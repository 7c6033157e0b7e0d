/*
 * Builds and plays the piece animations for a move. Each constructor turns an ArrayList describing
 * a move into a list of primitive steps, and hangs that composite on the affected board objects
 * through their mActieOgl field. The steps are: slide, turn, flip colour, stack into a column,
 * sink away and become a gravestone. Every primitive takes the next number from the shared pNr
 * counter, so the order of construction fixes the play order across all pieces. On each frame a
 * board object's GetXy asks its composite for coordinates; the composite forwards the call to its
 * current step and moves on once that step reports completion.
 */
using System;
using System.Collections;

namespace Garlenor
{
    // Composite
    public class ActieOgl
    {
        /// <summary>
        /// Board object whose square the idle action reports. Only the two-argument ActieOGLGeen
        /// constructor sets it.
        /// </summary>
        protected Basis mOwnerBasis;   // Ani positie = basis positie..  
        protected BordOgl mBordOGL;
        /// <summary>
        /// Steps are played in list order. GetXy indexes the list directly, so it must hold at
        /// least one step before GetXy is called.
        /// </summary>
        public ArrayList mDeelActie;
        /// <summary>
        /// Index of the step now playing in mDeelActie. It goes back to 0 once the last step
        /// finishes, so the composite can be played again.
        /// </summary>
        protected int mAniStep;

        public ActieOgl() { }

        public virtual bool GetXy(ref double xx, ref double yy, ref double zz, ref double alfa, ref double beta, ref double gamma)
        {
            // Forwards the frame to the current step, which fills the coordinates. The index only
            // advances on the frame in which that step reports it has finished.
            if (((PrimActie)mDeelActie[mAniStep]).GetXy(ref xx, ref yy, ref zz, ref alfa, ref beta, ref gamma)) { mAniStep++; };

            // Example: with two steps, finishing the second sets mAniStep to 2, which exceeds
            // Count - 1 = 1, so the whole composite is done.
            bool fertig = (mAniStep > mDeelActie.Count - 1);

            if (fertig)
            {
                mAniStep = 0;
            }
            return fertig;
        }
    }

    /// <summary>
    /// Idle action that places the owner at its board square and never reports completion;
    /// ActieOGLDump tests for this exact type to decide whether a square's composite may be
    /// replaced.
    /// </summary>
    public class ActieOGLGeen : ActieOgl
    {
        public ActieOGLGeen() { }

        public ActieOGLGeen(Basis pBasis, BordOgl pBordOgl)
        {
            mOwnerBasis = pBasis;
            mBordOGL = pBordOgl;
        }
        /// <summary>
        /// Fills only xx and yy from the owner's square; zz and the three angles keep the values
        /// the caller passed in.
        /// </summary>
        public override bool GetXy(ref double xx, ref double yy, ref double zz, ref double alfa, ref double beta, ref double gamma)
        {
            mBordOGL.GetXy(mOwnerBasis.mX, mOwnerBasis.mY, ref xx, ref yy);
            // Returns false every time, so an idle object never counts as finished.
            return false;
        }
    }

    /// <summary>
    /// Move followed by stacking the moved piece into a column, with an optional removal when arr
    /// holds a third element.
    /// </summary>
    public class ActieOGLPromoZet : ActieOgl
    {
        public ActieOGLPromoZet() { }

        public ActieOGLPromoZet(ref int pNr, ArrayList arr, BordOgl pBordOgl)
        {
            mBordOGL = pBordOgl;
            // arr[0] is the moving piece, resolved through the board renderer. arr[1] is the
            // destination handed to the move step.
            Stuk stuk1 = mBordOGL.GetStuk(arr[0]);

            PrimActieVerplaats beweeg = new PrimActieVerplaats(ref pNr, pBordOgl, arr[0], arr[1]);

            mDeelActie = new ArrayList();
            mDeelActie.Add(beweeg);
            // Built after the move step, so it gets the next number and the piece only rises once
            // it has arrived.
            mDeelActie.Add(new PrimActieZuil(ref pNr, stuk1, pBordOgl));

            stuk1.mActieOgl = this;  // Dump doet zelf Add.

            // A third element is the square of a captured object. Its dump step is numbered after
            // both the move and the column step.
            if (arr.Count > 2)
            { // slaan
                Basis zerk = (Basis)arr[2];

                // The local is not kept because the dump constructor wires itself into the board
                // object on that square.
                ActieOGLDump dump = new ActieOGLDump(ref pNr, zerk, pBordOgl);
            }
            mAniStep = 0;
        }
    }

    /// <summary>
    /// The acting piece stays idle while the piece on the column square flips colour and then
    /// becomes a column; an optional third element adds a removal.
    /// </summary>
    public class ActieOGLPromoBlok : ActieOGLGeen
    {
        public ActieOGLPromoBlok() { }

        public ActieOGLPromoBlok(ref int pNr, ArrayList arr, BordOgl pBordOgl)
        : base((Basis)arr[0], pBordOgl)
        {
            mBordOGL = pBordOgl;
            Stuk stuk1 = (Stuk)arr[0];
            Zuil zuil = (Zuil)arr[1];

            // Uses the board's current object at the column's square rather than arr[1] itself, so
            // the steps act on what is actually on the board.
            Stuk stuk2 = (Stuk)pBordOgl.mBord.Get(zuil.mX, zuil.mY);

            ActieOGLVerkleur aoglv = new ActieOGLVerkleur(ref pNr, stuk2, pBordOgl);

            // Appended to the flip composite, so the colour flip plays first and the stacking
            // second.
            aoglv.mDeelActie.Add(new PrimActieZuil(ref pNr, stuk2, pBordOgl));
            stuk2.mActieOgl = aoglv;

            if (arr.Count > 2)
            { // slaan
                Basis zerk = (Basis)arr[2];
                // Looked up again on the board for the same reason as stuk2.
                zerk = pBordOgl.mBord.Get(zerk.mX, zerk.mY);

                ActieOGLDump dump = new ActieOGLDump(ref pNr, zerk, pBordOgl);
            }
            mAniStep = 0;
        }
    }

    /// <summary>
    /// The acting piece stays idle while the blocked piece flips colour and then turns to the
    /// direction carried by arr[1].
    /// </summary>
    public class ActieOGLBlok : ActieOGLGeen
    {
        public ActieOGLBlok() { }

        public ActieOGLBlok(ref int pNr, ArrayList arr, BordOgl pBordOgl)
        : base((Basis)arr[0], pBordOgl)
        { 
            mBordOGL = pBordOgl;
            Stuk stuk1 = (Stuk)arr[0];
            Stuk stuk2 = (Stuk)arr[1];
            // Read from arr[1] before stuk2 is replaced by the board's object, which still carries
            // its old direction.
            int naarStand = stuk2.mStand; // verandering in stand heeft invloed op image

            stuk2 = (Stuk)pBordOgl.mBord.Get(stuk2.mX, stuk2.mY);

            ActieOGLVerkleur aoglv = new ActieOGLVerkleur(ref pNr, stuk2, pBordOgl);

            // Records the board object's current direction as the start and naarStand as the
            // target.
            PrimActieDraai draai = new PrimActieDraai(ref pNr, stuk2, pBordOgl, naarStand);

            aoglv.mDeelActie.Add(draai);

            stuk2.mActieOgl = aoglv;

            mAniStep = 0;
        }
    }

    /// <summary>
    /// Plain move: slide the piece to arr[1], then turn it to arr[1]'s direction.
    /// </summary>
    public class ActieOGLZet : ActieOgl
    {
        public ActieOGLZet() { }

        public ActieOGLZet(ref int pNr, ArrayList arr, BordOgl pBordOgl)
        {
            mBordOGL = pBordOgl;
            Stuk stuk1 = mBordOGL.GetStuk(arr[0]);
            Stuk stuk2 = (Stuk)arr[1];

            PrimActieVerplaats beweeg = new PrimActieVerplaats(ref pNr, pBordOgl, stuk1, stuk2);

            mDeelActie = new ArrayList();
            mDeelActie.Add(beweeg);

            // Numbered after the slide, so the turn starts only after arrival.
            PrimActieDraai draai = new PrimActieDraai(ref pNr, stuk1, pBordOgl, stuk2.mStand);

            mDeelActie.Add(draai);

            stuk1.mActieOgl = this;  // Dump doet zelf Add.

            mAniStep = 0;
        }
    }

    public class ActieOGLSlag : ActieOGLZet
    {
        /// <summary>
        /// Implicitly runs ActieOGLZet's parameterless constructor first, so every field is built
        /// here. After the mover in arr[0], arr is read in groups of three: captured piece at 3i+1,
        /// landing object at 3i+2; index 3i+3 is not read. Example: Count 7 gives aant = 2, reading
        /// indices 1, 2, 4 and 5.
        /// </summary>
        public ActieOGLSlag(ref int pNr, ArrayList arr, BordOgl pBordOgl)
        {
            mBordOGL = pBordOgl;
            Stuk stuk1 = pBordOgl.GetStuk(arr[0]);  // 0

            mDeelActie = new ArrayList();

            int aant = arr.Count / 3;

            for (int i = 0; i < aant; i++)
            {
                Stuk stuk2 = (Stuk)mBordOGL.GetBasis(arr[3 * i + 1]); // 1 stuk 2

                PrimActieVerplaats beweeg = new PrimActieVerplaats(ref pNr, pBordOgl, stuk1, arr[3 * i + 2]); // 2 is basis

                mDeelActie.Add(beweeg);
                // A landing object that is a Zuil adds no turn. Otherwise the mover turns to the
                // landing Stuk's direction.
                if (arr[3 * i + 2] is Zuil)
                {
                    // Zuil dus niet draaien
                    Zuil zuil = (Zuil)arr[3 * i + 2];
                }
                else
                {
                    // het slaande stuk draaien
                    Stuk stuk3 = (Stuk)arr[3 * i + 2]; // 2

                    PrimActieDraai draai = new PrimActieDraai(ref pNr, stuk1, pBordOgl, stuk3.mStand);

                    mDeelActie.Add(draai);
                }

                // The gravestone step is numbered after this group's slide and turn. Each group
                // therefore plays slide, turn, gravestone before the next group's slide.
                ActieOGLZerk zerk = new ActieOGLZerk(ref pNr, stuk2, pBordOgl);
                stuk2.mActieOgl = zerk;
            }
            // Set after the loop. Each captured piece carries its own ActieOGLZerk composite.
            stuk1.mActieOgl = this;
            mAniStep = 0;
        }
    }

    /// <summary>
    /// Capture chain that ends by stacking the mover into a column, with an optional trailing
    /// removal.
    /// </summary>
    public class ActieOGLPromoSlag : ActieOGLSlag
    {
        public ActieOGLPromoSlag(ref int pNr, ArrayList arr, BordOgl pBordOgl)
        : base(ref pNr, arr, pBordOgl)
        {
            // Any nonzero Count % 3 takes the removal branch. Example: Count 8 gives rest 2, and
            // the last element is cast to Zerk.
            int rest = arr.Count % 3;
            Stuk stuk1 = (Stuk)pBordOgl.GetStuk(arr[0]); // 0 bij Zet ook

            // Appended after every capture step built by the base constructor, so the column rises
            // last among the mover's steps.
            mDeelActie.Add(new PrimActieZuil(ref pNr, stuk1, pBordOgl));

            if (rest > 0)
            {
                // slaat en promoveert
                Zerk zerk = (Zerk)arr[arr.Count - 1]; // Laatste element

                // The dump acts on the board object at the Zerk's square.
                Basis zerk0 = pBordOgl.mBord.Get(zerk.mX, zerk.mY);

                ActieOGLDump dump = new ActieOGLDump(ref pNr, zerk0, pBordOgl);
                
            }

            stuk1.mActieOgl = this;
        }
    }

    /// <summary>
    /// Single-step composite that flips a piece's colour. Callers append further steps to its
    /// public list.
    /// </summary>
    public class ActieOGLVerkleur : ActieOgl
    {
        public ActieOGLVerkleur(ref int pNr, Basis stuk1, BordOgl pBordOgl)
        {
            mBordOGL = pBordOgl;
            mDeelActie = new ArrayList();
            mDeelActie.Add(new PrimActieVerkleur(ref pNr, stuk1, pBordOgl));
            mAniStep = 0;
        }
    }

    /// <summary>
    /// The column in arr[0] takes the objects at arr[1] onward one by one: each is dumped, then the
    /// column rises by one.
    /// </summary>
    public class ActieOGLZuilSlag : ActieOgl
    {
        public ActieOGLZuilSlag(ref int pNr, ArrayList arr, BordOgl pBordOgl)
        {
            mBordOGL = pBordOgl;

            mDeelActie = new ArrayList();
            int aant = arr.Count - 1;

            Zuil zuil1 = pBordOgl.GetZuil(arr[0]);
            zuil1.mActieOgl = this;

            // Within each pass the dump is numbered before the rise. Example: arr with three
            // elements plays dump, rise, dump, rise.
            for (int i = 1; i <= aant; i++)
            {
                Basis zerk1 = pBordOgl.GetBasis(arr[i]);

                ActieOGLDump dump = new ActieOGLDump(ref pNr, zerk1, pBordOgl);
                // Zuil verplaatsen
                PrimActieZuil zuil2 = new PrimActieZuil(ref pNr, zuil1, pBordOgl);
                mDeelActie.Add(zuil2);
            }
            mAniStep = 0;
        }
    }

    /// <summary>
    /// The object at arr[0] is dumped, then the column at arr[1] rises once.
    /// </summary>
    public class ActieOGLZuilZet : ActieOgl
    {
        public ActieOGLZuilZet(ref int pNr, ArrayList arr, BordOgl pBordOgl)
        {
            mBordOGL = pBordOgl;

            mDeelActie = new ArrayList();
            Zuil zuil1 = pBordOgl.GetZuil(arr[1]);
            zuil1.mActieOgl = this;
            Basis zerk1 = pBordOgl.GetBasis(arr[0]);

            // move zerk
            ActieOGLDump dump = new ActieOGLDump(ref pNr, zerk1, pBordOgl);
            PrimActieZuil zuil2 = new PrimActieZuil(ref pNr, zuil1, pBordOgl);
            mDeelActie.Add(zuil2);
            mAniStep = 0;
        }
    }

    /// <summary>
    /// Sinks and removes the object on a square, either becoming that object's composite or adding
    /// its step to the composite already there.
    /// </summary>
    public class ActieOGLDump : ActieOGLGeen
    {
        public ActieOGLDump(ref int pNr, Basis stuk1, BordOgl pBordOgl)
        : base (stuk1, pBordOgl)
        {
            mBordOGL = pBordOgl;

            Basis zerk = mBordOGL.mBord.Get(stuk1.mX, stuk1.mY);

            // Exact-type test: only a bare ActieOGLGeen counts as idle. Subclasses such as
            // ActieOGLBlok do not match, so their composite gets the step appended instead of
            // being replaced.
            if (zerk.mActieOgl.GetType().Equals(typeof(ActieOGLGeen)))
            {
                mDeelActie = new ArrayList();
                mDeelActie.Add(new PrimActieDump(ref pNr, stuk1, pBordOgl));
                zerk.mActieOgl = this;
            }
            else
            {
                // In this branch this object's own list stays unset and the object is attached
                // nowhere; only its step is kept.
                zerk.mActieOgl.mDeelActie.Add(new PrimActieDump(ref pNr, stuk1, pBordOgl));
            }

            mAniStep = 0;
        }
        /// <summary>
        /// Repeats the step-by-step playback of ActieOgl, because ActieOGLGeen replaced it with the
        /// idle version.
        /// </summary>
        public override bool GetXy(ref double xx, ref double yy, ref double zz, ref double alfa, ref double beta, ref double gamma)
        {
            if (((PrimActie)mDeelActie[mAniStep]).GetXy(ref xx, ref yy, ref zz, ref alfa, ref beta, ref gamma)) { mAniStep++; };

            bool fertig = (mAniStep > mDeelActie.Count - 1);

            if (fertig)
            {
                mAniStep = 0;
            }
            return fertig;
        }
    }

    /// <summary>
    /// Turns a captured piece into a gravestone in one step. It runs ActieOGLGeen's parameterless
    /// constructor, so no owner square is set.
    /// </summary>
    public class ActieOGLZerk : ActieOGLGeen
    {
        public ActieOGLZerk(ref int pNr, Stuk stuk1, BordOgl pBordOgl)
        {
            mBordOGL = pBordOgl;
            mDeelActie = new ArrayList();
            mDeelActie.Add(new PrimActieVerzerk(ref pNr, stuk1, pBordOgl));
            mAniStep = 0;
        }

        /// <summary>
        /// Restores step-by-step playback over the idle override, for the same reason as in
        /// ActieOGLDump.
        /// </summary>
        public override bool GetXy(ref double xx, ref double yy, ref double zz, ref double alfa, ref double beta, ref double gamma)
        {
            if (((PrimActie)mDeelActie[mAniStep]).GetXy(ref xx, ref yy, ref zz, ref alfa, ref beta, ref gamma)) { mAniStep++; };

            bool fertig = (mAniStep > mDeelActie.Count - 1);

            if (fertig)
            {
                mAniStep = 0;
            }
            return fertig;
        }
    }
}
