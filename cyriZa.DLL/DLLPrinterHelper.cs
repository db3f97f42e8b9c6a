using System;
using System.Text;
using System.Runtime.InteropServices;

namespace cyriZa.DLL
{
    public class DLLPrinterHelper
    {
        #region 动态库方法

        /// <summary>
        /// 此函数为打开或者重新设置使用端口,耗材类型走向，函数将创建并分配内存区于打印机接口中，若返回值为0表示端口已经打开
        /// 所有的参数设置和操作都为打印机相关
        /// </summary>
        /// <param name="pn">端口号 LPT1 : 0 ,LPT2 : 1 , LPT3 : 2 , COM1 : 3 , COM2 : 4 , COM3 : 5 , COM4 : 6 , COM5 : 7 , COM6 : 8 , USB : 9</param>
        /// <returns>返回值大于0代表 端口被锁 和 USB没有驱动</returns>
        [DllImport("ZMPCL.dll")]
        public static extern int OpenPort(int pn);

        /// <summary>
        /// 此函数用来设置打印速度
        /// </summary>
        /// <param name="px">打印速度 1-9</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_SetPrintSpeed(uint px);

        /// <summary>
        /// 此函数用来打印时的打印浓度
        /// </summary>
        /// <param name="id">打印浓度 0-17</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_SetDarkness(uint id);

        /// <summary>
        /// 此函数为关闭与打印机连通的端口并释放已分配的内存空间
        /// </summary>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ClosePort();

        /// <summary>
        /// 此函数用来执行打印命令，使打印机打印缓冲区中的内容。
        /// </summary>
        /// <param name="number">打印的份数</param>
        /// <param name="cpnumber">打印的节距</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_PrintLabel(uint number, uint cpnumber);
        /// <summary>
        /// 打印小TrueType字符 当flag为False且font_id !=10时条码打印方式为GDI打印模式
        /// 24点前 一次最多支持打印20个汉字；24点后 一次性最多支持打印10个汉字
        /// *x, *y,,将要写入字符串的坐方式标                     
        /// *iFormHeight 文字字符高度             
        /// *iFormWidth 文字宽度
        /// iFormName Truetype字型名称，如“宋体”,”Arial”, iSpin是文字旋转方式（ 0:no旋转 90:向右旋转90度 180:向右旋转180度 270:向右旋转270度)
        /// *iWeight 字体磅数  ( 1-1000 常规:400 加粗:700)
        /// *iItatic 是否倾斜( 1 Ltalic 0 no Itatic)
        /// *iUnline 是否有下划线( 1 UnLine 0 No UnLine)
        /// *iStrikeOut 是否有删除线( 1 StrikeOut 0 No StrikeOut)
        /// iCodeID       条码名称
        ///        ID   条码类型
        ///        1   "Code128自动"
        ///        2   "Code128A"
        ///        3   "Code128B"
        ///        4   "Code128C"
        ///        5   "EAN128自动"
        ///        6   "EAN128A"
        ///        7   "EAN128B"
        ///        8   "EAN128C"
        ///        9   "UCC128"   *
        ///        10  "EAN-8"
        ///        11  "EAN-13"
        ///        12  "UPC-A"
        ///        13  "UPC-E0"
        ///        14  "UPC-E1"
        ///        15  "Code39"
        ///        16  "ITF码"
        ///        17  "混合128码"
        ///        18  "CodeBar码 NW-7"
        ///        19  "MSI码"
        ///        20  "PostNet码"
        ///        21  "25码-国际标准"  *
        ///        22  "25码-工业码"   *
        ///        23  "25码-矩阵码"   *
        ///        24  "49码 接收:0-9 A-Z -. and Space"
        ///        25  "海星码"   *
        ///        26  "码11"
        ///        27  "48位方码"
        ///        28  "Code93码"
        ///        29  "3CODE25码"
        ///        30  "UPU"  *
        ///  iBarWide 窄条码宽度( 1-10) 
        /// iBarHigh 条码高度 1---1000, 当设为1时 为小条码条高,且不支持字体打印,必须先设置字体再设置条码高度,并打印字符
        /// 当flag为False且font_id !=10时条码打印方式为GDI打印模式
        /// </summary>
        /// <param name="x">条码开始的X坐标</param>
        /// <param name="y">条码开始的Y坐标</param>
        /// <param name="FHeight">文字字符高度</param>
        /// <param name="FWidth">文字宽度</param>
        /// <param name="FType">Truetype字型名称</param>
        /// <param name="Fspin">文字旋转方式（ 0:no旋转 90:向右旋转90度 180:向右旋转180度 270:向右旋转270度</param>
        /// <param name="FWeight">字体磅数  ( 1-1000 常规:400 加粗:700)</param>
        /// <param name="FItalic">是否倾斜( 1 Ltalic 0 no Itatic)</param>
        /// <param name="FUnline">是否有下划线( 1 UnLine 0 No UnLine)</param>
        /// <param name="FStrikeOut">是否有删除线( 1 StrikeOut 0 No StrikeOut)</param>
        /// <param name="id_name">条码名称</param>
        /// <param name="data">条码数据</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll", CharSet = CharSet.Unicode)]
        public static extern int ZM_DrawTextTrueTypeW(int x, int y, int FHeight, int FWidth, string FType, int Fspin, int FWeight, bool FItalic, bool FUnline, bool FStrikeOut, string id_name, string data);

