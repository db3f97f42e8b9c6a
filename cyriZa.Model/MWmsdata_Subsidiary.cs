/*
 * Mutable holder for one accessory row; Lqty and LAmount are strings here, unlike the int Lqty and
 * double LAmount of MWmsdata, so arithmetic needs parsing first.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产附属设备
    /// </summary>
    public class MWmsdata_Subsidiary
    {
        public int Lsuid { get; set; }
        public string Ltype { get; set; }
        public string Lname { get; set; }
        public string LGuige { get; set; }
        public string Lqty { get; set; }
        public string LAmount { get; set; }
        public string Lunit { get; set; }
        public string Lpz { get; set; }
        public string Lcf { get; set; }
        public int LStatus { get; set; }
        public string Lremark { get; set; }
    }
}
