/*
 * Lets the user pick one asset from those that GetMWmsdata returns for the given code. Load fills
 * one row per asset, keeps the asset object in the row's Tag and selects the first row. Shown
 * closes the form with Cancel when no rows came back. Double-click or the confirm button copies
 * the selected row's Tag into V_Wmsdata and closes with OK. Only Choose sets V_Wmsdata, so it
 * stays null after a Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using cyriZa.DLL;
using cyriZa.Model;

namespace cyriZa.Storage
{
    /// <summary>
    /// 选择资产：列出编号、名称或型号包含输入内容的资产，双击或确定返回所选资产
    /// </summary>
    public class FrmShippingNoticeShow : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private ListView lvdata;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private Panel panel1;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.DotNetBar.ButtonX buttonX2;

        /// <summary>
        /// Search text from the constructor; it is trimmed for the query but shown untrimmed in the
        /// title and the not-found message.
        /// </summary>
        private string code = "";
        private DLLStorages dLLStorages = new DLLStorages();
        /// <summary>
        /// 选择的资产
        /// </summary>
        public MVWmsData V_Wmsdata = null;

        public FrmShippingNoticeShow(string code)
        {
            InitializeComponent();
            this.code = code;
        }

        private void FrmShippingNoticeShow_Load(object sender, EventArgs e)
        {
            List<MVWmsData> mWmsdatas = dLLStorages.GetMWmsdata(code.Trim(), "");
            for (int i = 0; i < mWmsdatas.Count; i++)
            {
                // The first column is a 1-based row number, e.g. the third asset shows 3. The
                // asset object rides in Tag so Choose can return it without another lookup.
                ListViewItem itme = new ListViewItem((i + 1).ToString());
                itme.SubItems.Add(mWmsdatas[i].Lno);
                itme.SubItems.Add(mWmsdatas[i].Lname);
                itme.SubItems.Add(mWmsdatas[i].Ltype);
                itme.SubItems.Add(mWmsdatas[i].Lclass);
                itme.SubItems.Add(mWmsdatas[i].Pname);
                itme.SubItems.Add(mWmsdatas[i].DQDate);
                itme.Tag = mWmsdatas[i];
                this.lvdata.Items.Add(itme);
            }
            // Preselecting the first row lets the confirm button return it without a click in the
            // list.
            if (lvdata.Items.Count > 0)
            {
                lvdata.Items[0].Selected = true;
                lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            // Title example: code A1 with 4 matches gives 选择资产(A1)：4条.
            this.Text = "选择资产(" + code + ")：" + lvdata.Items.Count.ToString() + "条";
        }

        private void FrmShippingNoticeShow_Shown(object sender, EventArgs e)
        {
            // Runs after Load has filled the list. With no rows, the form closes with Cancel and
            // V_Wmsdata remains null.
            if (lvdata.Items.Count == 0)
            {
                MessageBox.Show("未找到编号、名称或型号包含“" + code + "”的资产！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        private void Choose()
        {
            // With no selection nothing happens and the form stays open. MultiSelect is off, so
            // index 0 is the only selected row.
            if (lvdata.SelectedItems.Count > 0)
            {
                V_Wmsdata = (MVWmsData)lvdata.SelectedItems[0].Tag;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void lvdata_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            Choose();
        }

        private void ButtonX1_Click(object sender, EventArgs e)
        {
            Choose();
        }

        private void ButtonX2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmShippingNoticeShow));
            this.lvdata = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.panel1 = new Panel();
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.buttonX2 = new DevComponents.DotNetBar.ButtonX();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lvdata
            // 
            this.lvdata.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvdata.Dock = DockStyle.Fill;
            this.lvdata.Font = new Font("宋体", 11F);
            this.lvdata.FullRowSelect = true;
            this.lvdata.GridLines = true;
            this.lvdata.HideSelection = false;
            this.lvdata.Location = new Point(0, 0);
            this.lvdata.MultiSelect = false;
            this.lvdata.Name = "lvdata";
            this.lvdata.Size = new Size(700, 330);
            this.lvdata.TabIndex = 0;
            this.lvdata.UseCompatibleStateImageBehavior = false;
            this.lvdata.View = View.Details;
            this.lvdata.MouseDoubleClick += new MouseEventHandler(this.lvdata_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "资产编号";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "资产名称";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "规格型号";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "资产类别";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "存放货位";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "到期日期";
            this.columnHeader7.Width = 80;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.buttonX1);
            this.panel1.Controls.Add(this.buttonX2);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 330);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(700, 44);
            this.panel1.TabIndex = 1;
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new Point(532, 6);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(75, 32);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 0;
            this.buttonX1.Text = "确定";
            this.buttonX1.Click += new EventHandler(this.ButtonX1_Click);
            // 
            // buttonX2
            // 
            this.buttonX2.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX2.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.buttonX2.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX2.Location = new Point(613, 6);
            this.buttonX2.Name = "buttonX2";
            this.buttonX2.Size = new Size(75, 32);
            this.buttonX2.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX2.TabIndex = 1;
            this.buttonX2.Text = "取消";
            this.buttonX2.Click += new EventHandler(this.ButtonX2_Click);
            // 
            // FrmShippingNoticeShow
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(700, 374);
            this.Controls.Add(this.lvdata);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmShippingNoticeShow";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择资产(双击选择)";
            this.Load += new EventHandler(this.FrmShippingNoticeShow_Load);
            this.Shown += new EventHandler(this.FrmShippingNoticeShow_Shown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