        /// <summary>
        /// UNICODE编码
        /// 打印小的条码  文字小条码一次性打印多个条码也占 65535 字符， 打印下载图片名字限制为12个字符。
        /// 大的条码打印长度限制有所不同，下载图片打印长度最长可以时 65535，打印字体会略小
        /// （此条码打印时 不会影响当前打印语言的切换）
        /// </summary>
        /// <param name="px">起始点X坐标值</param>
        /// <param name="py">起始点Y坐标值</param>
        /// <param name="pdirec">方向</param>
        /// <param name="pCode">类型</param>
        /// <param name="pHorizontal">水平方向初始宽度</param>
        /// <param name="pVertical">垂直方向初始宽度</param>
        /// <param name="pbright">带汉字时为字体大小，8字体有小、中、大三种字体；24字体有大、小两种字体</param>
        /// <param name="ptext">文字，为字母或着0，其中0：不可识读，1：识读  LL:左下  LR:右下  UL: 左上  UR: 右上  L:左  R:右  U:上  D: 下</param>
        /// <param name="pstr">打印的字符串</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_DrawBarcode(uint px, uint py, uint pdirec, String pCode, uint pHorizontal, uint pVertical, uint pbright, char ptext, string pstr);

        /// <summary>
        /// 设置标签高度及间隙距离
        /// </summary>
        /// <param name="lheight">标签高度</param>
        /// <param name="gapH">标签间隙距离</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_SetLabelHeight(uint lheight, uint gapH);

        /// <summary>
        /// 设置标签宽度
        /// </summary>
        /// <param name="lwidth">标签宽度</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_SetLabelWidth(uint lwidth);

        /// <summary>
        /// 如果需要清除内存里面的画图的数据，建议使用该语句，让打印机开始新标签的排版和缓存。
        /// </summary>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_ClearBuffer();

        /// <summary>
        /// 绘制矩形
        /// </summary>
        /// <param name="px">矩形起始点X坐标值</param>
        /// <param name="py">矩形起始点Y坐标值</param>
        /// <param name="thickness">粗细线条的点数</param>
        /// <param name="pEx">矩形结束点X坐标值</param>
        /// <param name="pEy">矩形结束点Y坐标值</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_DrawRectangle(uint px, uint py, uint thickness, uint pEx, uint pEy);

        /// <summary>
        /// 绘制反色线条
        /// </summary>
        /// <param name="px">反色线条起始点X坐标值</param>
        /// <param name="py">反色线条起始点Y坐标值</param>
        /// <param name="pLength">反色线条长度</param>
        /// <param name="pH">反色线条高度</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_DrawLineOr(uint px, uint py, uint pLength, uint pH);

        #region 暂时废弃未用的方法

        /// <summary>
        /// 打印二维码
        /// </summary>
        /// <param name="x"> 横坐标 </param>
        /// <param name="y"> 纵坐标 </param>
        /// <param name="w"> 窄条码宽度 </param>
        /// <param name="v"> 宽条码宽度 </param>
        /// <param name="o"> 旋转角度 0：不旋转  90：顺时针旋转90°  180：顺时针旋转180°  270：顺时针旋转270°</param>
        /// <param name="r"> 条码模式  0：纠错级别L   1：纠错级别M   2：纠错级别Q    3：纠错级别H </param>
        /// <param name="m"> 单元宽度  值为1-32 纠错能力会随着单元宽度的增加而提高，但是所需条码尺寸会比较大 建议值 6 </param>
        /// <param name="g"> 选择外观  值为1-4  外概越大，条码所需尺寸会增大 </param>
        /// <param name="s"> 自动模式  0:自动产生最小尺寸的条码   1-40：外观尺寸(版本)，若设定值太小，则系统会自动调整至足够容纳的尺寸 </param>
        /// <param name="pstr"> 打印的字符串 </param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_DrawBar2D_QR(uint x, uint y, uint w, uint v, uint o, uint r, uint m, uint g, uint s, string pstr);

