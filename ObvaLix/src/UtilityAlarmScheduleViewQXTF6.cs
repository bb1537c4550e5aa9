/*
 * Lets the user pick a start date and time plus three repeat toggles (every year, every month,
 * every day) and reports the combined schedule through one callback. The callback's last flag is
 * true when a picker change caused the call and false when a checkbox change did. UpdateSchedule
 * pushes an outside schedule into both the checkboxes and the picker. Two flags, mUpdatePicker and
 * mUpdateCheckBox, keep those writes from code from being reported back. Initialze must run first,
 * since it creates the controls that the other methods use.
 */
using System;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    class UtilityAlarmScheduleViewQXTF6 : AbsoluteLayout, IRadioGroupObserver
    {
        private bool mIsEveryYear = false;
        private bool mIsEveryMonth = false;
        private bool mIsEveryDay = false;
        /// <summary>
        /// Receives year, month, day, hour, minute, the three repeat flags, and a last flag that
        /// marks whether the picker (true) or a checkbox (false) caused the call.
        /// </summary>
        private Action<int, int, int, int, int, bool, bool, bool, bool> mAlarmSelectCallback = null;
        private DordarioTimePickerView3 mPickerView = null;

        /// <summary>
        /// Write-only: stores the flag and disables the picker's year field while it repeats every
        /// year; before Initialze only the flag is stored.
        /// </summary>
        public bool IsEveryYear
        {
            set {
                this.mIsEveryYear = value;
                if (this.mPickerView != null) {
                    this.mPickerView.IsEnableYear = !value;
                }
            }
        }

        /// <summary>
        /// Same pattern as IsEveryYear, applied to the picker's month field.
        /// </summary>
        public bool IsEveryMonth
        {
            set
            {
                this.mIsEveryMonth = value;
                if (this.mPickerView != null)
                {
                    this.mPickerView.IsEnableMonth = !value;
                }
            }
        }

        /// <summary>
        /// Same pattern as IsEveryYear, applied to the picker's day field.
        /// </summary>
        public bool IsEveryDay
        {
            set
            {
                this.mIsEveryDay = value;
                if (this.mPickerView != null)
                {
                    this.mPickerView.IsEnableDay = !value;
                }
            }
        }

        /// <summary>
        /// Index 0 is every year, 1 every month and 2 every day, matching BUTTON_STRING and the
        /// order in which OnChangeButtonState reads them.
        /// </summary>
        private DordarioCheckboxContainer[] mButtonSchedule = new DordarioCheckboxContainer[3];
        private string[] BUTTON_STRING = new string[] {
            ObvaLix.Resx.AppResources.every_year,
            ObvaLix.Resx.AppResources.every_month,
            ObvaLix.Resx.AppResources.every_day
        };

        public UtilityAlarmScheduleViewQXTF6() : base()
        {
        }

        public void Initialze(Action<int, int, int, int, int, bool, bool, bool, bool> aAlarmSelectCallback)
        {
            DordarioTheme theme = App.Model.AppTheme();
            this.mAlarmSelectCallback = aAlarmSelectCallback;

            for (int i = 0; i < 3; i++) {
                var label = new DordarioLabel()
                {
                    AutomationId = "ATLabel_Button",
                    TextColor = Color.White,
                    BackgroundColor = Color.FromRgb(32, 32, 32),
                    FontSize = 11.0,
                    Text = this.BUTTON_STRING[i],
                    DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    Margin = new Thickness(1.0, 1.0, 1.0, 1.0),
                };

                AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(label, new Rectangle(0.0, 0.0, 80.0, 32.0));

                // Setting RadioGroup to this view makes OnChangeButtonState the observer for every
                // toggle of these buttons.
                this.mButtonSchedule[i] = new DordarioCheckboxContainer() {
                    AutomationId = "ATCheckbox_Button" + i,
                    StateMode = CheckBoxMode.CHECK_BOX,
                    RadioGroup = this,
                    IsChecked = false,
                };
                this.mButtonSchedule[i].Children.Add(label);

                // Three 80-wide buttons with two 12-wide gaps and 6 of padding on each side span
                // 276, so this offset centres the row. For a 375-wide content area it is 49.5, and
                // the buttons start at 55.5, 147.5 and 239.5.
                double halfWidth = (App.Model.Navigation.ContentsArea.Width - 276) / 2.0;

                AbsoluteLayout.SetLayoutFlags(this.mButtonSchedule[i], AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(this.mButtonSchedule[i], new Rectangle(halfWidth + (i * (80.0 + 12.0)) + 6, 12.0, 80.0, 32.0));

                this.Children.Add(this.mButtonSchedule[i]);
            }

            this.mPickerView = new DordarioTimePickerView3()
            {
                AutomationId = "ATPicker_ScheduleTime",
                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 22.0,
                NumberColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
            };
            this.mPickerView.PropertyChanged += (sender, e) => {
                // This is skipped while UpdateSchedule is writing to the picker, so values pushed
                // from code are not sent back through the callback.
                if (!this.mUpdatePicker && e.PropertyName == DordarioTimePickerView3.TimeProperty.PropertyName) {
                    if (this.mPickerView != null && mAlarmSelectCallback != null) {
                        mAlarmSelectCallback(this.mPickerView.StartYear, this.mPickerView.StartMonth, this.mPickerView.StartDay, this.mPickerView.StartHour, this.mPickerView.StartMinute, this.mIsEveryYear, this.mIsEveryMonth, this.mIsEveryDay, true);
                    }
                }
            };
            this.Children.Add(this.mPickerView);

            AbsoluteLayout.SetLayoutFlags(this.mPickerView, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(this.mPickerView, new Rectangle(0.5, 60.0, AutoSize, AutoSize));
        }

        /// <summary>
        /// These are set during UpdateSchedule and UpdateScheduleButton respectively, so the picker
        /// and checkbox handlers stay silent while values are written from code.
        /// </summary>
        private bool mUpdatePicker = false;
        private bool mUpdateCheckBox = false;
        public void OnChangeButtonState(IRadioGroupProperty aCheckBox)
        {
            if (!this.mUpdateCheckBox)
            {
                if (this.mButtonSchedule != null && this.mButtonSchedule[0] != null && this.mButtonSchedule[1] != null && this.mButtonSchedule[2] != null)
                {
                    this.mIsEveryYear = this.mButtonSchedule[0].IsChecked;
                    this.mIsEveryMonth = this.mButtonSchedule[1].IsChecked;
                    this.mIsEveryDay = this.mButtonSchedule[2].IsChecked;
                    if (this.mAlarmSelectCallback != null) {
                        // Unless every day repeats, the day is clamped to the largest day that
                        // MaxDay allows. For example, a StartDay of 31 becomes 30 when MaxDay
                        // returns 30. The clamped value is only sent and is not written back to
                        // the picker.
                        int day = this.mPickerView.StartDay;
                        if (!this.mIsEveryDay) {
                            int max = DordarioTimePickerView3.MaxDay(this.mPickerView.StartYear, this.mPickerView.StartMonth, !this.mIsEveryYear, !this.mIsEveryMonth);
                            day = Math.Min(max, day);
                        }
                        this.mAlarmSelectCallback(this.mPickerView.StartYear, this.mPickerView.StartMonth, day, this.mPickerView.StartHour, this.mPickerView.StartMinute, this.mIsEveryYear, this.mIsEveryMonth, this.mIsEveryDay, false);
                    }
                }
            }
        }

        public void UpdateSchedule(int aStartYear, int aStartMonth, int aStartDay, int aStartHour, int aStartMinute, bool aIsEveryYear, bool aIsEveryMonth, bool aIsEveryDay)
        {
            // A nested call made while an update is in progress does nothing.
            if (!this.mUpdatePicker)
            {
                this.mUpdatePicker = true;
                this.UpdateScheduleButton(0, aIsEveryYear);
                this.UpdateScheduleButton(1, aIsEveryMonth);
                this.UpdateScheduleButton(2, aIsEveryDay);
                // The setters also enable or disable the picker's date fields to match the repeat
                // flags.
                this.IsEveryYear = aIsEveryYear;
                this.IsEveryMonth = aIsEveryMonth;
                this.IsEveryDay = aIsEveryDay;
                // Date fields that repeat keep their current picker value, while hour and minute
                // are always replaced.
                if (!aIsEveryYear)
                {
                    this.mPickerView.StartYear = aStartYear;
                }
                if (!aIsEveryMonth)
                {
                    this.mPickerView.StartMonth = aStartMonth;
                }
                if (!aIsEveryDay)
                {
                    this.mPickerView.StartDay = aStartDay;
                }
                this.mPickerView.StartHour = aStartHour;
                this.mPickerView.StartMinute = aStartMinute;
                this.mPickerView.UpdateTime();
                this.mUpdatePicker = false;
            }
        }

        private void UpdateScheduleButton(int aIndex, bool aIsChecked)
        {
            // This makes OnChangeButtonState ignore any notification raised by setting IsChecked
            // below.
            this.mUpdateCheckBox = true;

            if (this.mButtonSchedule[aIndex] != null) {
                var child = this.mButtonSchedule[aIndex].Children[0];

                this.mButtonSchedule[aIndex].IsChecked = aIsChecked;
                // A checked button shows a red container behind a black label; an unchecked one
                // shows a black container behind the dark grey label.
                if (aIsChecked) {
                    this.mButtonSchedule[aIndex].BackgroundColor = Color.Red;
                    child.BackgroundColor = Color.Black;
                } else {
                    this.mButtonSchedule[aIndex].BackgroundColor = Color.Black;
                    child.BackgroundColor = Color.FromRgb(32, 32, 32);
                }
            }

            this.mUpdateCheckBox = false;
        }
    }
}
