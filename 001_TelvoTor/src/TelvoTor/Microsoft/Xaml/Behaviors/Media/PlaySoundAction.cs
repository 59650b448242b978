using System.Media;

namespace TelvoTor.Microsoft.Xaml.Behaviors.Media
{
    /// <summary>
    /// Plays a sound file when its trigger fires.
    /// </summary>
    public class PlaySoundAction
    {
        public string Source { get; set; }

        public void Invoke()
        {
            if (!string.IsNullOrEmpty(Source))
            {
                using (var player = new SoundPlayer(Source))
                {
                    player.Play();
                }
            }
        }
    }
}
