/*
 * Writes a byte array to a file at the given path, replacing any file already there.
 */
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;

namespace cyriZa.Common
{
    public class AppHelper
    {
        /// <summary>
        /// 字节转文件
        /// </summary>
        /// <param name="buff"></param>
        /// <param name="savepath"></param>
        public static void Bytes2File(byte[] buff, string savepath)
        {
            //如果已有文件，直接删除
            if (File.Exists(savepath))
            {
                File.Delete(savepath);
            }
            // FileMode.CreateNew throws IOException when the file exists, which is why any
            // existing file is deleted first.
            FileStream fs = new FileStream(savepath, FileMode.CreateNew);
            BinaryWriter bw = new BinaryWriter(fs);
            bw.Write(buff, 0, buff.Length);

            bw.Close();
            fs.Close();
        }
    }
}
