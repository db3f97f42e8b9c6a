/*
 * Export dialog that copies a ListView's column headers and rows into a DataTable named after the
 * title. It hands the table to ExcelHelper.RenderToExcel with the chosen path. The path starts as
 * the title plus .xls in My Documents and can be replaced through a save dialog.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using cyriZa.DLL;

namespace cyriZa.PublicFrm
{
    /// <summary>
    /// 导出Excel：把列表的列头和行写入选择的.xls文件，写成后返回OK
    /// </summary>
    public class FrmExportcs : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;
        private Label label1;
        private DevComponents.DotNetBar.Controls.TextBoxX txt_path;

        private string title = "";
        private ListView lv = null;
        private ExcelHelper excelHelper = new ExcelHelper();

        public FrmExportcs(string title, ListView lv)
        {
            InitializeComponent();
            this.title = title;
            this.lv = lv;
        }

        private void FrmExportcs_Load(object sender, EventArgs e)
        {
            this.Text = "导出 - " + title;
            txt_path.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), title + ".xls");
        }

        /// <summary>
        /// 选择保存位置
        /// </summary>
        private void ButtonX1_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Excel文件(*.xls)|*.xls";
            sfd.FileName = title + ".xls";
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Cancelling the dialog leaves the current path unchanged.
                txt_path.Text = sfd.FileName;
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        private void ButtonX2_Click(object sender, EventArgs e)
        {
            string path = txt_path.Text.Trim();
            if (path == "")
            {
                MessageBox.Show("请选择保存位置！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataTable dt = new DataTable(title);
            for (int i = 0; i < lv.Columns.Count; i++)
            {
                // Columns keep default names and carry the header text only as Caption, one per
                // ListView column and in the same order.
                dt.Columns.Add().Caption = lv.Columns[i].Text;
            }
            foreach (ListViewItem item in lv.Items)
            {
                DataRow dr = dt.NewRow();
                // Both bounds are checked. A row with fewer subitems leaves its last cells unset,
                // and subitems beyond the header count are dropped. With 5 headers and a row of 3
                // subitems, cells 3 and 4 stay empty.
                for (int i = 0; i < dt.Columns.Count && i < item.SubItems.Count; i++)
                {
                    dr[i] = item.SubItems[i].Text;
                }
                dt.Rows.Add(dr);
            }
            // On failure the dialog stays open so another path can be tried.
            if (excelHelper.RenderToExcel(dt, path))
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                MessageBox.Show("导出失败，请检查保存位置！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmExportcs));
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.label1 = new Label();
            this.txt_path = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new Point(464, 65);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(75, 32);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 2;
            this.buttonX1.Text = "浏览";
            this.buttonX1.Click += new EventHandler(this.ButtonX1_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Location = new Point(545, 65);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(75, 32);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 3;
            this.buttonX2.Text = "导出";
            this.buttonX2.Click += new EventHandler(this.ButtonX2_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 10F);
            this.label1.Location = new Point(9, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(105, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "保存位置(.xls)";
            // 
            // txt_path
            // 
            this.txt_path.Border.Class = "TextBoxBorder";
            this.txt_path.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_path.Font = new Font("宋体", 12F);
            this.txt_path.Location = new Point(6, 26);
            this.txt_path.Name = "txt_path";
            this.txt_path.PreventEnterBeep = true;
            this.txt_path.Size = new Size(614, 26);
            this.txt_path.TabIndex = 1;
            // 
            // FrmExportcs
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(626, 103);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.buttonX2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_path);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmExportcs";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "导出";
            this.Load += new EventHandler(this.FrmExportcs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
