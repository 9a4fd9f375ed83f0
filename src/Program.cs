/*
 * Opens the summary form on a new, empty day record dated today.
 */
using System;
using System.Windows.Forms;

namespace Tasker
{
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var day = new DayData { Date = DateTime.Today.ToString("yyyy-MM-dd") };
            Application.Run(new SummaryForm(day));
        }
    }
}
