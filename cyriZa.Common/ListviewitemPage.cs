/*
 * A Windows Forms control that shows one page of rows in a details-view list, with first,
 * previous, next and last buttons underneath. The host sets nMax and dataTable, optionally sets
 * the callback, and calls LoadData to redraw. Each button goes through GoPage, which updates
 * pageCurrent and nCurrent and then calls the callback. The control never queries data itself, so
 * the host reads nCurrent and pageSize to fetch the matching rows.
 */
using System;
using System.Data;
using System.Windows.Forms;
using cyriZa.Common;

namespace cyriZa.Controls
{
    /// <summary>
    /// 分页列表：ListView 显示 dataTable（当前页的行），底部翻页
    /// </summary>
    public class ListviewitemPage : UserControl
    {
        /// <summary>
        /// 总行数
        /// </summary>
        public int nMax = 0;
        /// <summary>
        /// 当前页第一行的偏移（limit nCurrent,pageSize）
        /// </summary>
        public int nCurrent = 0;
        /// <summary>
        /// 每页行数
        /// </summary>
        public int pageSize = 20;
        /// <summary>
        /// 总页数
        /// </summary>
        public int pageCount = 1;
        /// <summary>
        /// 当前页（从1开始）
        /// </summary>
        public int pageCurrent = 1;
        /// <summary>
        /// 当前页的数据，列标题为各列的 Caption，第0列为行号
        /// </summary>
        public DataTable dataTable = null;
        /// <summary>
        /// 翻页后重新取当前页数据
        /// </summary>
        public ListviewitemPageUpdate listviewitemPageUpdate = null;
        /// <summary>
        /// 双击行
        /// </summary>
        public LvPage_Btn_MouseDoubleClick btn_MouseDoubleClick = null;

        public ListviewitemPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 显示 dataTable 并刷新页码
        /// </summary>
        /// <param name="minPageCount">至少显示的页数</param>
        public void LoadData(int minPageCount)
        {
            // Guards the division below: a zero or negative page size falls back to 20.
            if (pageSize < 1) pageSize = 20;
            // Ceiling division. For example, nMax 45 with pageSize 20 gives (45+19)/20 = 3 pages.
            // When nMax is 0 the result is 0, so minPageCount sets the floor; a value of 1 keeps
            // an empty list showing page 1 of 1.
            pageCount = Math.Max(minPageCount, (nMax + pageSize - 1) / pageSize);
            // If a new query shrinks the total, for example while on page 5 when only 2 pages
            // remain, the control jumps to page 1 and returns without drawing. Without a callback,
            // the out-of-range page is drawn as it is.
            if (pageCurrent > pageCount && listviewitemPageUpdate != null)
            {
                //查询条件变了，当前页已不存在：回到首页
                GoPage(1);
                return;
            }
            this.listView1.BeginUpdate();
            this.listView1.Items.Clear();
            this.listView1.Columns.Clear();
            if (dataTable != null)
            {
                foreach (DataColumn column in dataTable.Columns)
                    this.listView1.Columns.Add(column.Caption, 100);
                foreach (DataRow row in dataTable.Rows)
                {
                    // Column 0 becomes the item text, which GetSelectItem reads back later.
                    // Database nulls show as empty text.
                    ListViewItem item = new ListViewItem(row[0].ToString());
                    for (int i = 1; i < dataTable.Columns.Count; i++)
                        item.SubItems.Add(row[i].ToString());
                    this.listView1.Items.Add(item);
                }
            }
            this.listView1.EndUpdate();
            this.lbl_page.Text = string.Format("第{0}/{1}页  共{2}条", pageCurrent, pageCount, nMax);
            // Without a callback, no page change could bring in new rows, so all four buttons stay
            // disabled.
            bool canMove = listviewitemPageUpdate != null;
            this.btn_first.Enabled = canMove && pageCurrent > 1;
            this.btn_prev.Enabled = canMove && pageCurrent > 1;
            this.btn_next.Enabled = canMove && pageCurrent < pageCount;
            this.btn_last.Enabled = canMove && pageCurrent < pageCount;
        }

        public ListView GetListView()
        {
            return this.listView1;
        }

        /// <summary>
        /// 选中行第0列的值，逗号分隔；未选中返回 ""
        /// </summary>
        public string GetSelectItem()
        {
            string[] ids = new string[this.listView1.SelectedItems.Count];
            for (int i = 0; i < ids.Length; i++)
                ids[i] = this.listView1.SelectedItems[i].Text;
            return string.Join(",", ids);
        }

