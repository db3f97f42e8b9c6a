namespace cyriZa.Model
{
   /// <summary>
   /// Uses LSuid with a capital S, unlike Lsuid in the other sub classes.
   /// </summary>
   public class MInventorySub
    {
        public int LSuid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public int LStatus { get; set; }
    }
}
