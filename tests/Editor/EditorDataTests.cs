/*
 * Two xUnit tests of the editor's data. The first writes a building design to a temporary file and
 * loads it. It checks the order and signed text of the bonuses, removal by value equality, and a
 * FormatException for an amount that is not a whole number. The second loads the races and
 * building design files shipped in the editor's folder.
 */
using System;
using System.IO;
using System.Linq;
using Supremacy.Buildings;
using Supremacy.Economy;
using Supremacy.Editor;
using Xunit;

namespace Supremacy.Tests.Editor
{
    public class EditorDataTests
    {
        [Fact]
        public void TheDesignsBonusesAreReadInOrderShownSignedAndRemovedByValue()
        {
            var path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path,
                    "<BuildingDesign><Bonuses><Bonus Type=\"Food\" Amount=\"10\" />" +
                    "<Bonus Type=\"Research\" Amount=\"-5\" /><Bonus Type=\"Food\" Amount=\"0\" /></Bonuses></BuildingDesign>");

                var design = BuildingDesign.Load(path);

                // The format "+0;-0;0" gives 10 as "+10", -5 as "-5" and 0 as "0".
                Assert.Equal(new[] { "Food +10", "Research -5", "Food 0" }, design.Bonuses.Select(b => b.ToString()));
                // The editor deletes the selected bonus by handing the list an equal value.
                Assert.True(design.Bonuses.Remove(new Bonus(BonusType.Research, -5)));
                // No bonus is Food 5, so nothing is removed; struct equality compares both type
                // and amount.
                Assert.False(design.Bonuses.Remove(new Bonus(BonusType.Food, 5)));
                // The remaining bonuses keep their file order.
                Assert.Equal(new[] { new Bonus(BonusType.Food, 10), new Bonus(BonusType.Food, 0) }, design.Bonuses);

                File.WriteAllText(path, "<BuildingDesign><Bonuses><Bonus Type=\"Food\" Amount=\"ten\" /></Bonuses></BuildingDesign>");
                // "ten" fails int.Parse.
                Assert.Throws<FormatException>(() => BuildingDesign.Load(path));
            }
            finally
            {
                // GetTempFileName creates the file, so it is removed even when an assertion fails.
                File.Delete(path);
            }
        }

        [Fact]
        public void TheDataFilesShippedWithTheEditorLoadFromItsFolder()
        {
            // Resolved from the program's folder rather than the current directory.
            var data = Path.Combine(AppContext.BaseDirectory, "Resources", "Data");

            var races = RacePresentationModel.LoadAll(Path.Combine(data, "Races.xml"));
            var design = BuildingDesign.Load(Path.Combine(data, "BuildingDesign.xml"));

            Assert.NotEmpty(races);
            Assert.All(races, race => Assert.False(string.IsNullOrEmpty(race.Header)));
            // Each race's ToString equals its Header.
            Assert.Equal(races.Select(race => race.Header), races.Select(race => race.ToString()));
            Assert.NotEmpty(design.Bonuses);
        }
    }
}
