namespace cyriZa.Model
{
   /// <summary>
   /// Carries two int ids, Luid and Lluid, and an int LStatus; all read 0 if unset.
   /// </summary>
   public  class MAssetsType
    {
        public int Luid { get; set; }
        public int Lluid { get; set; }
        public string Lname { get; set; }
        public string Ljczl { get; set; }
        public string LUnit { get; set; }
        public string Lzj { get; set; }
        public string Lxz { get; set; }
        public string LRemark { get; set; }
        public int LStatus { get; set; }
    }
}
