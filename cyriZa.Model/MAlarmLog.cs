namespace cyriZa.Model
{
    /// <summary>
    /// Alarm log entry; LDateTime is plain text, so no date format is checked here.
    /// </summary>
    public class MAlarmLog
    {
        public int Luid { get; set; }
        public string Lname { get; set; }
        public string LDateTime { get; set; }
        public string LReason { get; set; }
    }
}
