// Stand-in for the DotNetBar control library (DevComponents), written from the callers:
// the form base class and the plain controls, on Windows Forms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Office2007Form : Form
    {
        // Glass frame drawing; accepted and ignored.
        public bool EnableGlass { get; set; }

        // Mono paints a ToolStrip with a transparent back colour and the System renderer black,
        // which hides its captions: such strips take the form's colour here.
        protected override void OnLoad(EventArgs e)
        {
            foreach (Control c in Controls)
                if (c is ToolStrip ts && ts.BackColor == Color.Transparent)
                    ts.BackColor = BackColor;
            base.OnLoad(e);
        }
    }

    public class ButtonX : Button
    {
        public eButtonColor ColorTable { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();

        public ElementStyle Border { get { return border; } }

        // Swallows the Enter key so a single-line box does not beep.
        public bool PreventEnterBeep { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (PreventEnterBeep && e.KeyChar == '\r')
                e.Handled = true;
            base.OnKeyPress(e);
        }
    }

    public class ComboBoxEx : ComboBox
    {
        public eDotNetBarStyle Style { get; set; }

        // The designers set DrawMode.OwnerDrawFixed and draw nothing themselves: draw each item's text here.
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                Color color = (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds, color,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class DataGridViewX : DataGridView
    {
    }
}
