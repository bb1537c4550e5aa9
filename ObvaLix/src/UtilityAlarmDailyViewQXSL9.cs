#pragma warning disable 1591 // ignore comment check

using System;
using Xamarin.Forms;
using BraroVex;

namespace ObvaLix
{
	/// @~english
	/// @brief   Daily alarm setting of active time resportion on SETTING > OPERATIONAL SETTING > ACTIVE INTERVAL
	/// @details Available for QXxL9 model series only. Note that timepicker space is different by model series.
	/// @~japanese
	/// @brief   SETTING > OPERATIONAL SETTING > ACTIVE INTERVALでのアラーム設定時間系ソフトキーを押した時のサブ画面の、Dailyアラーム時間設定表示部分
    /// @details OctL9, QXxL9, DXXL9 GWxL9に適用される。 timepickerの間隔などobjectが少し異なる
    ///
	internal class UtilityAlarmDailyViewQXSL9 : AbsoluteLayout
	{
		/// <summary>
		/// Same shape as the one-time view's callback, but this view always passes true for all
		/// three flags.
		/// </summary>
		Action<int, int, bool, bool, bool> mAlarmSelectCallback;
		DordarioTimePickerView mPickerView;

		/// @~english
		/// @brief   Alarm switch scheduling constructor
		/// @details Available for QXxL9 model series only. Note that timepicker space is different by model series.
		/// @~japanese
		/// @brief アラーム切り替え用スケジュールコンストラクター
		/// @details OctL9 , QXxL9に適用される。 timepickerの間隔などobjectが少し異なる
		///
		public UtilityAlarmDailyViewQXSL9()
		{
		}
		
		/// @~english
		/// @brief   Alarm switch scheduling initialize
		/// @details Available for QXxL9 model series only. Note that timepicker space is different by model series.
		/// @~japanese
		/// @brief アラーム切り替え用スケジュールの初期化
		/// @details OctL9 , QXxL9に適用される。 timepickerの間隔などobjectが少し異なる
		///
		public void Initialze(Action<int, int, bool, bool, bool> aAlarmSelectCallback)
		{
			// Must be called before UpdateSchedule, which uses mPickerView without a null check.
			var Skin = App.Model.AppTheme();
			
			mAlarmSelectCallback = aAlarmSelectCallback;

			mPickerView = new DordarioTimePickerView() {
				AutomationId = "ATPicker_DailyTime",
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				DesignFont = 	DordarioLabel.HELVETICA_NEUE_MEDIUM,
				FontSize = 22,
				NumberColor = Skin.GetTextColor(AppTheme.COLOR_CELL_TEXT),
			};
				
			this.Children.Add(mPickerView);
			// No reentrancy guard here: setting Time through UpdateSchedule also invokes the
			// callback.
			mPickerView.PropertyChanged += (sender, e) => {
				if (e.PropertyName == DordarioTimePickerView.TimeProperty.PropertyName)
				{
					if (mPickerView != null)
					{
						if(mAlarmSelectCallback != null)
						{
							mAlarmSelectCallback (mPickerView.Time.Hours, mPickerView.Time.Minutes, true, true, true );
						}
					}
				}
			};
			SetLayoutFlags(mPickerView, AbsoluteLayoutFlags.XProportional);
			// Only X is proportional: 0.5 centers the picker, while Y is a fixed 60 units below
			// the checkbox row area.
			SetLayoutBounds(mPickerView, new Rectangle(0.5, 60, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
		}

		/// @~english
		/// @brief   Set 0 to 23 o'clock, alarm time, and TimePicker value.
		/// @param   aHour Alarm hour
		/// @param   aMinute Alarm minute
		/// @~Japanese
		/// @brief   0~23時までの時間とアラーム時間、TimePickerの値を設定する。
		/// @param   aHour アラーム時間
		/// @param   aMinute アラーム分
		public void UpdateSchedule(int aHour, int aMinute)
		{
			// Hours 0 to 23 keep Hours intact; larger values roll into days and are lost when read
			// back through Time.Hours.
			mPickerView.Time = new System.TimeSpan(aHour, aMinute, 0);
		}
	}
}
