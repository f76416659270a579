using System;
using System.Xml;

namespace Supremacy.Client
{
    [Serializable]
    public class MusicPack
    {
        public string TitleScreen { get; set; }
        public string MultiplayerLobby { get; set; }
        public string GalaxyScreen { get; set; }
        public string SystemScreen { get; set; }
        public string ResearchScreen { get; set; }
        public string IntelligenceScreen { get; set; }

        public static MusicPack LoadDefault()
        {
            var doc = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched.
            doc.XmlResolver = null;
            // Relative path, so it resolves against the process's current directory; a missing or
            // malformed file throws.
            doc.Load("Resources/Data/MusicPacks.xml");

            var el = doc.DocumentElement;
            MusicPack result = new MusicPack();
            // Each absent element leaves its property null rather than failing; only the first
            // matching child is read.
            if (el["DefaultMusicPack"] != null)
            {
                var elsub = el["DefaultMusicPack"];
                if (elsub["TitleScreen"] != null)
                   result.TitleScreen = elsub["TitleScreen"].InnerText.Trim();
                if (elsub["MultiplayerLobby"] != null)
                    result.MultiplayerLobby = elsub["MultiplayerLobby"].InnerText.Trim();
                if (elsub["GalaxyScreen"] != null)
                    result.GalaxyScreen = elsub["GalaxyScreen"].InnerText.Trim();
                if (elsub["SystemScreen"] != null)
                    result.SystemScreen = elsub["SystemScreen"].InnerText.Trim();
                if (elsub["ResearchScreen"] != null)
                    result.ResearchScreen = elsub["ResearchScreen"].InnerText.Trim();
                if (elsub["IntelligenceScreen"] != null)
                    result.IntelligenceScreen = elsub["IntelligenceScreen"].InnerText.Trim();
            }

            return result;
        }
    }
}
