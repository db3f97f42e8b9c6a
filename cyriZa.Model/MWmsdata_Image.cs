using System;

namespace cyriZa.Model
{
    /// <summary>
    /// Limage holds the whole image in memory and is null until set.
    /// </summary>
    public class MWmsdata_Image
    {
        public int Lsuid { get; set; }
        public byte[] Limage { get; set; }
        public String LimageName { get; set; }
    }
}