        private void GoPage(int page)
        {
            pageCurrent = page;
            // Offset of the first row on the page: page 3 with pageSize 20 gives 40. The page
            // number is not clamped here, so callers must check the range.
            nCurrent = (page - 1) * pageSize;
            if (listviewitemPageUpdate != null) listviewitemPageUpdate();
        }

        private void btn_first_Click(object sender, EventArgs e)
        {
            GoPage(1);
        }

        private void btn_prev_Click(object sender, EventArgs e)
        {
            if (pageCurrent > 1) GoPage(pageCurrent - 1);
        }

        private void btn_next_Click(object sender, EventArgs e)
        {
            if (pageCurrent < pageCount) GoPage(pageCurrent + 1);
        }

        private void btn_last_Click(object sender, EventArgs e)
        {
            // Math.Max keeps the target at page 1 when pageCount is 0.
            GoPage(Math.Max(1, pageCount));
        }

        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Fires only when a row is selected, so double-clicking blank space does nothing.
            if (btn_MouseDoubleClick != null && this.listView1.SelectedItems.Count > 0) btn_MouseDoubleClick();
        }

        private ListView listView1;
        private Panel panel1;
        private Button btn_first;
        private Button btn_prev;
        private Button btn_next;
        private Button btn_last;
        private Label lbl_page;

        /// <summary>
        /// listView1 is added before panel1, so it sits in front and is docked last. It therefore
        /// fills the space left above the bottom panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.listView1 = new System.Windows.Forms.ListView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_first = new System.Windows.Forms.Button();
            this.btn_prev = new System.Windows.Forms.Button();
            this.btn_next = new System.Windows.Forms.Button();
            this.btn_last = new System.Windows.Forms.Button();
            this.lbl_page = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = true;
            this.listView1.Name = "listView1";
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbl_page);
            this.panel1.Controls.Add(this.btn_last);
            this.panel1.Controls.Add(this.btn_next);
            this.panel1.Controls.Add(this.btn_prev);
            this.panel1.Controls.Add(this.btn_first);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(600, 30);
            this.panel1.TabIndex = 1;
            // 
            // btn_first
            // 
            this.btn_first.Enabled = false;
            this.btn_first.Location = new System.Drawing.Point(3, 3);
            this.btn_first.Name = "btn_first";
            this.btn_first.Size = new System.Drawing.Size(60, 24);
            this.btn_first.TabIndex = 0;
            this.btn_first.Text = "首页";
            this.btn_first.Click += new System.EventHandler(this.btn_first_Click);
            // 
            // btn_prev
            // 
            this.btn_prev.Enabled = false;
            this.btn_prev.Location = new System.Drawing.Point(66, 3);
            this.btn_prev.Name = "btn_prev";
            this.btn_prev.Size = new System.Drawing.Size(60, 24);
            this.btn_prev.TabIndex = 1;
            this.btn_prev.Text = "上一页";
            this.btn_prev.Click += new System.EventHandler(this.btn_prev_Click);
            // 
            // btn_next
            // 
            this.btn_next.Enabled = false;
            this.btn_next.Location = new System.Drawing.Point(129, 3);
            this.btn_next.Name = "btn_next";
            this.btn_next.Size = new System.Drawing.Size(60, 24);
            this.btn_next.TabIndex = 2;
            this.btn_next.Text = "下一页";
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // btn_last
            // 
            this.btn_last.Enabled = false;
            this.btn_last.Location = new System.Drawing.Point(192, 3);
            this.btn_last.Name = "btn_last";
            this.btn_last.Size = new System.Drawing.Size(60, 24);
            this.btn_last.TabIndex = 3;
            this.btn_last.Text = "尾页";
            this.btn_last.Click += new System.EventHandler(this.btn_last_Click);
            // 
            // lbl_page
            // 
            this.lbl_page.AutoSize = true;
            this.lbl_page.Location = new System.Drawing.Point(262, 8);
            this.lbl_page.Name = "lbl_page";
            this.lbl_page.TabIndex = 4;
            this.lbl_page.Text = "第1/1页  共0条";
            // 
            // ListviewitemPage
            // 
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.panel1);
            this.Name = "ListviewitemPage";
            this.Size = new System.Drawing.Size(600, 300);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
