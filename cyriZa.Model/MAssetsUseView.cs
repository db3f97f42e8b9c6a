/*
 * Flat holder repeating every MAssetsUse header property and the Lepc and LAuid of MAssetsUseSub,
 * followed by asset properties, so one object carries a joined row.
 */
namespace cyriZa.Model
{
   /// <summary>
   /// 资产领用单视图（单据、明细及资产信息）
   /// </summary>
   public class MAssetsUseView
    {
        public int Luid { get; set; }
        public string LNo { get; set; }
        public string LLUser { get; set; }
        public string LLDate { get; set; }
        public string LSUser { get; set; }
        public string LDepName { get; set; }
        public string LFUser { get; set; }
        public string Lepc { get; set; }
        public int LAuid { get; set; }
        public string LWno { get; set; }
        public string Lclass { get; set; }
        /// <summary>
        /// LDepID matches the int of the same name in MAssetsUse; a missing value reads as 0, not
        /// null.
        /// </summary>
        public int LDepID { get; set; }
        public string LClsTypeName { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public string LGdate { get; set; }
        public string LUse { get; set; }
        public int LStatus { get; set; }
        public string LReamrk { get; set; }
        public string Luser { get; set; }
        public string LDate { get; set; }
    }
}
