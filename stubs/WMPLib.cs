// Stand-in for Windows Media Player (WMPLib, a COM component): there is no sound device here.
// play() only records the file it was asked to play.
namespace WMPLib
{
    public class WindowsMediaPlayer
    {
        public static string mLaatstGespeeld;
        public string URL;
        public WMPControls controls;

        public WindowsMediaPlayer()
        {
            controls = new WMPControls(this);
        }
    }

    public class WMPControls
    {
        private WindowsMediaPlayer mPlayer;

        public WMPControls(WindowsMediaPlayer pPlayer)
        {
            mPlayer = pPlayer;
        }

        public void play()
        {
            WindowsMediaPlayer.mLaatstGespeeld = mPlayer.URL;
        }
    }
}
