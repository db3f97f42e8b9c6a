/*
 * Holds one image as a byte array with its name; assigning Limage stores the array reference, not
 * a copy.
 */
using System;

namespace cyriZa.Model
{
    /// <summary>
    /// 资产图片
    /// </summary>
    public class MWmsdata_Image
    {
        public int Lsuid { get; set; }
        public byte[] Limage { get; set; }
        public String LimageName { get; set; }
    }
}
