/*
 * Mutable holder for one storage position; LWuid is the int that MPositionsWarehouse replaces with
 * LWname text, and LrnCount is a string, not a number.
 */
namespace cyriZa.Model
{
        /// <summary>
        /// 货位
        /// </summary>
        public class MPositions
        {
            public int Luid { get; set; }
            public string Lname { get; set; }
            public string Lno { get; set; }
            public string Lprincipal { get; set; }
            public string LrnCount { get; set; }
            public int LWuid { get; set; }
            public string Lremark { get; set; }
            public bool LEnabled { get; set; }
        }
    
}
