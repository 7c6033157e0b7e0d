// Stand-in for OpenTK.GLControl, which no package registry serves here: a Windows Forms control
// with an OpenGL context on its own X11 window (Mono's Windows Forms on X11), so the board can be
// drawn. Only the members that the main window uses.
using System;
using System.Reflection;
using System.Windows.Forms;
using OpenTK.Graphics;
using OpenTK.Platform;

namespace OpenTK
{
    public class GLControl : UserControl
    {
        private IGraphicsContext mContext;
        private IWindowInfo mWindowInfo;

        public GLControl()
        {
            SetStyle(ControlStyles.Opaque | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = false;
        }

        public bool IsContextReady { get { return mContext != null; } }

        protected override void OnHandleCreated(EventArgs e)
        {
            Toolkit.Init();
            Type lXplat = Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms");
            IntPtr lDisplay = (IntPtr)XplatVeld(lXplat, "DisplayHandle");
            IntPtr lRoot = (IntPtr)XplatVeld(lXplat, "RootWindow");
            int lScreen = (int)XplatVeld(lXplat, "ScreenNo");
            mWindowInfo = Utilities.CreateX11WindowInfo(lDisplay, lScreen, Handle, lRoot, IntPtr.Zero);
            mContext = new GraphicsContext(GraphicsMode.Default, mWindowInfo);
            mContext.MakeCurrent(mWindowInfo);
            ((IGraphicsContextInternal)mContext).LoadAll();
            base.OnHandleCreated(e);
        }

        private static object XplatVeld(Type pType, string pNaam)
        {
            return pType.GetField(pNaam, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (mContext != null)
            {
                mContext.Dispose();
                mContext = null;
            }
            base.OnHandleDestroyed(e);
        }

        public void MakeCurrent()
        {
            mContext.MakeCurrent(mWindowInfo);
        }

        public void SwapBuffers()
        {
            mContext.SwapBuffers();
        }
    }
}
