using System;
using System.IO;
using System.Windows;
using System.Windows.Media;

namespace Supremacy.Client
{
    /// <summary>
    /// The client's main window: shows the title screen and plays the music pack's title-screen
    /// track while that screen shows.
    /// </summary>
    public class MainWindow : Window
    {
        private readonly MediaPlayer _player = new MediaPlayer();

        public MainWindow(MusicPack musicPack)
        {
            Title = "Supremacy";
            var screen = new PriorityGameScreen();
            screen.Loaded += (sender, e) => PlayTrack(musicPack.TitleScreen);
            screen.Unloaded += (sender, e) => _player.Stop();
            Content = screen;
        }

        private void PlayTrack(string track)
        {
            if (string.IsNullOrEmpty(track))
                return;
            _player.Open(new Uri(Path.GetFullPath(track)));
            _player.Play();
        }
    }
}
