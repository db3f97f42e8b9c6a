namespace cyriZa.Model
{
   /// <summary>
   /// Same per-row fields as MReturnSub: LAuid, Lepc and three LY texts.
   /// </summary>
   public class MScrappedSub
    {
        public int Lsuid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public string LYSuser { get; set; }
        public string LYDep { get; set; }
        public string LYFuser { get; set; }
    }
}
