/*
 * Holds one column name and its value, both as strings, for import.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产导入的列名及值
    /// </summary>
    public class MWmsdataImport
    {
       public string Lname { get; set; }
        public string Lval { get; set; }
    }
}
