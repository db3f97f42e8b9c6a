// Stand-in for the DotNetBar control library (DevComponents), written from the callers:
// ComboItem (an entry of a ComboBoxEx) and IntegerInput (a whole-number box with up/down buttons).
using System;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors
{
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString() { return Text ?? ""; }
    }

    // Settings of an input box's button (drop-down, free-text); accepted and ignored.
    public class InputButton
    {
        public eShortcut Shortcut { get; set; }
        public bool Visible { get; set; }
    }

    public class IntegerInput : NumericUpDown
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly InputButton buttonFreeText = new InputButton();

        public IntegerInput()
        {
            Minimum = int.MinValue;
            Maximum = int.MaxValue;
        }

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public InputButton ButtonFreeText { get { return buttonFreeText; } }
        public bool ShowUpDown { get; set; }

        // Follows what is typed: the edit text is taken over before the value is read.
        public new int Value
        {
            get
            {
                ValidateEditText();
                return (int)Math.Round(base.Value);
            }
            set { base.Value = value; }
        }
    }
}
