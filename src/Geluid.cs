/*
 * Plays a sound file through one shared Windows Media Player and falls back to a system beep.
 */
using System;
using System.Media;

namespace Garlenor
{
    internal class Geluid
    {
        public static WMPLib.WindowsMediaPlayer gWindowsPlayer = null;

        public static void Bestand(String pGeluidsBestand)
        {
            // One player plays every sound.
            if (gWindowsPlayer == null)
                gWindowsPlayer = new WMPLib.WindowsMediaPlayer();
            gWindowsPlayer.URL = pGeluidsBestand;

            try
            {
                gWindowsPlayer.controls.play();
            }
            catch
            {
                // When play throws, the system beep sounds instead and the exception goes no
                // further.
                System.Media.SystemSounds.Beep.Play();
            }
        }
    }

    
}
