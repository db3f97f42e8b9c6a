/*
 * Drives an RFID reader through StaticClassReaderB calls. OpenComPort finds and opens a port,
 * WriteEPC and ReadEPC work with a tag through it, and CloseComPort releases it. The three fields
 * carry state between calls, so OpenComPort must succeed before the others are used. Hex text is
 * converted to bytes on the way in and back to hex on the way out, and numeric result codes become
 * Chinese messages.
 */
using System;
using System.Text;
using ReaderB;

namespace cyriZa.DLL
{
    public class DLLRFIDWtiteEPCHelper
    {
        /// <summary>
        /// Handle filled in by AutoOpenComPort. It stays -1 until a port is opened and is passed to
        /// every reader call.
        /// </summary>
        private Int32 frmcomportindex = -1;
        /// <summary>
        /// Reader address, passed by ref to every call, so any value the library writes back
        /// carries into later calls.
        /// </summary>
        private Byte fComAdr = 0xFF;
        /// <summary>
        /// Port number reported by AutoOpenComPort; it is used only to close that port.
        /// </summary>
        private int DefPort = 0;

        /// <summary>
        /// 打开读写器端口（成功返回0）
        /// </summary>
        public Int32 OpenComPort()
        {
            Int32 port = 0;
            Byte baud = 4;

            // port and fComAdr are both in/out; after the call, port holds the opened port, which
            // is kept in DefPort.
            Int32 openresult = StaticClassReaderB.AutoOpenComPort(ref port, ref fComAdr, baud, ref frmcomportindex);
            DefPort = port;
            return openresult;
        }

        /// <summary>
        /// 关闭端口（成功返回0）
        /// </summary>
        /// <returns></returns>
        public Int32 CloseComPort()
        {
            return StaticClassReaderB.CloseSpecComPort(DefPort);
        }
        /// <summary>
        /// 写入EPC（返回写入结果描述）
        /// </summary>
        /// <param name="StrEPC"></param>
        /// <returns></returns>
        public string WriteEPC(string StrEPC)
        {
            string result = "";

            Int32 errorcode = 0;
            // Data length in bytes: 24 hex digits give 12. Convert.ToByte throws from 512 digits
            // upward, since that exceeds 255.
            byte Length = Convert.ToByte(StrEPC.Length / 2);

            byte[] Wdt = HexStringToByteArray(StrEPC);
            byte[] AccessPwf = HexStringToByteArray("00000000");

            // errorcode is written by the library and is read only when cmdRet is 0xFC.
            Int32 cmdRet = StaticClassReaderB.WriteEPC_G2(ref fComAdr, AccessPwf, Wdt, Length, ref errorcode, frmcomportindex);
            if (cmdRet == 0)
            {
                result = "写入成功";
            }
            else
            {
                result = GetReturnCodeDesc(cmdRet);
                //电子标签返回错误代码时，附上错误代码的描述
                if (cmdRet == 0xFC)
                {
                    // An error code missing from GetErrorCodeDesc gives an empty suffix, so the
                    // message ends with the colon.
                    result += "：" + GetErrorCodeDesc(errorcode);
                }
            }
            return result;
        }

        /// <summary>
        /// 读取EPC（返回EPC 为空时 msg）
        /// </summary>
        /// <returns></returns>
        public string ReadEPC(out string msg)
        {
            msg = "";
            Int32 cardCount = 0;
            Int32 totalLength = 0;
            string EnumStr = "";
            // Receives the raw inventory output; totalLength tells how many leading bytes are
            // used.
            Byte[] EPCList = new Byte[5000];
            Int32 result = StaticClassReaderB.Inventory_G2(ref fComAdr, 0x00, 0, 0, EPCList, ref totalLength, ref cardCount, frmcomportindex);
            // Codes 1 to 4 and 251 all count as a read, so 251, described as no tag, gives an
            // empty msg rather than a description. Any other code leaves the return value empty
            // and fills msg.
            if (result == 1 | result == 2 | result == 3 | result == 4 | result == 251)
            {
                //读取标签成功
                Byte[] epc = new Byte[totalLength];
                // Only the used part is copied, so the hex string has totalLength*2 digits.
                Array.Copy(EPCList, epc, totalLength);
                EnumStr = ByteArrayToHexString(epc);
            }
            else
            {
                msg = GetReturnCodeDesc(result);
            }
            return EnumStr;
        }

