/*
 * Shows a list of counted-item records, prepared by the caller, as rows in a details-view
 * ListView, with one row per record and a running row number. The load handler reads the public
 * list, titles the window with the first record's asset name and then resizes the columns once.
 * The list must be assigned before the form is shown, because Load is the only place that reads
 * it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using cyriZa.Model;
using cyriZa.Common;

namespace cyriZa.PublicFrm
{
    /// <summary>
    /// Read-only list of one asset's counted items. The caller fills mStockViewCKs before showing
    /// the form.
    /// </summary>
    public class FrmInvSubView : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private ListView lvdata;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader12;

        public FrmInvSubView()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 盘点明细，显示前赋值
        /// </summary>
        public List<MStockViewCK> mStockViewCKs = null;
        private void FrmInvSubView_Load(object sender, EventArgs e)
        {
            // If the list is empty, the window keeps the title set in InitializeComponent and the
            // table stays empty.
            if (mStockViewCKs.Count > 0)
            {
                this.Text = mStockViewCKs[0].Lname + " 盘点明细";
                for (int i = 0; i < mStockViewCKs.Count; i++)
                {
                    // The first cell is the current row count plus one, so rows are numbered 1, 2,
                    // 3 in list order.
                    ListViewItem itme = new ListViewItem((this.lvdata.Items.Count + 1).ToString());
                    // Sub-items must stay in the column order set in InitializeComponent.
                    itme.SubItems.Add(mStockViewCKs[i].Lepc);
                    itme.SubItems.Add(mStockViewCKs[i].Lno);
                    itme.SubItems.Add(mStockViewCKs[i].Lname);
                    itme.SubItems.Add(mStockViewCKs[i].Ltype);
                    itme.SubItems.Add(mStockViewCKs[i].LGdate);
                    itme.SubItems.Add(mStockViewCKs[i].Pname);
                    itme.SubItems.Add(mStockViewCKs[i].SupName);
                    itme.SubItems.Add(mStockViewCKs[i].LDateTime);
                    this.lvdata.Items.Add(itme);
                }
                // This runs once, after all rows are added, and replaces the fixed width of 80
                // that InitializeComponent gives each column.
                lvdata.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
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

        /// <summary>
        /// The column order is sequence, EPC, number, name, model, purchase date, location,
        /// supplier and count date, and the sub-items in Load follow it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInvSubView));
            this.lvdata = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader13 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.SuspendLayout();
            // 
            // lvdata
            // 
            this.lvdata.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader13,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader8,
            this.columnHeader10,
            this.columnHeader12});
            this.lvdata.Dock = DockStyle.Fill;
            this.lvdata.Font = new Font("宋体", 11F);
            this.lvdata.FullRowSelect = true;
            this.lvdata.GridLines = true;
            this.lvdata.Location = new Point(0, 0);
            this.lvdata.Name = "lvdata";
            this.lvdata.Size = new Size(800, 450);
            this.lvdata.TabIndex = 1;
            this.lvdata.UseCompatibleStateImageBehavior = false;
            this.lvdata.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "序号";
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "EPC";
            this.columnHeader13.Width = 80;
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
            this.columnHeader5.Text = "购置日期";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "所在货位";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "供应商";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "盘点日期";
            this.columnHeader12.Width = 80;
            // 
            // FrmInvSubView
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.lvdata);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmInvSubView";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "盘点明细";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmInvSubView_Load);
            this.ResumeLayout(false);
        }
    }
}
