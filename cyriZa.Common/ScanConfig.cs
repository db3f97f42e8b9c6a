/*
 * Plays a fixed .wav file as scan feedback; SoundPlayer.Play returns without waiting for playback
 * to finish.
 */
using System.Media;

namespace cyriZa.Common
{
    public class ScanConfig
    {
        //播放声音成功
        public static void PlayScannedSound()
        {
            SoundPlayer s = new SoundPlayer();
            s.SoundLocation = "901068.wav";
            s.Play();
        }        
    }
}
