/*
 * Tests use SummaryForm through its text boxes, expecting exactly one read-only box for the
 * summary and one editable box for the notes. The second test checks that setting the editable
 * box's text writes the day's notes and rebuilds the summary.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tasker
{
    public class SummaryFormTests
    {
        /// <summary>
        /// Gathers text boxes at every nesting depth, with nested ones listed before a control's
        /// direct ones, so boxes inside panels are found too.
        /// </summary>
        private static TextBox[] Boxes(Control c) =>
            c.Controls.Cast<Control>().SelectMany(Boxes).Concat(c.Controls.OfType<TextBox>()).ToArray();

        [Fact]
        public void ShowsTheDaysDateAndNotes()
        {
            using var form = new SummaryForm(new DayData { Date = "2026-12-13", Notes = "Met Anna" });
            var summary = Boxes(form).Single(b => b.ReadOnly);
            Assert.Contains("2026-12-13", summary.Text);
            Assert.Contains("Met Anna", summary.Text);
        }

        [Fact]
        public void TypingNotesSetsTheDayAndRebuildsTheSummary()
        {
            var day = new DayData { Date = "2026-12-13" };
            using var form = new SummaryForm(day);
            var boxes = Boxes(form);
            boxes.Single(b => !b.ReadOnly).Text = "Met Anna\nFixed build";
            Assert.Equal("Met Anna\nFixed build", day.Notes);
            var lines = boxes.Single(b => b.ReadOnly).Lines;
            Assert.Contains("Met Anna", lines);
            Assert.Contains("Fixed build", lines);
        }
    }
}
