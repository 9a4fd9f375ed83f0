namespace Tasker
{
    // One day: its date and the notes typed into it.
    public class DayData
    {
        // yyyy-MM-dd, as it goes into file names.
        public string Date { get; set; }
        public string Notes { get; set; } = "";
    }
}
