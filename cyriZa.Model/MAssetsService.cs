/*
 * Mutable holder for one repair form header; it has the same shape as MAssetsBorrow without
 * LGHDate, with LW-prefixed names where that class has LJY-prefixed ones.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产维修单
    /// </summary>
    public class MAssetsService
    {
        public int  Luid { get; set; }
        public string LNo { get; set; }
        public string LWUser { get; set; }
        public string LWDate { get; set; }
        public string LWRea { get; set; }
        public string LReamrk { get; set; }
        public string Luser { get; set; }
        public string LDate { get; set; }
    }
}