        /// <summary>
        /// 打印PDF417条码
        /// 大容量的代码，大约设想规模相当于三个 1-D 的条码或 800 个代码字附近
        /// </summary>
        /// <param name="x">小条码开始的 X 座标</param>
        /// <param name="y">小条码开始的 Y 座标</param>
        /// <param name="w">窄条码模块的宽度</param>
        /// <param name="v">段位高度</param>
        /// <param name="s">安全水平</param>
        /// <param name="c">列数</param>
        /// <param name="px">功能代码字数</param>
        /// <param name="py">PDF 417的对等性容量</param>
        /// <param name="r">行数</param>
        /// <param name="l">宽的Row-heigh倍数</param>
        /// <param name="t">底部的Row-heigh倍数</param>
        /// <param name="o">是否反色打印</param>
        /// <param name="pstr">输入的代码</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_DrawBar2D_Pdf417(uint x, uint y, uint w, uint v, uint s, uint c, uint px, uint py, uint r, uint l, uint t, uint o, string pstr);

        /// <summary>
        /// 从内存卡里面删掉图片
        /// </summary>
        /// <param name="pid">需要删除的图片名称，不能带后缀</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_PcxGraphicsDel(String pid);

        /// <summary>
        /// 从电脑下载图片到打印机中
        /// </summary>
        /// <param name="pcxname"></param>
        /// <param name="pcxpath"></param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_PcxGraphicsDownload(String pcxname, String pcxpath);

        /// <summary>
        /// 打印PCX
        /// </summary>
        /// <param name="px">X坐标</param>
        /// <param name="py">Y坐标</param>
        /// <param name="gname">下载的图片名字</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_DrawPcxGraphics(uint px, uint py, string gname);

        /// <summary>
        ///  绘制文本
        /// </summary>
        /// <param name="px">X坐标</param>
        /// <param name="py">Y坐标</param>
        /// <param name="pdirec">方向</param>
        /// <param name="pFont">字体ID（0～9W）共11种字体。</param>
        /// <param name="pHorizontal">横向放大倍数</param>
        /// <param name="pVertical">垂直方向放大倍数</param>
        /// <param name="ptext">为字母或着0，其中0：不可识读，1：识读</param>
        /// <param name="pstr">打印的字符串</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_DrawText(uint px, uint py, uint pdirec, uint pFont, uint pHorizontal, uint pVertical, char ptext, string pstr);

        /// <summary>
        ///  绘制高频标签UID
        /// </summary>
        /// <param name="px">X坐标</param>
        /// <param name="py">Y坐标</param>
        /// <param name="pdirec">方向</param>
        /// <param name="pFont">字体ID（0～9W）共11种字体。</param>
        /// <param name="pHorizontal">横向放大倍数</param>
        /// <param name="pVertical">垂直方向放大倍数</param>
        /// <param name="pPort">端口</param>
        /// <param name="ptext">为字母或着0，其中0：不可识读，1：识读</param>
        /// <param name="PrintEn">是否打印内存中原有的数据, 1为打印原有的EPC编码数据。</param>
        /// <param name="pstr">打印的字符串</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_DrawHFRFID_UID(uint px, uint py, uint pdirec, uint pFont, uint pHorizontal, uint pVertical, uint pPort, char ptext, bool PrintEn, string pstr);

        /// <summary>
        ///  打印机读取RFID数据信息
        /// </summary>
        /// <param name="nDataBlock">必须从0开始，0：标签本身UID   1：附加数据区第一个块   2：附加数据区第二个块   n：依此递增到标签允许的最大附加块数</param>
        /// <param name="Port">端口</param>
        /// <param name="nRFPower">读取标签浓度 范围 0-17  数值越大越浓</param>
        /// <param name="bFeed">是否进纸，FALSE 不进纸，TRUE 进纸</param>
        /// <param name="FirstBlock">表示要读取的首个附加数据块</param>
        /// <param name="BlockNum">读取块的数量</param>
        /// <param name="GetData">获取标签的数据， </param>
        /// <param name="timeout_ms">设置超时时间</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_HF_GetTagInfo(int nDataBlock, int Port, int nRFPower, bool bFeed, int FirstBlock, int BlockNum, StringBuilder GetData, int timeout_ms);

