/*
 * Renders a day as text: its date, the generation time, a blank line, then each notes line.
 */
using System;
using System.Text;

namespace Tasker
{
    // Builds the summary text of a day.
    public static class Report
    {
        public static string Build(DayData day, DateTime now)
        {
            var sb = new StringBuilder();
            sb.AppendLine("Summary for " + day.Date);
            sb.AppendLine("Generated " + now.ToString("yyyy-MM-dd HH:mm"));
            sb.AppendLine();
            sb.AppendLine("Notes:");
            // Both CRLF and LF split lines and empty lines are kept, so empty notes still give one
            // blank line.
            foreach (var line in day.Notes.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
                sb.AppendLine(line);
            return sb.ToString();
        }
    }
}
