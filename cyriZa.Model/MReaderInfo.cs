namespace cyriZa.Model
{
   /// <summary>
   /// Pairs an int Handle with Lxlh, the same field name used in MReaders.
   /// </summary>
   public class MReaderInfo
    {
        public int Handle { get; set; }

        public string Lxlh { get; set; }
    }
}
