// Stand-in for the DotNetBar control library (DevComponents), written from the callers:
// DateTimeInput, a date picker that starts with no date. Its Text is "" until a date is picked
// or Text is set; then it reads the date as CustomFormat (Format Custom) or yyyy-MM-dd.
// Delete or Backspace clears the date when the calendar's clear button is enabled.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.Editors.DateTimeAdv
{
    // Settings of the drop-down calendar; only ClearButtonVisible has an effect.
    public class MonthCalendarSettings
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly ElementStyle commandsBackgroundStyle = new ElementStyle();
        private readonly ElementStyle navigationBackgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public ElementStyle CommandsBackgroundStyle { get { return commandsBackgroundStyle; } }
        public ElementStyle NavigationBackgroundStyle { get { return navigationBackgroundStyle; } }
        public Size CalendarDimensions { get; set; }
        public bool ClearButtonVisible { get; set; }
        public DateTime DisplayMonth { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public bool TodayButtonVisible { get; set; }
    }

    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();
        private readonly InputButton buttonDropDown = new InputButton();
        private readonly MonthCalendarSettings monthCalendar = new MonthCalendarSettings();
        private eDateTimePickerFormat format;
        private string customFormat;
        private bool hasDate;
        private bool settingValue;

        public DateTimeInput()
        {
            base.Format = DateTimePickerFormat.Custom;
            ShowDate();
            // Opening the calendar takes its date: mono raises neither CloseUp nor, for the date
            // already shown, ValueChanged, and calls no OnDropDown, only the event.
            DropDown += delegate { TakeDate(); };
        }

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public InputButton ButtonDropDown { get { return buttonDropDown; } }
        public MonthCalendarSettings MonthCalendar { get { return monthCalendar; } }
        public bool IsPopupCalendarOpen { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public new eDateTimePickerFormat Format
        {
            get { return format; }
            set { format = value; ShowDate(); }
        }

        public new string CustomFormat
        {
            get { return customFormat; }
            set { customFormat = value; ShowDate(); }
        }

        private string DateFormat
        {
            get { return format == eDateTimePickerFormat.Custom && !string.IsNullOrEmpty(customFormat) ? customFormat : "yyyy-MM-dd"; }
        }

        public override string Text
        {
            get { return hasDate ? Value.ToString(DateFormat, CultureInfo.InvariantCulture) : ""; }
            set
            {
                DateTime date;
                hasDate = DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    || DateTime.TryParse(value, out date);
                if (hasDate)
                {
                    settingValue = true;
                    try { Value = date; }
                    finally { settingValue = false; }
                }
                ShowDate();
                OnTextChanged(EventArgs.Empty);
            }
        }

        public void BeginInit() { }
        public void EndInit() { ShowDate(); }

        // An empty picker shows a blank face; once it holds a date it shows the date.
        private void ShowDate()
        {
            base.CustomFormat = hasDate ? DateFormat : " ";
        }

        private void TakeDate()
        {
            if (settingValue || hasDate)
                return;
            hasDate = true;
            ShowDate();
        }

        protected override void OnValueChanged(EventArgs eventargs)
        {
            TakeDate();
            base.OnValueChanged(eventargs);
        }


        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (monthCalendar.ClearButtonVisible && (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back))
            {
                hasDate = false;
                ShowDate();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }
    }
}
