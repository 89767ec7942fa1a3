namespace Calendar
{
    /// <summary>
    /// One cell of the month grid, keyed row * 7 + column in Calendar._dictionary.
    /// </summary>
    public struct CellInfo
    {
        public string shamsiDay;
        public string miladiDay;
        public string hijriDay;
        public bool dayOffs;
        public string eventDay;
        public string totalEvents;
        public bool multiEvent;
    }
}
