/*
 * Plays short alert sounds: each named method passes a SoundsFile stream to Play, which starts
 * playback and logs any exception instead of letting it reach the caller.
 */
using System;
using System.IO;
using System.Media;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class SoundsHelper
    {
        private const string ParantPath = "NORRAREL.Framework.Client.CoreManager.Properties.Resources";

        public static void Play(Stream stream)
        {
            try
            {
                var sp = new SoundPlayer(stream);
                // SoundPlayer.Play plays on another thread, so this call returns before the sound
                // ends.
                sp.Play();
            }
            catch (Exception ex)
            {
                Logger.Write(ex);
            }
        }

        public static void PlayError()
        {
            Play(SoundsFile.error);
        }

        public static void PlayWarning()
        {
            Play(SoundsFile.warning);
        }

        public static void PlayRouteError()
        {
            Play(SoundsFile.routeError);
        }

        public static void PlaySuccess()
        {
            Play(SoundsFile.success);
        }

        public static void PlayPauseAlert()
        {
            Play(SoundsFile.pauseAlert);
        }
    }
}
