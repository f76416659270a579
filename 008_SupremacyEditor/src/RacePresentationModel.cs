using System.Collections.Generic;
using System.Xml;
using SupremacyEditor;

namespace Supremacy.Editor
{
    /// <summary>
    /// A race as the races list shows it: by its name.
    /// </summary>
    public class RacePresentationModel : IRacePresentationModel
    {
        private readonly string _header;

        public RacePresentationModel(string header)
        {
            _header = header;
        }

        public string Header
        {
            get { return _header; }
        }

        public override string ToString()
        {
            return _header;
        }

        /// <summary>
        /// Reads the races of a race data file (&lt;Races&gt;&lt;Race Name="…" /&gt;…), in the file's
        /// order. A missing or malformed file throws.
        /// </summary>
        public static List<IRacePresentationModel> LoadAll(string path)
        {
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);

            var races = new List<IRacePresentationModel>();
            foreach (XmlElement race in doc.DocumentElement.SelectNodes("Race"))
                races.Add(new RacePresentationModel(race.GetAttribute("Name")));
            return races;
        }
    }
}
