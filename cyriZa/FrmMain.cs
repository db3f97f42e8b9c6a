/*
 * Main window that enables its menu items by permission and opens the asset and warehouse forms.
 * Asset codes are typed or scanned into a multiline box, one per line. GetEpcs turns them into a
 * quoted list, and GetAssets passes that list to DLLStorages: in-stock assets are looked up for
 * issue, borrow and repair requests, and in-use assets for change, transfer, return and scrap
 * requests. Each document form gets the looked-up list through its mWmsdataUses property before it
 * is shown. NewItem builds every drop-down item, and its Text is the permission name that
 * FrmMain_Load checks when the window loads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using cyriZa.Accets;
using cyriZa.basis;
using cyriZa.Common;
using cyriZa.DLL;
using cyriZa.Model;
using cyriZa.PublicFrm;
using cyriZa.Storage;

namespace cyriZa
{
    public class FrmMain : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem menu_Accets;
        private ToolStripMenuItem menu_Storage;
        private ToolStripMenuItem menu_Basis;
        private ToolStripMenuItem menu_AccetsUseAdd;
        private ToolStripMenuItem menu_BorrowAdd;
        private ToolStripMenuItem menu_AccetsServiceAdd;
        private ToolStripMenuItem menu_AccetsChangeAdd;
        private ToolStripMenuItem menu_AccetsTransferAdd;
        private ToolStripMenuItem menu_AccetsReturnAdd;
        private ToolStripMenuItem menu_AccetsScrappedAdd;
        private ToolStripMenuItem menu_AccetsService;
        private ToolStripMenuItem menu_AccetsReturn;
        private ToolStripMenuItem menu_Inventory;
        private ToolStripMenuItem menu_ShippingNotice;
        private ToolStripMenuItem menu_Outboundrecord;
        private ToolStripMenuItem menu_Inboundrecord;
        private ToolStripMenuItem menu_Suppliers;
        private ToolStripMenuItem menu_NumberDays;
        private ToolStripMenuItem menu_ServerPath;
        private Label label1;
        private TextBox txt_Epcs;

        public FrmMain()
        {
            InitializeComponent();
        }
        private DLLStorages dLLStorages = new DLLStorages();

        /// <summary>
        /// Only drop-down items are enabled or disabled here; the three top-level menus stay
        /// enabled even when every item under them is off. The foreach casts each top-level item to
        /// ToolStripMenuItem, so any other kind of item added to menuStrip1 would throw here.
        /// </summary>
        private void FrmMain_Load(object sender, EventArgs e)
        {
            this.Text = AppConfig.SysConfig.LTitle;
            // 菜单权限：菜单文字即权限名称
            List<string> mQx = AppCommon.GetQXMenu();
            foreach (ToolStripMenuItem menu in menuStrip1.Items)
            {
                foreach (ToolStripItem item in menu.DropDownItems)
                {
                    item.Enabled = mQx.Contains(item.Text);
                }
            }
        }

        /// <summary>
        /// 资产编码（每行一个）转为 'A','B', 形式，末尾的逗号由 DLLStorages 去掉
        /// </summary>
        public static string GetEpcs(string[] lines)
        {
            string epcs = "";
            foreach (string line in lines)
            {
                // Blank and whitespace-only lines are skipped, and the rest are trimmed before
                // escaping. The three lines " A1 ", " " and "B2" give two quoted entries, each
                // followed by a comma. All-blank input gives an empty string, which GetAssets
                // treats as nothing entered.
                if (line.Trim() != "")
                    epcs += "'" + AppCommon.EscapeSql(line.Trim()) + "',";
            }
            return epcs;
        }

        /// <summary>
        /// 扫描的资产：IsUse=false 取在库资产，true 取使用中的资产；没有时提示并返回 null
        /// </summary>
        private List<MWmsdataUse> GetAssets(bool IsUse)
        {
            string epcs = GetEpcs(txt_Epcs.Lines);
            if (epcs == "")
            {
                MessageBox.Show("请先输入或扫描资产编码！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            // The flag picks the query: true calls GetAssetsTransfer for assets in use, and false
            // calls GetAssetsUse for assets in stock.
            List<MWmsdataUse> mWmsdataUses = IsUse ? dLLStorages.GetAssetsTransfer(epcs) : dLLStorages.GetAssetsUse(epcs);
            // An empty result ends the action with a message naming the state that was searched,
            // so callers only receive null or a non-empty list.
            if (mWmsdataUses.Count == 0)
            {
                MessageBox.Show(IsUse ? "没有使用中的资产！" : "没有在库的资产！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            return mWmsdataUses;
        }

        private void menu_AccetsUseAdd_Click(object sender, EventArgs e)
        {
            // Issue, borrow and repair requests start from assets in stock. A null result means a
            // message was already shown, so no form opens.
            List<MWmsdataUse> m = GetAssets(false);
            if (m != null) new FrmAccetsUseAdd { mWmsdataUses = m }.Show();
        }

        private void menu_BorrowAdd_Click(object sender, EventArgs e)
        {
            List<MWmsdataUse> m = GetAssets(false);
            if (m != null) new FrmBorrowAdd { mWmsdataUses = m }.Show();
        }

        private void menu_AccetsServiceAdd_Click(object sender, EventArgs e)
        {
            List<MWmsdataUse> m = GetAssets(false);
            if (m != null) new FrmAccetsServiceAdd { mWmsdataUses = m }.Show();
        }

        private void menu_AccetsChangeAdd_Click(object sender, EventArgs e)
        {
            // Change, transfer, return and scrap requests start from assets already in use.
            List<MWmsdataUse> m = GetAssets(true);
            if (m != null) new FrmAccetsChangeAdd { mWmsdataUses = m }.Show();
        }

        private void menu_AccetsTransferAdd_Click(object sender, EventArgs e)
        {
            List<MWmsdataUse> m = GetAssets(true);
            if (m != null) new FrmAccetsTransferAdd { mWmsdataUses = m }.Show();
        }

        private void menu_AccetsReturnAdd_Click(object sender, EventArgs e)
        {
            List<MWmsdataUse> m = GetAssets(true);
            if (m != null) new FrmAccetsReturnAdd { mWmsdataUses = m }.Show();
        }

        private void menu_AccetsScrappedAdd_Click(object sender, EventArgs e)
        {
            List<MWmsdataUse> m = GetAssets(true);
            if (m != null) new FrmAccetsScrappedAdd { mWmsdataUses = m }.Show();
        }

        private void menu_AccetsService_Click(object sender, EventArgs e)
        {
            new FrmAccetsService().Show();
        }

        private void menu_AccetsReturn_Click(object sender, EventArgs e)
        {
            new FrmAccetsReturn().Show();
        }

        private void menu_Inventory_Click(object sender, EventArgs e)
        {
            new FrmInventory().Show();
        }

        private void menu_ShippingNotice_Click(object sender, EventArgs e)
        {
            // Val_Luid is set to 0, the same value FrmInventoryAdd uses to mean a new document.
            new FrmShippingNoticeAdd { Val_Luid = 0 }.Show();
        }

        private void menu_Outboundrecord_Click(object sender, EventArgs e)
        {
            new FrmOutboundrecord().Show();
        }

        private void menu_Inboundrecord_Click(object sender, EventArgs e)
        {
            new FrmInboundrecord().Show();
        }

        private void menu_Suppliers_Click(object sender, EventArgs e)
        {
            new FrmSuppliers().Show();
        }

        private void menu_NumberDays_Click(object sender, EventArgs e)
        {
            // These two settings dialogs are modal and are disposed as soon as they close, unlike
            // the modeless forms opened above.
            using (FrmNumberDays frmNumberDays = new FrmNumberDays())
            {
                frmNumberDays.ShowDialog();
            }
        }

        private void menu_ServerPath_Click(object sender, EventArgs e)
        {
            using (FrmServerPath frmServerPath = new FrmServerPath())
            {
                frmServerPath.ShowDialog();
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
        /// The text passed here is both the caption and the permission name that FrmMain_Load looks
        /// up, so it must match the permission list exactly.
        /// </summary>
        private ToolStripMenuItem NewItem(string name, string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            item.Name = name;
            item.Text = text;
            item.Click += click;
            return item;
        }

        /// <summary>
        /// The AddRange calls below decide which drop-down each item belongs to and its place in
        /// it; FrmMain_Load walks exactly these lists.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new MenuStrip();
            this.menu_Accets = new ToolStripMenuItem();
            this.menu_Storage = new ToolStripMenuItem();
            this.menu_Basis = new ToolStripMenuItem();
            this.menu_AccetsUseAdd = NewItem("menu_AccetsUseAdd", "资产领用", this.menu_AccetsUseAdd_Click);
            this.menu_BorrowAdd = NewItem("menu_BorrowAdd", "资产借用", this.menu_BorrowAdd_Click);
            this.menu_AccetsServiceAdd = NewItem("menu_AccetsServiceAdd", "维修申请", this.menu_AccetsServiceAdd_Click);
            this.menu_AccetsChangeAdd = NewItem("menu_AccetsChangeAdd", "资产变更", this.menu_AccetsChangeAdd_Click);
            this.menu_AccetsTransferAdd = NewItem("menu_AccetsTransferAdd", "资产转移", this.menu_AccetsTransferAdd_Click);
            this.menu_AccetsReturnAdd = NewItem("menu_AccetsReturnAdd", "退库申请", this.menu_AccetsReturnAdd_Click);
            this.menu_AccetsScrappedAdd = NewItem("menu_AccetsScrappedAdd", "资产报废", this.menu_AccetsScrappedAdd_Click);
            this.menu_AccetsService = NewItem("menu_AccetsService", "资产维修", this.menu_AccetsService_Click);
            this.menu_AccetsReturn = NewItem("menu_AccetsReturn", "资产退库", this.menu_AccetsReturn_Click);
            this.menu_Inventory = NewItem("menu_Inventory", "盘点", this.menu_Inventory_Click);
            this.menu_ShippingNotice = NewItem("menu_ShippingNotice", "出库通知", this.menu_ShippingNotice_Click);
            this.menu_Outboundrecord = NewItem("menu_Outboundrecord", "领用记录", this.menu_Outboundrecord_Click);
            this.menu_Inboundrecord = NewItem("menu_Inboundrecord", "归还记录", this.menu_Inboundrecord_Click);
            this.menu_Suppliers = NewItem("menu_Suppliers", "供应商", this.menu_Suppliers_Click);
            this.menu_NumberDays = NewItem("menu_NumberDays", "提醒天数", this.menu_NumberDays_Click);
            this.menu_ServerPath = NewItem("menu_ServerPath", "数据库配置", this.menu_ServerPath_Click);
            this.label1 = new Label();
            this.txt_Epcs = new TextBox();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new Font("宋体", 11F);
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.menu_Accets, this.menu_Storage, this.menu_Basis });
            this.menuStrip1.Location = new Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new Size(800, 25);
            this.menuStrip1.TabIndex = 0;
            // 
            // menu_Accets
            // 
            this.menu_Accets.DropDownItems.AddRange(new ToolStripItem[] { this.menu_AccetsUseAdd, this.menu_BorrowAdd, this.menu_AccetsServiceAdd,
                this.menu_AccetsChangeAdd, this.menu_AccetsTransferAdd, this.menu_AccetsReturnAdd, this.menu_AccetsScrappedAdd,
                this.menu_AccetsService, this.menu_AccetsReturn });
            this.menu_Accets.Name = "menu_Accets";
            this.menu_Accets.Text = "资产管理";
            // 
            // menu_Storage
            // 
            this.menu_Storage.DropDownItems.AddRange(new ToolStripItem[] { this.menu_Inventory, this.menu_ShippingNotice, this.menu_Outboundrecord, this.menu_Inboundrecord });
            this.menu_Storage.Name = "menu_Storage";
            this.menu_Storage.Text = "仓库管理";
            // 
            // menu_Basis
            // 
            this.menu_Basis.DropDownItems.AddRange(new ToolStripItem[] { this.menu_Suppliers, this.menu_NumberDays, this.menu_ServerPath });
            this.menu_Basis.Name = "menu_Basis";
            this.menu_Basis.Text = "基础设置";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 12F);
            this.label1.Location = new Point(12, 36);
            this.label1.Name = "label1";
            this.label1.TabIndex = 1;
            this.label1.Text = "资产编码（每行一个，可用扫描枪录入），再从资产管理菜单新建单据";
            // 
            // txt_Epcs
            // 
            this.txt_Epcs.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.txt_Epcs.Font = new Font("宋体", 12F);
            this.txt_Epcs.Location = new Point(12, 62);
            this.txt_Epcs.Multiline = true;
            this.txt_Epcs.Name = "txt_Epcs";
            this.txt_Epcs.ScrollBars = ScrollBars.Vertical;
            this.txt_Epcs.Size = new Size(776, 376);
            this.txt_Epcs.TabIndex = 2;
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(800, 450);
            this.Controls.Add(this.txt_Epcs);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "资产管理";
            this.Load += new EventHandler(this.FrmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
