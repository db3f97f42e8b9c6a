/*
 * Edits one stored reminder-day count. Load reads the stored value through DLLInitial into the
 * integer input, and the save button writes it back after checking that it is positive. Closing
 * the form without pressing save stores nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using cyriZa.DLL;

namespace cyriZa.PublicFrm
{
    public class FrmNumberDays : DevComponents.DotNetBar.Office2007Form
    {
        private System.ComponentModel.IContainer components = null;
        private DevComponents.DotNetBar.ButtonX buttonX1;
        private DevComponents.Editors.IntegerInput txt_days;
        private Label label1;

        public FrmNumberDays()
        {
            InitializeComponent();
        }

        private DLLInitial dLLInitial = new DLLInitial();
        private void buttonX1_Click(object sender, EventArgs e)
        {
            // Zero and negative values are rejected with a message and focus returns to the input,
            // so UpdateDay only gets values of 1 or more.
            if (txt_days.Value <= 0)
            {
                MessageBox.Show("提醒天数需要大于0！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txt_days.Focus();
                return;
            }
            dLLInitial.UpdateDay(txt_days.Value);
            MessageBox.Show("保存成功！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void FrmNumberDays_Load(object sender, EventArgs e)
        {
            // This replaces the designer default of 10 with the stored value.
            txt_days.Text = dLLInitial.GetDay().ToString();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmNumberDays));
            this.buttonX1 = new DevComponents.DotNetBar.ButtonX();
            this.txt_days = new DevComponents.Editors.IntegerInput();
            this.label1 = new Label();
            ((System.ComponentModel.ISupportInitialize)(this.txt_days)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonX1
            // 
            this.buttonX1.AccessibleRole = AccessibleRole.PushButton;
            this.buttonX1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX1.Location = new Point(123, 55);
            this.buttonX1.Name = "buttonX1";
            this.buttonX1.Size = new Size(75, 32);
            this.buttonX1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.buttonX1.TabIndex = 5;
            this.buttonX1.Text = "保存";
            this.buttonX1.Click += new EventHandler(this.buttonX1_Click);
            // 
            // txt_days
            // 
            this.txt_days.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txt_days.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txt_days.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txt_days.Font = new Font("宋体", 11F);
            this.txt_days.Location = new Point(108, 12);
            this.txt_days.Name = "txt_days";
            this.txt_days.ShowUpDown = true;
            this.txt_days.Size = new Size(90, 24);
            this.txt_days.TabIndex = 4;
            this.txt_days.Value = 10;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 11F);
            this.label1.Location = new Point(35, 15);
            this.label1.Name = "label1";
            this.label1.Size = new Size(67, 15);
            this.label1.TabIndex = 3;
            this.label1.Text = "提醒天数";
            // 
            // FrmNumberDays
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(218, 98);
            this.Controls.Add(this.buttonX1);
            this.Controls.Add(this.txt_days);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.EnableGlass = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmNumberDays";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提醒天数设置";
            this.Load += new EventHandler(this.FrmNumberDays_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txt_days)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