        /// <summary>
        /// 返回命令代码的描述
        /// </summary>
        /// <param name="cmdRet"></param>
        /// <returns></returns>
        private string GetReturnCodeDesc(int cmdRet)
        {
            // Unlisted codes give an empty string. Codes 0x01 to 0x04 and 0x15 to 0x18 share the
            // same four texts.
            switch (cmdRet)
            {
                // 操作成功
                case 0x00:
                    return "操作成功";
                //询查时间结束前返回
                case 0x01:
                    return "询查时间结束前返回";
                //指定的询查时间溢出
                case 0x02:
                    return "指定的询查时间溢出";
                //本条消息之后，还有消息
                case 0x03:
                    return "本条消息之后，还有消息";
                //读写模块存储空间已满
                case 0x04:
                    return "读写模块存储空间已满";
                //未识别到标签，请确认标签是否完好
                case 0x05:
                    return "未识别到标签，请确认标签是否完好";
                //销毁密码错误
                case 0x09:
                    return "销毁密码错误";
                //销毁密码不能为全0
                case 0x0a:
                    return "销毁密码不能为全0";
                //电子标签不支持该命令
                case 0x0b:
                    return "电子标签不支持该命令";
                //对该命令，访问密码不能为全0
                case 0x0c:
                    return "对该命令，访问密码不能为全0";
                //电子标签已经被设置了读保护，不能再次设置
                case 0x0d:
                    return "电子标签已经被设置了读保护，不能再次设置";
                //电子标签没有被设置读保护，不需要解锁
                case 0x0e:
                    return "电子标签没有被设置读保护，不需要解锁";
                //有字节空间被锁定，写入失败
                case 0x10:
                    return "有字节空间被锁定，写入失败";
                //不能锁定 
                case 0x11:
                    return "不能锁定";
                //已经锁定，不能再次锁定
                case 0x12:
                    return "已经锁定，不能再次锁定";
                //参数保存失败,但设置的值在读写模块断电前有效
                case 0x13:
                    return "参数保存失败,但设置的值在读写模块断电前有效";
                //无法调整
                case 0x14:
                    return "无法调整";
                //询查时间结束前返回
                case 0x15:
                    return "询查时间结束前返回";
                //指定的询查时间溢出
                case 0x16:
                    return "指定的询查时间溢出";
                //本条消息之后，还有消息
                case 0x17:
                    return "本条消息之后，还有消息";
                //读写模块存储空间已满
                case 0x18:
                    return "读写模块存储空间已满";
                //电子不支持该命令或者访问密码不能为0
                case 0x19:
                    return "电子不支持该命令或者访问密码不能为0";
                //有电子标签，但通信不畅，无法操作
                case 0xFA:
                    return "有电子标签，但通信不畅，无法操作";
                //无电子标签可操作
                case 0xFB:
                    return "无电子标签可操作";
                //电子标签返回错误代码
                case 0xFC:
                    return "电子标签返回错误代码";
                //命令长度错误
                case 0xFD:
                    return "命令长度错误";
                //不合法的命令
                case 0xFE:
                    return "不合法的命令";
                //参数错误
                case 0xFF:
                    return "参数错误";
                //'通讯错误
                case 0x30:
                    return "通讯错误";
                //CRC校验错误
                case 0x31:
                    return "CRC校验错误";
                //返回数据长度有错误
                case 0x32:
                    return "返回数据长度有错误";
                //通讯繁忙，设备正在执行其他指令
                case 0x33:
                    return "通讯繁忙，设备正在执行其他指令";
                //繁忙，指令正在执行
                case 0x34:
                    return "繁忙，指令正在执行";
                //端口已打开
                case 0x35:
                    return "端口已打开";
                //端口已关闭
                case 0x36:
                    return "端口已关闭";
                //无效句柄
                case 0x37:
                    return "无效句柄";
                //无效端口
                case 0x38:
                    return "无效端口";
                case 0xEE:
                    return "返回指令错误";
            }
            return "";
        }

        /// <summary>
        /// 返回错误代码的描述
        /// </summary>
        /// <param name="cmdRet"></param>
        /// <returns></returns>
        private string GetErrorCodeDesc(int cmdRet)
        {
            // Describes the tag error code that WriteEPC receives; unlisted codes give an empty
            // string.
            switch (cmdRet)
            {
                case 0x00:
                    return "其它错误";
                case 0x03:
                    return "存储器超限或不被支持的PC值";
                case 0x04:
                    return "存储器锁定";
                case 0x0b:
                    return "电源不足";
                case 0x0f:
                    return "非特定错误";
            }
            return "";
        }

        /// <summary>
        /// 十六进制字符串转字节数组
        /// </summary>
        /// <returns></returns>
        private byte[] HexStringToByteArray(string s)
        {
            // Spaces are removed first, so "AA BB" and "AABB" both give {0xAA, 0xBB}. An odd digit
            // count makes the last Substring throw, and a non-hex digit makes Convert.ToByte
            // throw.
            s = s.Replace(" ", "");

            byte[] buffer = new byte[s.Length / 2];
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }
        /// <summary>
        /// 字节数组转十六进制字符串
        /// </summary>
        /// <returns></returns>
        private string ByteArrayToHexString(byte[] data)
        {
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0'));
            return sb.ToString().ToUpper();
        }
    }
}
