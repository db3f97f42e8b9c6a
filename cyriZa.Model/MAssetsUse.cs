/*
 * Mutable holder for one issue form header; the department is carried both as LDepID and as
 * LDepName, and nothing here keeps the two in step.
 */
namespace cyriZa.Model
{
   /// <summary>
   /// 资产领用单
   /// </summary>
   public class MAssetsUse
    {
        public int Luid { get; set; }
        public string LNo { get; set; }
        public string LLUser { get; set; }
        public string LLDate { get; set; }
        public string LSUser { get; set; }
        public int LDepID { get; set; }
        public string LDepName { get; set; }
        public string LFUser { get; set; }
        public string LReamrk { get; set; }
        public string Luser { get; set; }
        public string LDate { get; set; }
    }
}
