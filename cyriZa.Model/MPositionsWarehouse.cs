/*
 * Same properties as MPositions except that the int LWuid becomes the string LWname, so code
 * mapping between the two must handle that one property separately.
 */
namespace cyriZa.Model
{
        /// <summary>
        /// 货位（含所属仓库名称）
        /// </summary>
        public class MPositionsWarehouse
        {
            public int Luid { get; set; }
            public string Lname { get; set; }
            public string Lno { get; set; }
            public string Lprincipal { get; set; }
            public string LrnCount { get; set; }
            public string LWname { get; set; }
            public string Lremark { get; set; }
            public bool LEnabled { get; set; }
        }
    
}
