/*
 * Holds one tag's use state; the department is carried both as the int LSYDepUid and as
 * LSYDepName, with nothing here keeping them in step.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产标签（使用状态）
    /// </summary>
    public class MStock
    {
        public int LAuid { get; set; }

        public string Lepc { get; set; }

        public string LSUser { get; set; }
        public int LSYDepUid { get; set; }
        public string LSYDepName { get; set; }

        public string LFUser { get; set; }

        public int LStatus { get; set; }
    }
}
