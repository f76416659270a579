using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using Supremacy.Economy;

namespace Supremacy.Buildings
{
    /// <summary>
    /// The design of a building: the bonuses it gives.
    /// </summary>
    public class BuildingDesign
    {
        private readonly List<Bonus> _bonuses = new List<Bonus>();

        public List<Bonus> Bonuses
        {
            get { return _bonuses; }
        }

        /// <summary>
        /// Reads a design from a data file: &lt;BuildingDesign&gt;&lt;Bonuses&gt;&lt;Bonus Type="Food"
        /// Amount="10" /&gt;…, bonuses in the file's order. A missing or malformed file, an unknown
        /// type or an amount that is not a whole number throws.
        /// </summary>
        public static BuildingDesign Load(string path)
        {
            var doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);

            var design = new BuildingDesign();
            foreach (XmlElement bonus in doc.DocumentElement.SelectNodes("Bonuses/Bonus"))
            {
                design.Bonuses.Add(new Bonus(
                    (BonusType)Enum.Parse(typeof(BonusType), bonus.GetAttribute("Type")),
                    int.Parse(bonus.GetAttribute("Amount"), CultureInfo.InvariantCulture)));
            }
            return design;
        }
    }
}
