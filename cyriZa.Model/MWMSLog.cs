/*
 * Holds one operation log entry; Luid is a string and Ldate a DateTime, which is DateTime.MinValue
 * until set.
 */
using System;

namespace cyriZa.Model
{
   /// <summary>
   /// 操作日志
   /// </summary>
   public class MWMSLog
    {
        public string Luid { get; set; }
        public string Luser { get; set; }
        public DateTime Ldate { get; set; }
        public string Lip { get; set; }
        public string LContent { get; set; }
        public string Lsql { get; set; }
    }
}
