#pragma warning disable 1591 // ignore comment check

using System;
using System.Linq;
using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
	/// @~english
	/// @brief   Alarm switch scheduling that summarizes the settings of the scheduled alarm.
	/// @details Available for QXxL9 model series only. Note that timepicker space is different by model series.
	/// @~japanese
	/// @brief   定時アラームの設定概要を纏める、アラーム切り替え用スケジュール
	/// @details OctL9 , QXxL9,GWxL9に適用される。 timepickerの間隔などobjectが少し異なる
	///
	internal class UtilityAlarmScheduleViewQXSL9 : AbsoluteLayout , IRadioGroupObserver
	{
		/// <summary>
		/// Indexes 0, 1 and 2 mean every year, every month and every day, matching BUTTON_STRING
		/// and UpdateScheduleButton's aIndex.
		/// </summary>
		DordarioCheckboxContainer[] mButtonSchedule = new DordarioCheckboxContainer[3];
		private string[] BUTTON_STRING = {AppResources.every_year, AppResources.every_month, AppResources.every_day};
		private bool mIsEveryYear;
		private bool mIsEveryMonth;
		private bool mIsEveryDay;
		/// <summary>
		/// These setters are write-only. A checked "every" flag disables the matching picker
		/// column; before Initialze only the field is stored.
		/// </summary>
		public bool IsEveryYear 
		{
			set {
				mIsEveryYear = value;
				if(mPickerView != null)
				{
					mPickerView.IsEnableYear = !value;
				}
			}
		}
		public bool IsEveryMonth
		{
			set {
				mIsEveryMonth = value;
				if(mPickerView != null)
				{
					mPickerView.IsEnableMonth = !value;
				}
			}
		}
		public bool IsEveryDay
		{
			set {
				mIsEveryDay = value;
				if(mPickerView != null)
				{
					mPickerView.IsEnableDay = !value;
				}
			}
		}

		/// <summary>
		/// Args are year, month, day, hour, minute, every-year, every-month, every-day, and a flag
		/// that is true for picker changes and false for checkbox changes.
		/// </summary>
		Action<int, int, int, int, int, bool, bool, bool, bool> mAlarmSelectCallback;
		DordarioTimePickerView3 mPickerView;

		/// @~english
		/// @brief   Alarm switch scheduling constructor
		/// @details Available for QXxL9 model series only. Note that timepicker space is different by model series.
		/// @~japanese
		/// @brief アラーム切り替え用スケジュールコンストラクター
		/// @details OctL9 , QXxL9,GWxL9に適用される。 timepickerの間隔などobjectが少し異なる
		///
		public UtilityAlarmScheduleViewQXSL9()
		{
		}
		
		/// @~english
		/// @brief   Alarm switch scheduling initialize
		/// @details Available for QXxL9 model series only. Note that timepicker space is different by model series.
		/// @~japanese
		/// @brief アラーム切り替え用スケジュールの初期化
		/// @details OctL9 , QXxL9,GWxL9に適用される。 timepickerの間隔などobjectが少し異なる
		///
		public void Initialze(Action<int, int, int, int, int, bool, bool, bool, bool> aAlarmSelectCallback )
		{
			var Skin = App.Model.AppTheme();
			
			mAlarmSelectCallback = aAlarmSelectCallback;
			
			for (int cnt = 0; cnt < 3; cnt++)
			{
				var aLabel = new DordarioLabel()
				{
					AutomationId = "ATLabel_Button",
					TextColor = Color.White,
					BackgroundColor = Color.FromRgb(32, 32, 32),
					FontSize = 11,
					Text = BUTTON_STRING[cnt],
					DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
					HorizontalTextAlignment = TextAlignment.Center,
					VerticalTextAlignment = TextAlignment.Center,
					Margin = new Thickness(1, 1, 1, 1),
				};
				
				SetLayoutFlags(aLabel, AbsoluteLayoutFlags.None);
				SetLayoutBounds(aLabel, new Rectangle(0, 0, 80, 32));
				mButtonSchedule[cnt] = new DordarioCheckboxContainer()
				{
					AutomationId = "ATCheckbox_Button" + cnt, 
					StateMode = CheckBoxMode.CHECK_BOX,
					RadioGroup = this,
					IsChecked = false,
				};
				mButtonSchedule[cnt].Children.Add(aLabel);
				// 276 is the width of the row: three 80-wide buttons spaced 92 apart (92*2+80=276
				// before the 6 offset). On a 360-wide area horizonAdjust is 42, putting the
				// buttons at x 48, 140 and 232.
				var horizonAdjust = (App.Model.Navigation.ContentsArea.Width - 276)/2;
				SetLayoutFlags(mButtonSchedule[cnt], AbsoluteLayoutFlags.None);
				SetLayoutBounds(mButtonSchedule[cnt], new Rectangle(horizonAdjust+(cnt*92)+6, 12, 80, 32));

				Children.Add(mButtonSchedule[cnt]);
			}

			mPickerView = new DordarioTimePickerView3() {
				AutomationId = "ATPicker_ScheduleTime",
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				DesignFont = 	DordarioLabel.HELVETICA_NEUE_MEDIUM,
				FontSize = 22,
				NumberColor = Skin.GetTextColor(AppTheme.COLOR_CELL_TEXT),
			};
			
			// mUpdatePicker suppresses the callback while UpdateSchedule is pushing values in, so
			// a programmatic load is not echoed back as a user edit.
			mPickerView.PropertyChanged += (sender, e) => {
			if (mUpdatePicker == false)
			{
				if (e.PropertyName == DordarioTimePickerView3.TimeProperty.PropertyName)
				{
					if (mPickerView != null)
					{
						if(mAlarmSelectCallback != null)
						{
							mAlarmSelectCallback(mPickerView.StartYear, mPickerView.StartMonth, mPickerView.StartDay, mPickerView.StartHour, mPickerView.StartMinute, mIsEveryYear, mIsEveryMonth, mIsEveryDay, true );
						}
					}
				}
			}
		};
			this.Children.Add(mPickerView);
			SetLayoutFlags(mPickerView, AbsoluteLayoutFlags.XProportional);
			SetLayoutBounds(mPickerView, new Rectangle(0.5, 60, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
		}

		private bool mUpdatePicker;
		private bool mUpdateCheckBox;
		/// @~english
		/// @brief   CasioCheckboxContainer callback function
		/// @details Available for QXxL9 model series only. Note that timepicker space is different by model series.
		/// @~japanese
		/// @brief CasioCheckboxContainerコールバック関数
		/// @details OctL9 , QXxL9,GWxL9に適用される。 timepickerの間隔などobjectが少し異なる
		///
		public void OnChangeButtonState(IRadioGroupProperty aCheckBox)
		{
			// mUpdateCheckBox is true while UpdateScheduleButton sets IsChecked, so state loaded
			// from outside is not reported as a user change.
			if (mUpdateCheckBox == false && mButtonSchedule != null)
			{
				if (mButtonSchedule[0] != null && mButtonSchedule[1] != null && mButtonSchedule[2] != null)
				{
					mIsEveryYear = mButtonSchedule[0].IsChecked;
					mIsEveryMonth = mButtonSchedule[1].IsChecked;
					mIsEveryDay = mButtonSchedule[2].IsChecked;
					
					if (mAlarmSelectCallback != null)
					{
						// Every Yearを-にした際に、DayがMaxDay内に収まっていない時の対処追加
						var startDay = mPickerView.StartDay;
						// When the day is fixed, it is clamped to the month's length. For example,
						// day 31 with a 30-day month reports 30. The picker's own StartDay is left
						// as it is.
						if(mIsEveryDay == false)
						{
							// The last two arguments are true when year and month are fixed, i.e.
							// when they are not "every".
							int maxday = DordarioTimePickerView3.MaxDay(mPickerView.StartYear, mPickerView.StartMonth, mIsEveryYear == false, mIsEveryMonth == false);
							startDay = System.Math.Min(maxday, startDay);
						}
						mAlarmSelectCallback(mPickerView.StartYear, mPickerView.StartMonth, startDay, mPickerView.StartHour, mPickerView.StartMinute, mIsEveryYear, mIsEveryMonth, mIsEveryDay, false);
					}
				}
			}
		}

		/// @~english
		/// @brief   Input time and alarm settings to alarm switch scheduling.
		/// @details Available for QXxL9 model series only. Note that timepicker space is different by model series.
		/// @param   aStartYear scheduling year
		/// @param   aStartMonth scheduling month
		/// @param   aStartDay scheduling day
		/// @param   aStartHour scheduling hour
		/// @param   aStartMinute scheduling minute
		/// @param   aIsEveryYear Whether it has been registered every year
		/// @param   aIsEveryMonth Whether it has been registered every Month
		/// @param   aIsEveryDay Whether it has been registered every Day
		/// @~japanese
		/// @brief   アラーム切り替え用スケジュールに時間設定とアラーム設定の入力
		/// @details OctL9 , QXxL9に適用される。 timepickerの間隔などobjectが少し異なる
		/// @param   aStartYear アラーム切り替え用スケジュールの年
		/// @param   aStartMonth アラーム切り替え用スケジュールの月
		/// @param   aStartDay アラーム切り替え用スケジュールの日
		/// @param   aStartHour アラーム切り替え用スケジュールの時
		/// @param   aStartMinute アラーム切り替え用スケジュールの分
		/// @param   aIsEveryYear Yearのチェックボックスの性質上いつからかわからないため。
		/// @param   aIsEveryMonth Monthのチェックボックスの性質上いつからかわからないため。
		/// @param   aIsEveryDay Dayのチェックボックスの性質上いつからかわからないため。
		///
		public void UpdateSchedule(int aStartYear, int aStartMonth, int aStartDay, int aStartHour, int aStartMinute,
									bool aIsEveryYear, bool aIsEveryMonth, bool aIsEveryDay)
		{
			// The flag is set for the whole update and cleared at the end; if a setter throws, it
			// stays true and picker callbacks stay muted.
			if (mUpdatePicker == false)
			{
				mUpdatePicker = true;

				// Buttons are updated before the flag properties. The flag properties change the
				// picker's enabled columns, and they come after the buttons so both agree before
				// any values are written.
				UpdateScheduleButton(0, aIsEveryYear );
				UpdateScheduleButton(1, aIsEveryMonth );
				UpdateScheduleButton(2, aIsEveryDay );

				IsEveryYear = aIsEveryYear;
				IsEveryMonth = aIsEveryMonth;
				IsEveryDay = aIsEveryDay;

				// A part marked "every" keeps the picker's previous value rather than the one
				// passed in, because that part has no fixed date.
				if(aIsEveryYear == false)
				{
					mPickerView.StartYear = aStartYear;
				}
				if(aIsEveryMonth == false)
				{
					mPickerView.StartMonth = aStartMonth;
				}
				if(aIsEveryDay == false)
				{
					mPickerView.StartDay = aStartDay;
				}
				mPickerView.StartHour = aStartHour;
				mPickerView.StartMinute = aStartMinute;

				// Applies the Start* parts together; the Time change it may raise is ignored
				// because mUpdatePicker is still true.
				mPickerView.UpdateTime();
				
				mUpdatePicker = false;
			}
		}
		/// @~english
		/// @brief   UpdateScheduleButton
		/// @param   aIndex.Index of array. scheduling year = 0, scheduling month = 1, scheduling day = 2
		/// @param   aIsChecked - CasioCheckboxContainerFlag of scheduled alarmFlag of Button, Yes, No
		/// @~japanese
		/// @brief   定時アラームの設定概要を纏める、アラーム切り替え用スケジュールの更新
		/// @details OctL9 , GWxL9に適用される。 timepickerの間隔などobjectが少し異なる
		/// @param   aIndex 配列のindex.年のスケジュールだったら0,月は1、日に対してのスケジュールなら2に渡す
		/// @param   aIsChecked - Buttonの定時アラームの設定概要を纏める、アラーム切り替え用スケジュールのCasioCheckboxContainerフラグ  Yes, No
		///
		void UpdateScheduleButton(int aIndex, bool aIsChecked)
		{
			// Set before IsChecked changes so that OnChangeButtonState, if IsChecked triggers it,
			// skips the callback. The index must be 0 to 2 or the array access throws.
			mUpdateCheckBox = true;
			if (mButtonSchedule[aIndex] != null)
			{
				// Assumes the label added in Initialze is the container's first child.
				var aLabel = mButtonSchedule[aIndex].Children[0];
				mButtonSchedule[aIndex].IsChecked = aIsChecked;
				if (aIsChecked == true)
				{
					mButtonSchedule[aIndex].BackgroundColor = Color.Red;
					aLabel.BackgroundColor = Color.Black;
				}
				else
				{
					mButtonSchedule[aIndex].BackgroundColor = Color.Black;
					aLabel.BackgroundColor = Color.FromRgb(32, 32, 32);
				}
			}
			mUpdateCheckBox = false;
		}
	}
}
