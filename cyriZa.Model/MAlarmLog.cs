/*
 * Plain holder for one alarm log entry; LDateTime is a string, so no date format is enforced.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 报警日志
    /// </summary>
    public class MAlarmLog
    {
        public int Luid { get; set; }
        public string Lname { get; set; }
        public string LDateTime { get; set; }
        public string LReason { get; set; }
    }
}