        /// <summary>
        ///  读取高频的UID
        /// </summary>
        /// <param name="Port">端口</param>
        /// <param name="GetData">获取UID</param>
        /// <param name="timeout_ms">设置超时时间</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_GetHfRfidUID_Usb(int Port, StringBuilder GetData, int timeout_ms);

        /// <summary>
        ///  RFID初始化
        /// </summary>
        /// <param name="Format">初始化标签格式, 定义的格式有  SECTRA、ALL-AFI64、Address-AFI64、Address</param>
        /// <param name="RfType">所使用的标签类型，0 表示 Tag_It标签，1，表示ICode标签</param>
        /// <param name="ErrTimes">读写失败后的重复读写次数（3～10）</param>
        /// <param name="Power">标签射频功率（0～17）</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_HF_RfidFormat(int Format, int RfType, int ErrTimes, int Power);

        /// <summary>
        /// 打印高频标签UID（EX）
        /// </summary>
        /// <param name="px">X坐标</param>
        /// <param name="py">Y坐标</param>
        /// <param name="pdirec">方向</param>
        /// <param name="pFont">字体ID（0～9W）共11种字体。</param>
        /// <param name="pHorizontal">横向放大倍数</param>
        /// <param name="pVertical">垂直方向放大倍数</param>
        /// <param name="pPort">端口</param>
        /// <param name="ptext">为字母或着0，其中0：不可识读，1：识读</param>
        /// <param name="PrintEn">是否打印内存中原有的数据, 1为打印原有的EPC编码数据。</param>
        /// <param name="pstr">打印的字符</param>
        /// <param name="pError">打印的错误信息</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_DrawHFRFID_UID_EX(uint px, uint py, uint pdirec, uint pFont, uint pHorizontal, uint pVertical, uint pPort, char ptext, bool PrintEn, string pstr, string pError);

        /// <summary>
        /// 高频标签读写信息
        /// 先用ZM_HF_RfidFormat()设置了RFID类型,功率等相关内容，再构造数据格式，最后用些函数读写数据
        /// </summary>
        /// <param name="RWFormat">Data to write RFID = 0, Data to write RFID = 1</param>
        /// <param name="FirstBlock">表示要读写的首个附加数据块</param>
        /// <param name="BlockNum">读写块的数量</param>
        /// <param name="pstr">获取的数据或者写的数据</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_HF_RW_RfidData(uint RWFormat, uint FirstBlock, uint BlockNum, StringBuilder pstr);

        /// <summary>
        /// 打印机设置USE区的锁
        /// </summary>
        /// <param name="Mode">锁仓口令. 0 : 设置密码(4Byte); 1 : 锁定USE区; 2 : 解锁USE区; 3 : 永久锁定USE区'</param>
        /// <param name="Area">0 EPC Area; 1 TID Memory Area; 2 USE Memory Area</param>
        /// <param name="pstr"></param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_SetRFTagPassWLock(int Mode, int Area, string pstr);

        /// <summary>
        /// RFID标签的读、写、擦除和格式化
        /// </summary>
        /// <param name="RWMode">模式 Write RFID = 0, Read RFID = 1, Erase RFID = 2, format RFID = 3</param>
        /// <param name="Format">数据格式 SECTRA, ALL-AFI64, Address-AFI64,Address,SECTRA, ALL-AFI64, Address-AFI64, Address </param>
        /// <param name="StartBlock">写数据的起始块  16个字节为一块</param>
        /// <param name="DataNum">写数据的字节数</param>
        /// <param name="Area">Binding area, LOCK_EPC_Area=0, LOCK_TID_Area=1, LOCK_USE_Area=2;</param>
        /// <param name="pstr">写的数据或获取的数据</param>
        /// <returns></returns>
        [DllImport("ZMPCL.dll")]
        public static extern int ZM_RW_RfidFormat(int RWMode, int Format, int StartBlock, int DataNum, int Area, StringBuilder pstr);
        #endregion
        #endregion
    }
}
