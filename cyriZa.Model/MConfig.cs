/*
 * Holds three settings; LISReview is a bool that reads false until set.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 系统设置
    /// </summary>
    public class MConfig
    {
        public string LTitle { set; get; }
        public string LPrefix { set; get; }
        public bool LISReview { set; get; }
    }
}
