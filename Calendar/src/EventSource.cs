namespace Calendar
{
    /// <summary>
    /// One row of __CalendarEventsSource__ the user may see; its Id is the key in
    /// Calendar.eventSource.
    /// </summary>
    public class EventSource
    {
        public string Name { get; set; }
        public string FuncName { get; set; }
        public string DefAggFuncCallType { get; set; }
        public string CDesc { get; set; }
    }
}
