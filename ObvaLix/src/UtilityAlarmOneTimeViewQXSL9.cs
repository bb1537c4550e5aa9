#pragma warning disable 1591 // ignore comment check

using System;
using Xamarin.Forms;
using BraroVex;

namespace ObvaLix
{
	/// @~english
	/// @brief   One time setting of active time resportion on SETTING > OPERATIONAL SETTING > ACTIVE INTERVAL
	/// @details Available for QXxL9 model series only. Note that timepicker space is different by model series.
	/// @~japanese
	/// @brief   SETTING > OPERATIONAL SETTING > ACTIVE INTERVALでのアラーム設定時間系ソフトキーを押した時のサブ画面の、非定期アラーム時間設定表示部分
	/// @details OctL9, QXxL9に適用される。 timepickerの間隔などobjectが少し異なる。
	///
	internal class UtilityAlarmOneTimeViewQXSL9 : AbsoluteLayout
	{
		/// <summary>
		/// Callback args are hour, minute and three flags; this view always passes false for all
		/// three flags.
		/// </summary>
		Action<int, int, bool, bool, bool> mAlarmSelectCallback;
		DordarioTimePickerView mPickerView;

		/// @~english
		/// @brief   One time setting of active time scheduling constructor
		/// @details Available for QXxL9 model series only. Note that timepicker space is different by model series.
		/// @~japanese
		/// @brief One time settingのActive timeの左側テーブル下側のスケジュール表示部分
		/// @details OctL9 , QXxL9に適用される。 timepickerの間隔などobjectが少し異なる
		///
		public UtilityAlarmOneTimeViewQXSL9()
		{
			
		}
		
		/// @~english
		/// @brief   One time setting of active time initialize
		/// @details Available for QXxL9 model series only. Note that timepicker space is different by model series.
		/// @~japanese
		/// @brief One time settingのActive timeの初期化
		/// @details OctL9 , QXxL9に適用される。 timepickerの間隔などobjectが少し異なる
		public void Initialze(Action<int, int, bool, bool, bool> aAlarmSelectCallback)
		{
			// Initialze must run before UpdateSchedule, since mPickerView is only created here and
			// UpdateSchedule dereferences it.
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
			// Fires on every Time change, including ones made by UpdateSchedule, so a programmatic
			// update also reports back through the callback.
			mPickerView.PropertyChanged += (sender, e) => {
				if (e.PropertyName == DordarioTimePickerView.TimeProperty.PropertyName)
				{
					if (mPickerView != null)
					{
						if(mAlarmSelectCallback != null)
						{
							mAlarmSelectCallback (mPickerView.Time.Hours, mPickerView.Time.Minutes, false, false, false );
						}
					}
				}
			};
			SetLayoutFlags(mPickerView, AbsoluteLayoutFlags.XProportional);
			// X is proportional, so 0.5 centers the picker horizontally; Y stays an absolute 60
			// units from the top.
			SetLayoutBounds(mPickerView, new Rectangle(0.5, 60, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
		}

		/// @~english
		/// @brief   0~23時までの時間とアラーム時間、TimePickerの値を設定する。
		/// @param   aHour アラーム時間
		/// @param   aMinute アラーム分
		/// @~Japanese
		/// @brief   0~23時までの時間とアラーム時間、 TimePickerの値を設定する。
		/// @param   aHour アラーム時間
		/// @param   aMinute アラーム分
		public void UpdateSchedule(int aHour, int aMinute)
		{
			// TimeSpan throws no exception for out-of-range values, so 25:00 becomes one day and
			// one hour, and Time.Hours then reports 1.
			mPickerView.Time = new System.TimeSpan(aHour, aMinute, 0);
		}
	}
}
