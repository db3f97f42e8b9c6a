/*
 * Shows the asset category tree and returns the category the user double-clicks. Load adds a root
 * node keyed "0". Each selection passes the tree and the selected node's key to
 * DLLAssetsType.Getdata, so levels are loaded as nodes are selected. Double-clicking a node other
 * than the root stores its text and key in GetName and GetId and closes with OK. The caller reads
 * both after ShowDialog returns.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using cyriZa.Common;
using cyriZa.DLL;

namespace cyriZa.PublicFrm
{
    /// <summary>
    /// Category picker. GetName and GetId stay empty unless a child node is double-clicked, which
    /// closes with DialogResult.OK.
    /// </summary>
    public class FrmXZAssetsType : DevComponents.DotNetBar.Office2007Form
    {
        private IContainer components = null;
        private TreeView treeView1;

        public FrmXZAssetsType()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The name and ID start empty, so a dialog closed without a choice gives "" rather than
        /// null.
        /// </summary>
        private string name = "";
        public string GetName
        {
            get { return name; }
            set { name = value; }
        }

        private string id = "";
        public string GetId
        {
            get { return id; }
            set { id = value; }
        }
        private DLLAssetsType dLLAssetsType = new DLLAssetsType();
        /// <summary>
        /// Setting SelectedNode raises AfterSelect, which passes the root key "0" to FillTv and
        /// loads the first level.
        /// </summary>
        private void FrmXZAssetsType_Load(object sender, EventArgs e)
        {
            this.treeView1.Nodes.Add("0", "资产分类");
            treeView1.SelectedNode = treeView1.Nodes[0];
        }
        /// <summary>
        /// The selected node's Name is the key it was added with, and it is passed on as the parent
        /// ID to look up.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.FillTv(treeView1.SelectedNode.Name);
        }
        /// <summary>
        /// 节点数据添加
        /// </summary>
        /// <param name="PropID"></param>
        private void FillTv(string PropID)
        {
            try
            {
                dLLAssetsType.Getdata(this.treeView1, PropID);
            }
            catch (Exception err)
            {
                // A load error is shown as a message, and the tree keeps the nodes it already had.
                MessageBox.Show(err.Message);
            }
        }
        private void treeView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The root is matched by its text, so this check must change with the text in Load.
            // Double-clicking the root keeps the dialog open.
            if (treeView1.SelectedNode.Text != "资产分类")
            {
                // The node text becomes the returned name, and the node key becomes the returned
                // ID.
                GetName = treeView1.SelectedNode.Text;
                GetId = treeView1.SelectedNode.Name;
                // Setting DialogResult lets a ShowDialog caller tell a real pick apart from a
                // plain close.
                this.DialogResult = DialogResult.OK;
                this.Close();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmXZAssetsType));
            this.treeView1 = new TreeView();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new Size(199, 453);
            this.treeView1.TabIndex = 3;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.MouseDoubleClick += new MouseEventHandler(this.treeView1_MouseDoubleClick);
            // 
            // FrmXZAssetsType
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(199, 453);
            this.Controls.Add(this.treeView1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmXZAssetsType";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "分类选择(双击选择)";
            this.Load += new EventHandler(this.FrmXZAssetsType_Load);
            this.ResumeLayout(false);
        }
    }
}
