namespace cyriZa.Model
{
   /// <summary>
   /// Unlike borrowing, LGHDate and LJYStatus are kept on each row here, not on the header.
   /// </summary>
   public  class MAssetsServiceSub
    {
        public int Lsuid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public string LGHDate { get; set; }
        public int LJYStatus { get; set; }
    }
}
