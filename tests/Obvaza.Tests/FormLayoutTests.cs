/*
 * Checks the static FormLayout tables: the offsets UpdateOffsets writes into ResultPoints for the
 * main window "Form1" and a companion, and the text JoinEntries builds from Entries. Each test
 * clears the tables it reads first, because every test shares them.
 */
using System.Drawing;
using Obvaza;
using Xunit;

namespace Obvaza.Tests
{
    public class FormLayoutTests
    {
        // Main window at X 100 with width 300, companion at X 500 with width 200.
        private static void PlaceMainAndCompanion()
        {
            FormLayout.BasePoints.Clear();
            FormLayout.ShiftPoints.Clear();
            FormLayout.ResultPoints.Clear();
            FormLayout.BasePoints["Form1"] = new Point(100, 40);
            FormLayout.ShiftPoints["Form1"] = new Point(300, 400);
            FormLayout.BasePoints["Side"] = new Point(500, 70);
            FormLayout.ShiftPoints["Side"] = new Point(200, 150);
        }

        [Fact]
        public void MainWindowUpdateSetsEachCompanionOffset()
        {
            PlaceMainAndCompanion();
            FormLayout.UpdateOffsets("Form1");
            Assert.Equal(new Point(-300, 30), FormLayout.ResultPoints["Side"]);
            // Only the companion gets an offset; the main window's own key stays out of
            // ResultPoints.
            Assert.False(FormLayout.ResultPoints.Contains("Form1"));
        }

        [Fact]
        public void CompanionUpdateNeedsBothShiftEntries()
        {
            PlaceMainAndCompanion();
            FormLayout.UpdateOffsets("Side");
            Assert.Equal(new Point(-300, 30), FormLayout.ResultPoints["Side"]);

            foreach (string missing in new[] { "Side", "Form1" })
            {
                // Placing again also clears ResultPoints, so the first call's result cannot pass
                // the empty check.
                PlaceMainAndCompanion();
                FormLayout.ShiftPoints.Remove(missing);
                FormLayout.UpdateOffsets("Side");
                Assert.Empty(FormLayout.ResultPoints);
            }
        }

        [Fact]
        public void JoinEntriesWritesSortedKeyValuePairs()
        {
            FormLayout.Entries.Clear();
            Assert.Equal("", FormLayout.JoinEntries());
            FormLayout.Entries["b"] = 2;
            FormLayout.Entries["a"] = "x";
            // Keys come out sorted whatever the insertion order, each written as key, space, value
            // and a closing bar, the last one included.
            Assert.Equal("a x|b 2|", FormLayout.JoinEntries());
            FormLayout.Entries.Clear();
        }
    }
}
