/*
 * Loads the default music pack from an XML data file into an object holding one string per
 * screen-named element. LoadDefault parses the file, takes the DefaultMusicPack child of the root
 * and copies the trimmed text of each matching child element into the same-named property.
 */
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
            // Turns off resolution of external resources such as DTDs while loading.
            doc.XmlResolver = null;
            // The relative path resolves against the process's current directory, and a missing or
            // malformed file throws out of this method.
            doc.Load("Resources/Data/MusicPacks.xml");

            var root = doc.DocumentElement;
            MusicPack result = new MusicPack();
            // The indexer returns the first child element with that name, or null, so without this
            // element every property stays null.
            if (root["DefaultMusicPack"] != null)
            {
                var defaultPack = root["DefaultMusicPack"];
                if (defaultPack["TitleScreen"] != null)
                   result.TitleScreen = defaultPack["TitleScreen"].InnerText.Trim();
                if (defaultPack["MultiplayerLobby"] != null)
                    result.MultiplayerLobby = defaultPack["MultiplayerLobby"].InnerText.Trim();
                if (defaultPack["GalaxyScreen"] != null)
                    result.GalaxyScreen = defaultPack["GalaxyScreen"].InnerText.Trim();
                if (defaultPack["SystemScreen"] != null)
                    result.SystemScreen = defaultPack["SystemScreen"].InnerText.Trim();
                if (defaultPack["ResearchScreen"] != null)
                    result.ResearchScreen = defaultPack["ResearchScreen"].InnerText.Trim();
                if (defaultPack["IntelligenceScreen"] != null)
                    result.IntelligenceScreen = defaultPack["IntelligenceScreen"].InnerText.Trim();
            }

            return result;
        }
    }
}
