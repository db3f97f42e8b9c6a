namespace cyriZa.Model
{
        /// <summary>
        /// LWuid is an int, while LrnCount is a string and must be parsed before any arithmetic.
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
