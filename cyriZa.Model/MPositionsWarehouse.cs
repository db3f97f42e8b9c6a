namespace cyriZa.Model
{
        /// <summary>
        /// Same as MPositions, except that the int LWuid is replaced by the string LWname.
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
