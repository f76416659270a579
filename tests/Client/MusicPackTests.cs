/*
 * Two xUnit tests of MusicPack.LoadDefault, which reads Resources/Data/MusicPacks.xml relative to
 * the current directory. The first test works in a fresh temporary folder. There it checks that a
 * missing file throws, that text is trimmed, and that absent elements come back null. The second
 * test runs in the program's folder and checks that the shipped title track exists. Both tests
 * restore the process-wide current directory in finally.
 */
using System;
using System.IO;
using Supremacy.Client;
using Xunit;

namespace Supremacy.Tests.Client
{
    public class MusicPackTests
    {
        [Fact]
        public void LoadDefaultReadsTheFileInTheCurrentDirectory()
        {
            // A random name keeps this folder apart from any other run.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(folder, "Resources", "Data"));
            var previous = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = folder;
                // Checked before the file is written, while only the folder exists.
                Assert.Throws<FileNotFoundException>(() => MusicPack.LoadDefault());
                // The title's surrounding spaces and newline must be trimmed to give "title.ogg".
                File.WriteAllText(Path.Combine(folder, "Resources", "Data", "MusicPacks.xml"),
                    "<MusicPacks><DefaultMusicPack><TitleScreen>  title.ogg \n</TitleScreen>" +
                    "<GalaxyScreen>galaxy.ogg</GalaxyScreen></DefaultMusicPack></MusicPacks>");

                var pack = MusicPack.LoadDefault();

                Assert.Equal("title.ogg", pack.TitleScreen);
                Assert.Equal("galaxy.ogg", pack.GalaxyScreen);
                // Elements missing from the file read as null.
                Assert.Null(pack.MultiplayerLobby);
                Assert.Null(pack.IntelligenceScreen);
            }
            finally
            {
                // The directory is restored before the folder is deleted, since the folder is
                // still the current directory until then.
                Environment.CurrentDirectory = previous;
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ThePackShippedWithTheClientNamesItsTitleTrack()
        {
            var previous = Environment.CurrentDirectory;
            try
            {
                // As the client's start does: the program's folder is the current directory.
                Environment.CurrentDirectory = AppContext.BaseDirectory;

                var pack = MusicPack.LoadDefault();

                // The path is relative, so it resolves against the program's folder set above.
                Assert.True(File.Exists(pack.TitleScreen));
            }
            finally
            {
                Environment.CurrentDirectory = previous;
            }
        }
    }
}
