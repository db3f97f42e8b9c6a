// Stand-in for the DotNetBar control library (DevComponents), written from the callers:
// a status strip (Bar) that shows its items left to right; LabelItem shows its text in it.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>
    /// A stub that imitates the status bar: each item that has a view (only LabelItem here) gets
    /// its Label added to a FlowLayoutPanel docked at the bottom. Setting the bar's Font restyles
    /// every item, and FontBold takes effect at once only after the label is on a bar.
    /// </summary>
    public class BaseItem
    {
        public string Name { get; set; }
        public virtual string Text { get; set; }

        // The control that shows this item inside a Bar.
        internal virtual Control View { get { return null; } }

        internal virtual void ApplyFont(Font barFont) { }
    }

    public class LabelItem : BaseItem
    {
        private readonly Label label = new Label { AutoSize = true, Margin = new Padding(3, 2, 12, 0), UseMnemonic = false };
        private bool fontBold;

        public override string Text { get { return label.Text; } set { label.Text = value; } }
        public Color BackColor { get { return label.BackColor; } set { label.BackColor = value; } }
        public Color ForeColor { get { return label.ForeColor; } set { label.ForeColor = value; } }
        public Color SingleLineColor { get; set; }

        public bool FontBold
        {
            get { return fontBold; }
            set { fontBold = value; if (label.Parent != null) ApplyFont(label.Parent.Font); }
        }

        internal override Control View { get { return label; } }

        internal override void ApplyFont(Font barFont)
        {
            label.Font = fontBold ? new Font(barFont, FontStyle.Bold) : barFont;
        }
    }

    public class Bar : FlowLayoutPanel, ISupportInitialize
    {
        private readonly ItemCollection items;

        public Bar()
        {
            items = new ItemCollection(this);
            Dock = DockStyle.Bottom;
            WrapContents = false;
        }

        public bool AntiAlias { get; set; }
        public bool IsMaximized { get; set; }
        public bool Stretch { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public ItemCollection Items { get { return items; } }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); }

        protected override void OnFontChanged(System.EventArgs e)
        {
            base.OnFontChanged(e);
            foreach (BaseItem item in items.List)
                item.ApplyFont(Font);
        }

        public class ItemCollection
        {
            private readonly Bar owner;
            internal readonly List<BaseItem> List = new List<BaseItem>();

            internal ItemCollection(Bar owner) { this.owner = owner; }

            private void Add(BaseItem item)
            {
                List.Add(item);
                if (item.View != null)
                {
                    owner.Controls.Add(item.View);
                    item.ApplyFont(owner.Font);
                }
            }

            public void AddRange(BaseItem[] items)
            {
                foreach (BaseItem item in items)
                    Add(item);
            }
        }
    }
}
