/*
 * Entry point that shows the login dialog modally and runs the main window only if the dialog
 * closes with OK.
 */
using System;
using System.Windows.Forms;
using cyriZa.DLL;

namespace cyriZa
{
    static class Program
    {
        /// <summary>
        /// 程序入口：读取连接配置，登录，打开主窗体
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // This runs before the login form is created, so the connection setup is done first.
            AppCommon.SetCon();
            DialogResult result;
            using (FrmLogin frmLogin = new FrmLogin())
            {
                result = frmLogin.ShowDialog();
            }
            if (result == DialogResult.OK)
            {
                Application.Run(new FrmMain());
            }
        }
    }
}
