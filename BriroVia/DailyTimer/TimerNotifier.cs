namespace BriroVia.DailyTimer
{
    /// <summary>
    /// A time of day to fire at: Hour:Minute every day, or :Minute of every hour when EveryHour is set.
    /// </summary>
    public struct TimerNotifier
    {
        public bool EveryHour { get; set; }
        public int Hour { get; set; }
        public int Minute { get; set; }

        public override string ToString()
        {
            return EveryHour ? $"every hour at :{Minute:00}" : $"{Hour:00}:{Minute:00}";
        }
    }
}
