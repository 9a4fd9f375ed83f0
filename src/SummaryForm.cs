/*
 * Shows a generated text report for one day in a read-only box, with an editable notes box that
 * writes straight into the DayData it was given. The constructor lays out the controls and then
 * fills the report. Each change to the notes is stored in the day before the report is rebuilt
 * from it. The report text is what Copy puts on the clipboard and what Save writes to the chosen
 * file.
 */
using System;
using System.Windows.Forms;

namespace Tasker
{
    // Generated summary for a day, with editable notes. Copy or save to share.
    public class SummaryForm : Form
    {
        /// <summary>
        /// Notes edits are written into this object as they are typed; the form has no save or
        /// cancel step of its own.
        /// </summary>
        private readonly DayData _day;
        private readonly TextBox _txt = new TextBox();
        private readonly TextBox _notes = new TextBox();

        public SummaryForm(DayData day)
        {
            _day = day;
            Text = "Day Summary";
            ClientSize = new System.Drawing.Size(620, 640);
            MinimumSize = new System.Drawing.Size(460, 420);
            StartPosition = FormStartPosition.CenterParent;
            Font = new System.Drawing.Font("Segoe UI", 9.5f);
            Build();
            // Build must run first: RefreshSummary writes into _txt, which only appears on screen once
            // Build has placed it in the layout.
            RefreshSummary();
        }

        private void Build()
        {
            var tbl = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 4, Padding = new Padding(10) };
            // Only the report row takes a percentage, so all extra height goes to it while the
            // notes row stays 90 pixels tall.
            tbl.RowStyles.Add(new RowStyle(SizeType.Percent, 100));   // summary
            tbl.RowStyles.Add(new RowStyle(SizeType.AutoSize));       // notes label
            tbl.RowStyles.Add(new RowStyle(SizeType.Absolute, 90));   // notes
            tbl.RowStyles.Add(new RowStyle(SizeType.AutoSize));       // buttons
            Controls.Add(tbl);

            _txt.Dock = DockStyle.Fill;
            _txt.Multiline = true;
            _txt.ReadOnly = true;
            _txt.ScrollBars = ScrollBars.Vertical;
            // Wrapping is off so each report line stays on one line in the monospaced font.
            _txt.WordWrap = false;
            _txt.BackColor = System.Drawing.Color.White;
            _txt.Font = new System.Drawing.Font("Consolas", 10f);
            tbl.Controls.Add(_txt, 0, 0);

            tbl.Controls.Add(new Label { Text = "Notes (saved with the day):", AutoSize = true, ForeColor = System.Drawing.Color.DimGray,
                                         Margin = new Padding(0, 8, 0, 2) }, 0, 1);
            _notes.Dock = DockStyle.Fill;
            _notes.Multiline = true;
            _notes.ScrollBars = ScrollBars.Vertical;
            _notes.AcceptsReturn = true;
            // The initial text is set before the TextChanged handler is attached, so filling the
            // box here does not trigger a refresh ahead of the constructor's own call.
            _notes.Text = _day.Notes;
            // Every change rebuilds the whole report, so Report.Build runs once per keystroke.
            _notes.TextChanged += (_, _) => { _day.Notes = _notes.Text; RefreshSummary(); };
            tbl.Controls.Add(_notes, 0, 2);

            var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.RightToLeft, AutoSize = true,
                                                Margin = new Padding(0, 8, 0, 0) };
            var close = MakeButton("Close", 80); close.Click += (_, _) => Close();
            var save = MakeButton("Save to file…", 110); save.Click += (_, _) => SaveToFile();
            // The length check avoids calling Clipboard.SetText with an empty string, which it
            // rejects.
            var copy = MakeButton("Copy", 80); copy.Click += (_, _) => { if (_txt.Text.Length > 0) Clipboard.SetText(_txt.Text); };
            // With right-to-left flow the first button added sits at the right edge, so the
            // buttons read Copy, Save, Close from left to right.
            buttons.Controls.Add(close); buttons.Controls.Add(save); buttons.Controls.Add(copy);
            tbl.Controls.Add(buttons, 0, 3);
        }

        private static Button MakeButton(string text, int width)
        {
            return new Button { Text = text, Width = width, Height = 30, FlatStyle = FlatStyle.System, Margin = new Padding(6, 0, 0, 0) };
        }

        private void RefreshSummary()
        {
            // Replacing Text moves the caret, so its old position is restored and clamped to the
            // new length; a caret at 500 in a new 420-character report lands at 420.
            int caret = _txt.SelectionStart;
            _txt.Text = Report.Build(_day, DateTime.Now);
            _txt.SelectionStart = Math.Min(caret, _txt.TextLength);
        }

        private void SaveToFile()
        {
            using var dlg = new SaveFileDialog
            {
                Filter = "Text file (*.txt)|*.txt",
                FileName = $"summary-{_day.Date}.txt"
            };
            if (dlg.ShowDialog(this) != DialogResult.OK) return;
            // A failed write shows a warning and leaves the form open instead of throwing out of
            // the click handler.
            try { System.IO.File.WriteAllText(dlg.FileName, _txt.Text); }
            catch (Exception ex) { MessageBox.Show(this, "Could not save:\n" + ex.Message, "Save failed", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
        }
    }
}
