/*
 * Data holder pairing a tag's EPC text with an integer id.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 单据审核的资产标签（EPC及资产ID）
    /// </summary>
    public class MUseSave
    {
        public string EPC { get; set; }
        public int LAuid { get; set; }
    }
}
