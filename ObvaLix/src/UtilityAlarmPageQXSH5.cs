/*
 * Lets the user edit one countdown alarm slot on the connected watch and send it back. When the
 * page starts to appear it builds the whole UI: an on/off switch, a title entry, a time summary,
 * three tabs (one time, daily, schedule) with their pickers, and a send button. Once the page is
 * shown it reads the title and setting characteristics from the watch. It waits for both through a
 * two-bit mask in mReadCharacteristicFlags, then builds an editable working copy
 * (mSelectAlarmInfo) and an untouched baseline (mChangeAlarmInfo). Every control and tab view
 * writes its changes into the working copy, and the send button slides in only while the copy
 * differs from the baseline. Sending writes both characteristics, waits for both write responses,
 * reads the slot back, and reports the result through the loading overlay and an alert.
 */
using System;
using System.Collections.Generic;
using BraroVex;
using System.Globalization;
using Xamarin.Forms;
using DORDARIO_Lib;
using AdobeAnalytics;

namespace ObvaLix
{
    /// <summary>
    /// Utility alarm page QXSH5.
    /// </summary>
    public class UtilityAlarmPageQXSH5 : GarrezoAppPage, IRadioGroupObserver
    {
        // ===== Constants =====

        // culture info for English
		private readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        // ===== Constructors =====
        public UtilityAlarmPageQXSH5 (WatchSettingForCountDownAlarmData aCountDownAlarmData, WatchCountDownAlarmNameData aCountDownAlarmNameData, Action<WatchSettingForCountDownAlarmData, WatchCountDownAlarmNameData> aAlarmResultCallback)
        {
            // The alarm number is formatted with the en-US culture, so the digits do not depend on
            // the device culture; alarm 2 gives the alarm_a resource followed by " 2".
            Title = Resx.AppResources.alarm_a + " " + aCountDownAlarmData.CountDownAlarmNo.ToString(CULTUREINFO_US);
            // These are the starting values only. Both watch data fields are replaced by freshly
            // parsed objects each time the read in Watch_OnUpdatedResponse completes.
            mCountDownAlarmData = aCountDownAlarmData;
            mCountDownAlarmNameData = aCountDownAlarmNameData;
            // Called with the freshly read data each time both characteristics have been read,
            // after the initial read and again after the read-back that follows a send.
            mCountDownAlarmResultCallback = aAlarmResultCallback;
        }

        // ===== Properties =====
        protected override string ScreenNameForAnalytics => Resx.ScreenNameResources.alarm_a; // AT-180_AdobeTag計測処理実装

		/// <summary>
		/// False during the initial read and true once the send button has been pressed.
		/// Watch_OnUpdatedResponse uses it to choose between the write-result alert and the
		/// read-result alert.
		/// </summary>
		bool mWriteFlag = false;

		/// <summary>
		/// The editable working copy. It stays null until both initial reads succeed, and the
		/// handlers of the switch, the entry, the tabs and the send button all dereference it.
		/// </summary>
		CountDownAlarmData mSelectAlarmInfo = null;
		/// <summary>
		/// The baseline snapshot taken right after a successful read. ShowButtonAnimation compares
		/// the working copy against it to decide whether there are unsent edits.
		/// </summary>
		CountDownAlarmData mChangeAlarmInfo = null;

		/// <summary>
		/// Bit mask of pending responses: 1 stands for the title characteristic and 2 for the
		/// setting characteristic, so 3 means both are pending and 0 means done. The same mask is
		/// reused for the write phase and for the read phase.
		/// </summary>
		int mReadCharacteristicFlags;

		// watch
		ConnectingWatch mWatch = null;

		// data for intent setting
		WatchSettingForCountDownAlarmData mCountDownAlarmData = null;
		WatchCountDownAlarmNameData mCountDownAlarmNameData = null;

		Action<WatchSettingForCountDownAlarmData, WatchCountDownAlarmNameData> mCountDownAlarmResultCallback = null;

		/// <summary>
		/// 送信時に表示するボタン
		/// </summary>
		DordarioButton mSendWatchButton = null;

		/// <summary>
		/// 読み込み中に表示するローディング用のオーバーレイ
		/// </summary>
		LoadingOverlay mLoadingOverlay = null;

		/// <summary>
		/// アラームのスイッチングラベル.
		/// </summary>
		DordarioLabel mSwitchLabel = null;

		/// <summary>
		/// アラームスイッチ.
		/// </summary>
		DordarioSwitch mAlarmSwitch = null;

		/// <summary>
		/// タイトルのラベル.
		/// </summary>
		DordarioLabel mTitleLabel = null;

		/// <summary>
		/// タイトルの入力.
		/// </summary>
		DordarioKeyboardEntry mTitleEntry = null;

		/// <summary>
		/// 時刻のラベル.
		/// </summary>
		DordarioLabel mTimeLabel = null;

		/// <summary>
		/// 時刻の詳細.
		/// </summary>
		DordarioLabel mTimeDetail = null;

		/// <summary>
		/// Index 0 is one time, 1 is daily and 2 is schedule, matching IndexToSetType, TAB_STRING
		/// and mTabPage.
		/// </summary>
		DordarioCheckboxContainer[] mTab = new DordarioCheckboxContainer[3];

        readonly string[] TAB_STRING = new string[] { Resx.AppResources.one_time, Resx.AppResources.daily_a, Resx.AppResources.schedule };

		/// <summary>
		/// Holds one page per tab, in the same index order; SwitchTab shows only the page of the
		/// selected index.
		/// </summary>
		AbsoluteLayout[] mTabPage = new AbsoluteLayout[3];

		/// <summary>
		/// タブを含むレイアウト.
		/// </summary>
		AbsoluteLayout mLayoutTab = null;

		/// <summary>
		/// アニメーションフラグ.
		/// </summary>
		bool mAnimFlag = false;

        /// <summary>
        /// アニメーションの状態フラグ
        /// </summary>
        bool mAnimState = false;

        // フォント切替に使用
        bool mIsNonJapaneseFontFamily = false;
        // methods for/from SuperClass/Interfaces

		#region implemented abstract members of GarrezoAppPage

		protected override void OnAppearingStarted()
		{
			// The base class runs first, before any of this page's setup.
			base.OnAppearingStarted();

			// 表示が開始される前にデータを取得しておく.
			if (!App.Model.IsConnected)
			{
				// With no connection the page builds no content. OnAppearingFinished then sees a
				// null mWatch and returns to the home page.
				mWatch = null;
				return;
			}
			// The watch is cached here, and every later read, write and event subscription goes
			// through this reference.
			mWatch = BLEManager.Instance.ConnectingWatch;
            // 海外でのみ対応したいフォントため、海外モデルなのか判別
            if (mWatch.WatchModel == WatchConstants.WatchModel.QXSH5)
            {
                // The flag only picks the send button font: true selects HelveticaNeue and false
                // selects HelveticaNeueMedium.
                mIsNonJapaneseFontFamily = true;
            }
            else
            {
                // それ以外は通常科のため、日本フォントに変更
                mIsNonJapaneseFontFamily = false;
            }

            // アプリのテーマ.
            IDordarioTheme theme = App.Model.AppTheme();

			// マージンの上部.
			double marginTop = 35;

			// スイッチングラベル
			mSwitchLabel = new DordarioLabel
			{
				AutomationId = "ATLabel_Switch",
				Text = Resx.AppResources.on_off_settings,
				TextColor = Color.FromRgb(153, 153, 153),
				FontSize = 11,
			};

			// スイッチ
			mAlarmSwitch = new DordarioSwitch
			{
				AutomationId = "ATSwitch_State",
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 0, 15, 0),
				TrackOnColor = theme.GetBackgroundColor(DordarioSwitch.ThemeKeyTrackOnKey),
				TrackOffColor = theme.GetBackgroundColor(DordarioSwitch.ThemeKeyTrackOffKey)
			};
			// Stores the new on/off state in the working copy and re-checks whether the send
			// button should show. The handler also runs when UpdateAlarmInfo sets IsToggled from
			// code, but during the first fill mAnimFlag is still false, so the button stays put.
			mAlarmSwitch.Toggled += (s, a) =>
			{
				mSelectAlarmInfo.IsCountDownAlarmOn = a.Value;
				ShowButtonAnimation(mSendWatchButton, mAnimFlag);
			};
			// With all flags proportional, the rectangle (0, 0, 1, 1) stretches the switch over
			// its whole parent.
			AbsoluteLayout.SetLayoutFlags(mAlarmSwitch, AbsoluteLayoutFlags.All);
			AbsoluteLayout.SetLayoutBounds(mAlarmSwitch, new Rectangle(0, 0, 1, 1));

			// アラーム1のレイアウト
			StackLayout layoutAlram1 = new StackLayout
			{
				BackgroundColor = theme.GetBackgroundColor(DordarioSettingLineButton.ThemeKey),
				HeightRequest = 45,
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.Center,
				Children =
				{
					new StackLayout
					{
                        Margin = new Thickness(15, 0, 0, 0),
						Orientation = StackOrientation.Vertical,
						HorizontalOptions = LayoutOptions.FillAndExpand,
						VerticalOptions = LayoutOptions.Center,
						Spacing = 7,
						Children =
						{
							// ラベル
							mSwitchLabel,
						}
					},
					// スイッチ
					mAlarmSwitch
				}
			};
			// Only the width is proportional, so the row spans the full width at y = 35 with a
			// fixed height of 45.
			AbsoluteLayout.SetLayoutFlags(layoutAlram1, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(layoutAlram1, new Rectangle(0, marginTop, 1, 45));

			// 45高さと10マージンを加えて次の高さへ
			marginTop += 55;

			// タイトル
			mTitleLabel = new DordarioLabel
			{
				AutomationId = "ATLabel_Title",
				// ラベル
				TextColor = Color.FromRgb(153, 153, 153),
				FontSize = 11,
				Text = Resx.AppResources.title,
			};
			// Only Y is proportional: x stays at 15 pixels and Y of 0.5 centres the label
			// vertically in the 43-high row.
			AbsoluteLayout.SetLayoutFlags(mTitleLabel, AbsoluteLayoutFlags.YProportional);
			AbsoluteLayout.SetLayoutBounds(mTitleLabel, new Rectangle(15, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 表示できるエリア - 上部のマージン - ラベルの幅
			double width = App.Model.Navigation.ContentsArea.Width - 15 - 135;

			// A rounded background drawn behind the entry. It has the same x and width as the
			// entry and a fixed height of 26.
			DordarioShapeView shape = new DordarioShapeView()
			{
				// 背景色
				BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_BACKGROUND_ENTRY),
				// 枠の幅
				BorderWidth = 0,
				// 枠の角丸
				CornerRadius = 2,
			};
			AbsoluteLayout.SetLayoutFlags(shape, AbsoluteLayoutFlags.YProportional);
			AbsoluteLayout.SetLayoutBounds(shape, new Rectangle(135, 0.5, width, 26));

			// 文字入力コントロール
			mTitleEntry = CreateEntry(theme);
			AbsoluteLayout.SetLayoutFlags(mTitleEntry, AbsoluteLayoutFlags.YProportional);
			AbsoluteLayout.SetLayoutBounds(mTitleEntry, new Rectangle(135, 0.5, width, AbsoluteLayout.AutoSize));

			// A helper view placed at the top left of the page; it is added last to mainLayout.
			DordarioKeyboardView keyboard = new DordarioKeyboardView();
			AbsoluteLayout.SetLayoutBounds(keyboard, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			// Each OnChangeEntry raised by the title entry is handed to keyboard.SetEntry.
			mTitleEntry.OnChangeEntry += keyboard.SetEntry;

            // タイトルのレイアウト
            AbsoluteLayout layoutTitle = new AbsoluteLayout
			{
				BackgroundColor = theme.GetBackgroundColor(DordarioSettingLineButton.ThemeKey),
				HeightRequest = 43,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children =
				{
					shape,
					mTitleLabel,
					mTitleEntry
				}
			};

			// 時刻タイトル
			mTimeLabel = new DordarioLabel
			{
				AutomationId = "ATLabel_Time",
				// ラベル
				TextColor = Color.FromRgb(153, 153, 153),
				FontSize = 11,
				Text = Resx.AppResources.date_and_time_settings,
			};

			// 時刻詳細タイトル
			mTimeDetail = new DordarioLabel
			{
				AutomationId = "ATLabel_TimeDetail",
				// ラベル
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(0, 0, 15, 0),
				TextColor = Color.FromRgb(255, 255, 255),
				FontSize = 11,
				Text = "",
			};
			// Fills its slot in the horizontal row; the right margin of 15 keeps the text off the
			// edge.
			AbsoluteLayout.SetLayoutFlags(mTimeDetail, AbsoluteLayoutFlags.All);
			AbsoluteLayout.SetLayoutBounds(mTimeDetail, new Rectangle(0, 0, 1, 1));

            // 日時設定
			StackLayout layoutTime = new StackLayout
			{
				BackgroundColor = theme.GetBackgroundColor(DordarioSettingLineButton.ThemeKey),
				HeightRequest = 43,
				Orientation = StackOrientation.Horizontal,
				VerticalOptions = LayoutOptions.Center,
				Children =
				{
					new StackLayout
					{
                        Margin = new Thickness(15, 0, 0, 0),
						Orientation = StackOrientation.Vertical,
						HorizontalOptions = LayoutOptions.FillAndExpand,
						VerticalOptions = LayoutOptions.Center,
						Spacing = 7,
						Children =
						{
							// ラベル
							mTimeLabel,
						}
					},
					// 表示
					mTimeDetail,
				}
			};
			AbsoluteLayout.SetLayoutFlags(layoutTime, AbsoluteLayoutFlags.All);
			// Full width with a fixed height of 43, the same as the title row above it.
			AbsoluteLayout.SetLayoutBounds(layoutTime, new Rectangle(0, 0, 1, 43));

            // タイトル・日時設定
			StackLayout layoutAlram2 = new StackLayout
			{
				BackgroundColor = theme.GetBackgroundColor(DordarioSettingLineButton.ThemeKey),
				Spacing = 0,
				Orientation = StackOrientation.Vertical,
				VerticalOptions = LayoutOptions.FillAndExpand,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Children =
				{
					layoutTitle,
					new DordarioSeparator(){ Style = SettingsStyle.SettingLineSeparatorStyle() },
                    layoutTime
				}
			};
			AbsoluteLayout.SetLayoutFlags(layoutAlram2, AbsoluteLayoutFlags.WidthProportional);
			// Placed at y = 35 + 55 = 90. The height of 87 covers the 43-high title row, the
			// separator and the 43-high time row.
			AbsoluteLayout.SetLayoutBounds(layoutAlram2, new Rectangle(0, marginTop, 1, 87));

			// 86高さ(87だと線がめりこむので補正）を加えて次の高さへ
			marginTop += 86;

            // 送信ボタン
            mSendWatchButton = new DordarioButton()
			{
				AutomationId = "ATButton_Setting",
                Style = SettingsStyle.SettingButtonStyle(),
				BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
				Source = ImageOfSendWatch(theme, mWatch.WatchModel),
				FontSize = 14,
                NonJapaneseFontFamily = mIsNonJapaneseFontFamily ? DordarioLabel.DordarioLabelFontFamily.HelveticaNeue : DordarioLabel.DordarioLabelFontFamily.HelveticaNeueMedium,
                TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
				Text = Resx.AppResources.send_setting_to_watch,
			};
			// 送信ボタンクリック処理
			mSendWatchButton.Clicked += async (s, a) =>
			{
				// 登録時点で未来日時でないと再度表示して警告する
				if (mSelectAlarmInfo.CountDownAlarmSetType == CountDownAlarmSetType.Schedule && mSelectAlarmInfo.IsCountDownAlarmOn)
				{
					// 現在時刻を取得
					DateTime now = (mWatch != null) ? mWatch.HTCityTimeInfo.DateTime : DateTime.Now;
					// 繰り返し項目が設定されている場合は現在時刻の値 + 1する
					int checkYear = (mSelectAlarmInfo.IsRepeatEveryYear) ? (now.Year + 1) : mSelectAlarmInfo.StartYear;
					// Each date part marked as repeating is replaced by the current value plus
					// one, so that part always counts as future. For example, with a daily repeat
					// on the 10th, checkDay becomes 11.
					int checkMonth = (mSelectAlarmInfo.IsRepeatEveryMonth) ? (now.Month + 1) : mSelectAlarmInfo.StartMonth;
					int checkDay = (mSelectAlarmInfo.IsRepeatEveryDay) ? (now.Day + 1) : mSelectAlarmInfo.StartDay;
					int checkHour = mSelectAlarmInfo.StartHour;
					int checkMinutes = mSelectAlarmInfo.StartMinute;
					// The check compares year, month, day, hour and minute in turn and stops at
					// the first part that differs. An exact minute match also counts as past. For
					// example, with now at 2024-05-10 14:30 and a start of 2024-05-10 14:30 with
					// no repeats, the alert is raised.
					bool isResultAlert = false;
					// 現在日時と比較して年月の場合はチェック対象として結果を保存する
					if (checkYear < now.Year)
					{
						isResultAlert = true;
					}
					else if (checkYear == now.Year)
					{
						if (checkMonth < now.Month)
						{
							isResultAlert = true;
						}
						else if (checkMonth == now.Month)
						{
							if (checkDay < now.Day)
							{
								isResultAlert = true;
							}
							else if (checkDay == now.Day)
							{
								if (checkHour < now.Hour)
								{
									isResultAlert = true;
								}
								else if ((checkHour == now.Hour) && (checkMinutes <= now.Minute))
								{
									isResultAlert = true;
								}
							}
						}
					}
					// 過去の日時設定の場合は警告を出す
					if (isResultAlert)
					{
						// The alert is only a warning: once it is dismissed, the send below goes
						// ahead anyway.
						await DisplayAlert(null, Resx.AppResources.itturns_off_if_a_past_date, Resx.AppResources.ok);
					}
				}

				// ローディングオーバーレイを表示
				mLoadingOverlay = new LoadingOverlay();
				// The overlay stays up until the write handler reports a failure, or until the
				// read-back finishes in Watch_OnUpdatedResponse.
				Navigation.ShowOverlay(mLoadingOverlay);

				// 値を更新
				mSelectAlarmInfo.UpdateCountDownAlarmData(ref mCountDownAlarmData);
				// Copies the working copy's values into the objects held in the two fields. The
				// alarm number is not assigned, so the slot being written stays the same.
				mSelectAlarmInfo.UpdateCountDownAlarmNameData(ref mCountDownAlarmNameData);

				// Both write responses are now pending, using the same bit meanings as for reads.
				mReadCharacteristicFlags = 3;

				// Subscribed before the two writes are issued, so Watch_OnWriteResponse is in
				// place when their responses arrive.
				mWatch.OnWriteResponse += Watch_OnWriteResponse;

				// コールバックでFlagを見てるのでそれより上に書いてはいけない
				mWriteFlag = true;

				// The title is written first and the setting second. Either response may clear its
				// bit first, since each one clears only its own bit.
				mWatch.WriteCharacteristic(mCountDownAlarmNameData);
				mWatch.WriteCharacteristic(mCountDownAlarmData);

                //Adobe Tag Analyticsの計測 E108 BLE 情報送信依頼（MetaWatch）
                AdobeMobileAnalytics eventLogger108 = AdobeMobileAnalytics.Instance;
                // Analytics event recording the start of a send for this watch model.
                eventLogger108.ActionStartBLECommunication(mWatch.ModelName, ReasonOfConnection.CountDownAlarmSetting, "event108");
            };
			AbsoluteLayout.SetLayoutFlags(mSendWatchButton, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
			// With proportional position (0, 1), the button is pinned to the bottom edge at full
			// width. ShowSettingButtonAnimation and HideSettingButtonAnimation move it in and out.
			AbsoluteLayout.SetLayoutBounds(mSendWatchButton, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));

			// タブを含むレイアウト
			mLayoutTab = new AbsoluteLayout();
			AbsoluteLayout.SetLayoutFlags(mLayoutTab, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
			// The tab area starts below the two setting blocks, at 35 + 55 + 86 = 176 pixels, and
			// its height is proportional to the page.
			AbsoluteLayout.SetLayoutBounds(mLayoutTab, new Rectangle(0, marginTop, 1, 1));

			// タブの幅
			double tab_width = App.Model.Navigation.ContentsArea.Width / 3;

			// Tabのチェックボックス
			for (int i = 0; i < mTab.Length; ++i)
			{
				// Each tab is a checkbox in radio-button mode with this page as its group.
				// Selecting one calls OnChangeButtonState. SwitchTab expects Children[0] to be the
				// border BoxView and Children[1] to be the label, so this child order must be
				// kept.
				mTab[i] = new DordarioCheckboxContainer()
				{
					AutomationId = "ATCheckbox_Tab" + i,
					BackgroundColor = Color.FromRgb(32, 32, 32),
					StateMode = CheckBoxMode.RadioButton,
					RadioGroup = this,
					Children =
					{
						// ハイライトボーダー
						new BoxView()
						{
							BackgroundColor = Color.FromRgb(68, 68, 68),
						}.Manage(
							content =>
							{
								AbsoluteLayout.SetLayoutFlags(content, AbsoluteLayoutFlags.None);
								// A 1-pixel line along the top of the tab; SwitchTab later
								// recolours and resizes it for the selected state.
								AbsoluteLayout.SetLayoutBounds(content, new Rectangle(0, 0, tab_width, 1));
							}),
						// ラベル.
						new DordarioLabel()
						{
							AutomationId = "ATLabel_Tab",
							TextColor = Color.FromRgb(153, 153, 153),
							FontSize = 14,
							Text = TAB_STRING[i],
                            DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
						}.Manage(
							content =>
							{
								AbsoluteLayout.SetLayoutFlags(content, AbsoluteLayoutFlags.PositionProportional);
								AbsoluteLayout.SetLayoutBounds(content, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
							})
					}
				}.Manage(
					container =>
					{
						AbsoluteLayout.SetLayoutFlags(container, AbsoluteLayoutFlags.None);
						// Tab i sits at x = tab_width * i, so with 125-pixel tabs the third tab
						// starts at 250; every tab is 36 high.
						AbsoluteLayout.SetLayoutBounds(container, new Rectangle(tab_width * i, 0, tab_width, 36));
					});

				mLayoutTab.Children.Add(mTab[i]);

				// タブとタブの間に仕切りを入れる
				if (i > 0)
				{
					// Only tabs 1 and 2 get a 1-pixel divider at their left edge, so there are two
					// dividers between the three tabs.
					BoxView marker = new BoxView()
					{
						BackgroundColor = Color.FromRgb(68, 68, 68),
					}.Manage(
					content =>
					{
						AbsoluteLayout.SetLayoutFlags(content, AbsoluteLayoutFlags.None);
						AbsoluteLayout.SetLayoutBounds(content, new Rectangle(tab_width * i, 0, 1, 36));
					});

					mLayoutTab.Children.Add(marker);
				}
			}

			// タブのページ1
			UtilityAlarmOneTimeViewQXSH5 oneTimeView = new UtilityAlarmOneTimeViewQXSH5();
			// Each page reports picker changes through its own callback, and every page sits 36
			// pixels down, just below the tab strip.
			oneTimeView.Initialze(SetOneTimeResultCallback);
			AbsoluteLayout.SetLayoutFlags(oneTimeView, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
			AbsoluteLayout.SetLayoutBounds(oneTimeView, new Rectangle(0, 36, 1, 1));
			mTabPage[0] = oneTimeView;
			mLayoutTab.Children.Add(oneTimeView);

			// タブのページ2
			UtilityAlarmDailyViewQXSH5 dailyView = new UtilityAlarmDailyViewQXSH5();
			dailyView.Initialze(SetDailyResultCallback);
			AbsoluteLayout.SetLayoutFlags(dailyView, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
			AbsoluteLayout.SetLayoutBounds(dailyView, new Rectangle(0, 36, 1, 1));
			mTabPage[1] = dailyView;
			mLayoutTab.Children.Add(dailyView);

			// タブのページ3
			UtilityAlarmScheduleViewQXSH5 scheduleView = new UtilityAlarmScheduleViewQXSH5();
			scheduleView.Initialze(SetScheduleResultCallback);
			AbsoluteLayout.SetLayoutFlags(scheduleView, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
			AbsoluteLayout.SetLayoutBounds(scheduleView, new Rectangle(0, 36, 1, 1));
			mTabPage[2] = scheduleView;
			mLayoutTab.Children.Add(scheduleView);

			// The tabs stay hidden until both initial reads succeed; Watch_OnUpdatedResponse makes
			// them visible.
			mLayoutTab.IsVisible = false;

			// Children are layered in the order they are added, so the send button sits above the
			// tabs and the keyboard view sits above everything.
			AbsoluteLayout mainLayout = new AbsoluteLayout()
			{
				Children =
				{
					// アラーム
					layoutAlram1,
					layoutAlram2,

					mLayoutTab,

					// 送信ボタン
					mSendWatchButton,

					// 文字を入れるのに必要な要素
					keyboard,
				}
			};

			// コンテントビューを設定.
			Content = mainLayout;
		}

		#endregion

		#region IRadioGroupObserver

		/// <summary>
		/// Looks up which tab raised the change. It stores that tab's type, refreshes every control
		/// for the type and re-checks the send button.
		/// </summary>
		void IRadioGroupObserver.OnChangeButtonState(IRadioGroupProperty aCheckBox)
		{
			for (int i = 0; i < mTab.Length; ++i)
			{
				if (mTab[i].Equals(aCheckBox) == true)
				{
					mSelectAlarmInfo.CountDownAlarmSetType = IndexToSetType(i);
					// 表示を切り替える
					UpdateAlarmInfo();
					ShowButtonAnimation(mSendWatchButton, mAnimFlag);
					break;
				}
			}
		}

		#endregion

		/// <summary>
		/// エントリーの作成
		/// </summary>
		/// <param name="aTheme">A theme.</param>
		DordarioKeyboardEntry CreateEntry(IDordarioTheme aTheme)
		{
			// The limit of 18 characters is the same one the TextChanged handler enforces.
			var entry = new DordarioKeyboardEntry
			{
				AutomationId = "ATEntry_Title",
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(10, 0, 10, 0),
				FontSize = 12,
				TextColor = Color.FromRgb(255, 255, 255),
				MaxTextLength = 18
			};

			// Accepts a non-null text of at most 18 characters into the working copy. Anything
			// else puts the old text back in the entry and in the working copy; assigning
			// entry.Text raises TextChanged again with the old value.
			entry.TextChanged += (sender, e) =>
			{
				// 最大長を超えた場合はタイトルを無効とする
				// nullの場合はAdobeが引っかかるためErrorをなくすため
				if (e.NewTextValue != null && e.NewTextValue.Length <= 18)
				{
					mSelectAlarmInfo.CountDownAlarmName = e.NewTextValue;
					ShowButtonAnimation(mSendWatchButton, mAnimFlag);
				}
				else
				{
					entry.Text = e.OldTextValue;
					mSelectAlarmInfo.CountDownAlarmName = e.OldTextValue;
				}
			};
			
			entry.Unfocused += (sender, e) =>
			{
			};

			return entry;
		}

		/// <summary>
		/// タブの表示切り替え
		/// </summary>
		/// <param name="aIndex">A index.</param>
		void SwitchTab(int aIndex)
		{
			// 表示できるエリア - 上部のマージン - ラベルの幅
			double width = App.Model.Navigation.ContentsArea.Width - 15 - 135;

			// The type is set again here, so the model stays in step even when only an index was
			// passed.
			mSelectAlarmInfo.CountDownAlarmSetType = IndexToSetType(aIndex);

			// 選択中のハイライトを探して選択状態を変える
			for (int i = 0; i < mTab.Length; ++i)
			{
				// These casts depend on the child order set up when the tab was built: the BoxView
				// first, then the label.
				BoxView bv = mTab[i].Children[0] as BoxView;
				DordarioLabel cl = mTab[i].Children[1] as DordarioLabel;

				// The selected tab gets a red bar 1.5 high, white text, a black background and a
				// visible page. Every other tab gets a grey bar 1 high, grey text, a dark
				// background and a hidden page.
				if (aIndex == i)
				{
					// 選択中
					bv.BackgroundColor = Color.FromRgb(227, 11, 32);
					AbsoluteLayout.SetLayoutFlags(bv, AbsoluteLayoutFlags.None);
					AbsoluteLayout.SetLayoutBounds(bv, new Rectangle(0, 0, width, 1.5));
					cl.TextColor = Color.FromRgb(255, 255, 255);
					mTab[i].BackgroundColor = Color.Black;
					mTabPage[i].IsVisible = true;
				}
				else
				{
					// 非選択
					bv.BackgroundColor = Color.FromRgb(68, 68, 68);
					AbsoluteLayout.SetLayoutFlags(bv, AbsoluteLayoutFlags.None);
					AbsoluteLayout.SetLayoutBounds(bv, new Rectangle(0, 0, width, 1));
					cl.TextColor = Color.FromRgb(153, 153, 153);
					mTab[i].BackgroundColor = Color.FromRgb(32, 32, 32);
					mTabPage[i].IsVisible = false;
				}
			}

			// 定期的に通信を行う
			KeepConnection();
		}

		/// <summary>
		/// タブの表示時間
		/// </summary>
		void UpdateAlarmInfo()
		{
			// Pushes the whole working copy into the controls: the switch, the title, the selected
			// tab, the summary text and the picker of the active page. The control handlers that
			// fire from this write the same values back into the working copy.
			mAlarmSwitch.IsToggled = ConvertAlarmConditionToSwitch(mSelectAlarmInfo);
			mTitleEntry.Text = mSelectAlarmInfo.CountDownAlarmName;
			// SetTypeToIndex returns -1 for any type outside the three known ones.
			// IndexToSetType(-1) then yields OneTime, and no tab matches index -1.
			SwitchTab(SetTypeToIndex(mSelectAlarmInfo.CountDownAlarmSetType));
			UpdateAlarmText();
			UpdateTabInfo();
		}

		/// <summary>
		/// 時刻の表示更新
		/// </summary>
		void UpdateAlarmText()
		{
			// For one time the summary is just the time, for example "7:05". Daily adds the
			// daily_a text and ", " in front, and schedule uses the long date format from
			// CreateDateTimeString.
			switch (mSelectAlarmInfo.CountDownAlarmSetType)
			{
				case CountDownAlarmSetType.OneTime:
					mTimeDetail.Text = CreateTimeString(mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute);
					break;

				case CountDownAlarmSetType.Daily:
					mTimeDetail.Text = Resx.AppResources.daily_a + ", " + CreateTimeString(mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute);
					break;

				case CountDownAlarmSetType.Schedule:
					mTimeDetail.Text = CreateDateTimeString(mSelectAlarmInfo.StartYear, mSelectAlarmInfo.StartMonth, mSelectAlarmInfo.StartDay, mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute, mSelectAlarmInfo.IsRepeatEveryYear, mSelectAlarmInfo.IsRepeatEveryMonth, mSelectAlarmInfo.IsRepeatEveryDay);
					break;
			}
		}

		/// <summary>
		/// タブの更新
		/// </summary>
		void UpdateTabInfo()
		{
			// Picks the page of the current type by index, then casts it to its concrete view to
			// push the stored values into its picker.
			var p = mTabPage[SetTypeToIndex(mSelectAlarmInfo.CountDownAlarmSetType)];

			switch (mSelectAlarmInfo.CountDownAlarmSetType)
			{
				case CountDownAlarmSetType.OneTime:
					(p as UtilityAlarmOneTimeViewQXSH5).UpdateSchedule(mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute);
					break;

				case CountDownAlarmSetType.Daily:
					(p as UtilityAlarmDailyViewQXSH5).UpdateSchedule(mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute);
					break;

				case CountDownAlarmSetType.Schedule:
					(p as UtilityAlarmScheduleViewQXSH5).UpdateSchedule(mSelectAlarmInfo.StartYear, mSelectAlarmInfo.StartMonth, mSelectAlarmInfo.StartDay, mSelectAlarmInfo.StartHour, mSelectAlarmInfo.StartMinute, mSelectAlarmInfo.IsRepeatEveryYear, mSelectAlarmInfo.IsRepeatEveryMonth, mSelectAlarmInfo.IsRepeatEveryDay);
					break;
			}
		}

		/// <summary>
		/// インデックスをタブのタイプに変換して返す.
		/// </summary>
		/// <returns>The to set type.</returns>
		/// <param name="aIndex">A index.</param>
		CountDownAlarmSetType IndexToSetType(int aIndex)
		{
			// Any index other than 1 or 2 falls back to OneTime.
			var setTimeType = CountDownAlarmSetType.OneTime;

			switch (aIndex)
			{
			case 0:
				setTimeType = CountDownAlarmSetType.OneTime;
				break;
			case 1:
				setTimeType = CountDownAlarmSetType.Daily;
				break;
			case 2:
				setTimeType = CountDownAlarmSetType.Schedule;
				break;
			}
			return setTimeType;
		}

		/// <summary>
		/// タブのタイプをインデックスに変換する.
		/// </summary>
		/// <returns>The type to index.</returns>
		/// <param name="aSetType">A set type.</param>
		int SetTypeToIndex(CountDownAlarmSetType aSetType)
		{
			// Stays -1 when the type matches none of the three tabs.
			int ret = -1;

			if (aSetType == CountDownAlarmSetType.OneTime)
			{
				ret = 0;
			}
			else if (aSetType == CountDownAlarmSetType.Daily)
			{
				ret = 1;
			}
			else if (aSetType == CountDownAlarmSetType.Schedule)
			{
				ret = 2;
			}
			return ret;
		}

		#region Overrides

		protected override void OnAppearingFinished()
		{
			base.OnAppearingFinished();

			// 表示や遷移が完了した後にデータを表示する.
			if (!App.Model.IsConnected)
			{
				// With no connection, the page goes home only when no watch was cached in
				// OnAppearingStarted; otherwise it just returns and leaves the page as it is.
				if (mWatch == null)
				{
					App.Model.BackToHomePage();
				}
				return;
			}

			// ローディングオーバーレイを表示.
			mLoadingOverlay = new LoadingOverlay();
			// The overlay covers the initial read and is removed in Watch_OnUpdatedResponse.
			Navigation.ShowOverlay(mLoadingOverlay);

			// 表示処理完了後の初期データ更新.
			mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;

			// Marks this as the read phase, so the read-result alert is the one used.
			mWriteFlag = false;

			var target = mCountDownAlarmData.CountDownAlarmNo;
			// Both bits are set before the two reads of this slot's number, so completion waits
			// for both responses.
			mReadCharacteristicFlags = 3;
			mWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmTitle, target);
			mWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmSetting, target);
		}

		/// <summary>
		/// Watch the on updated response.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e)
		{
			// The event is shared with other characteristics, so anything other than this page's
			// two targets is ignored.
			if ((e.Target != WatchConstants.GattTarget.CountDownAlarmTitle) &&
				(e.Target != WatchConstants.GattTarget.CountDownAlarmSetting))
			{
				return;
			}

			var showSendButton = false;

			// A successful read clears its bit. A failed one ends the wait: the handler is detached
			// and the flags are cleared, so the block below reports the failure at once.
			if (e.Result == WatchConstants.GattResult.Success)
			{
				if (e.Target == WatchConstants.GattTarget.CountDownAlarmTitle)
				{
					mCountDownAlarmNameData = new WatchCountDownAlarmNameData(e.Value);
					// A successful title read replaces the name data and clears bit 1; a setting
					// read clears bit 2.
					mReadCharacteristicFlags &= ~1;
				}
				else if (e.Target == WatchConstants.GattTarget.CountDownAlarmSetting)
				{
					mCountDownAlarmData = new WatchSettingForCountDownAlarmData(e.Value);
					mReadCharacteristicFlags &= ~2;
				}

				// 従来品と同様で二回待つ処理になっている
				if (mReadCharacteristicFlags == 0)
				{
					// The caller receives the freshly read data before the working copy is rebuilt
					// from it.
					mCountDownAlarmResultCallback(mCountDownAlarmData, mCountDownAlarmNameData);
					
					// Unsubscribed once both reads have arrived, so further update events are not
					// handled until the next send subscribes again.
					mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
					
					// 編集中はCountDownAlarmData、入力中はCountDownAlarmNameDataを使用する
					mSelectAlarmInfo = new CountDownAlarmData(mCountDownAlarmData, mCountDownAlarmNameData);
					
					// StartYear、StartMonth、StartDayは未設定の場合があるので、その場合は現在日時を初期値設定する
					DateTime now = DateTime.Now;
					// A zero year, month or day is replaced with the phone's current date
					// (DateTime.Now, not the watch time). For example, a StartYear of 0 becomes
					// the current year.
					if (mSelectAlarmInfo.StartYear == 0)
					{
						mSelectAlarmInfo.StartYear = now.Year;
					}
					if (mSelectAlarmInfo.StartMonth == 0)
					{
						mSelectAlarmInfo.StartMonth = now.Month;
					}
					if (mSelectAlarmInfo.StartDay == 0)
					{
						mSelectAlarmInfo.StartDay = now.Day;
					}
					
					// The baseline is taken after the zero fields are replaced, so the filled-in
					// defaults alone do not count as an edit.
					mChangeAlarmInfo = new CountDownAlarmData(mSelectAlarmInfo);
					
					// This runs while mAnimFlag is still false, so the control handlers it
					// triggers cannot animate the button.
					UpdateAlarmInfo();

					mLayoutTab.IsVisible = true;

					// Enables the button logic. After a send, the working copy is rebuilt from the
					// read-back and equals the baseline, so a visible button slides out.
					mAnimFlag = true;

					showSendButton = true;

					ShowButtonAnimation(mSendWatchButton, mAnimFlag);
				}
			}
			else
			{
				// A failed read ends the wait at once: the handler is detached and the mask is
				// cleared, so the block below reports e.Result.
				mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
				mReadCharacteristicFlags = 0;
			}

			// 送信
			if (mReadCharacteristicFlags == 0)
			{
				// In the write phase the overlay's RequestHide callback does the cleanup: it
				// detaches the write handler, removes the overlay and shows the write result.
				// showSendButton is passed along with it.
				if (mWriteFlag)
				{
					if (mLoadingOverlay != null)
					{
						// 送信結果を表示.
						mLoadingOverlay.RequestHide(async () =>
						{
							if (mWatch != null)
							{
								mWatch.OnWriteResponse -= Watch_OnWriteResponse;
							}
							Navigation.HideOverlay(mLoadingOverlay);
							mLoadingOverlay = null;
							await DisplayWriteResponseAlert(e.Result);
						}, showSendButton);
					}
				}
				else
				{
					if (mLoadingOverlay != null)
					{
						Navigation.HideOverlay(mLoadingOverlay);
						mLoadingOverlay = null;
					}
					// In the read phase the read result is shown; a false answer from the alert
					// sends the user back to the home page.
					var ret = await DisplayReadResponseAlert(e.Result);
					if (!ret)
					{
						App.Model.BackToHomePage();
					}
				}
			}
		}

		/// <summary>
		/// Watch the on write response.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		//　送信完了の処理
		async void Watch_OnWriteResponse(object sender, WriteResponseEventArgs e)
		{
			// Only this page's two characteristics are handled, as in the update handler.
			if ((e.Target != WatchConstants.GattTarget.CountDownAlarmTitle) &&
				(e.Target != WatchConstants.GattTarget.CountDownAlarmSetting))
			{
				return;
			}

			//Adobe Tag計測
			AdobeMobileAnalytics eventLogger118 = AdobeMobileAnalytics.Instance;
			// Each response is logged to analytics on its own, including both responses of one
			// send.
			if (e.Result == WatchConstants.GattResult.Success)  //送信成功
			{
				eventLogger118.ActionSuccessBLECommunication(null, "event118");
				eventLogger118.TrackState(AdobeTrackState.Success, null);
			}
			else //送信失敗
			{
				eventLogger118.ActionFailedBLECommunication();
			}

			// A failed write ends the send: the read-back is not started, the overlay is removed and
			// the failure is shown.
			if (e.Result == WatchConstants.GattResult.Success)
			{
				if (e.Target == WatchConstants.GattTarget.CountDownAlarmTitle)
				{
					// Each successful write clears its own bit; the read-back starts only after
					// both bits are clear.
					mReadCharacteristicFlags &= ~1;
				}
				else if (e.Target == WatchConstants.GattTarget.CountDownAlarmSetting)
				{
					mReadCharacteristicFlags &= ~2;
				}

				if (mReadCharacteristicFlags == 0)
				{
					// Once both writes are done, the write handler is swapped for the update
					// handler and both characteristics are read back. mWriteFlag is still true, so
					// the read-back ends with the write-result alert.
					mWatch.OnWriteResponse -= Watch_OnWriteResponse;
						
					// 従来品と同様に1回待つ.
					mWatch.OnUpdatedResponse += Watch_OnUpdatedResponse;

					var target = mCountDownAlarmData.CountDownAlarmNo;
					mReadCharacteristicFlags = 3;
					mWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmTitle, target);
					mWatch.ReadCharacteristic(WatchConstants.GattTarget.CountDownAlarmSetting, target);
				}
			}
			else
			{
				// A failed write stops the sequence: the handler is detached, the overlay is
				// removed and e.Result is shown, with no read-back.
				mWatch.OnWriteResponse -= Watch_OnWriteResponse;
				if (mLoadingOverlay != null)
				{
					Navigation.HideOverlay(mLoadingOverlay);
					mLoadingOverlay = null;
				}
				await DisplayWriteResponseAlert(e.Result);
			}
		}
			
		protected override void OnDisappearingStarted()
		{
			// Both handlers are detached whenever a watch was cached, whichever phase the page is
			// in.
			if (mWatch != null)
			{
				mWatch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
				mWatch.OnWriteResponse -= Watch_OnWriteResponse;
			}
			
			// Removes an overlay left up by an unfinished read or write.
			if (mLoadingOverlay != null)
			{
				Navigation.HideOverlay(mLoadingOverlay);
				mLoadingOverlay = null;
			}

			base.OnDisappearingStarted();
		}

		protected override void OnDisappearingFinished()
		{
			// The content is dropped, and OnAppearingStarted builds the whole UI again the next
			// time the page appears.
			base.OnDisappearingFinished();
			
			// コンテントビューを空にして、不要なオブジェクトを破棄.
			Content = null;
		}

		#endregion

		// overrides for layout test

		#region IGarrezoAppPage

		public override bool VerifyLayoutCompletion()
		{
			return this.VerifyStackLayoutCompletion();
		}

		#endregion

		#region Private class

		/// <summary>
		/// Utility alarm one time view QXSH5.
		/// </summary>
		class UtilityAlarmOneTimeViewQXSH5 : AbsoluteLayout
		{
			/// <summary>
			/// Shares the signature used by the daily view; this view always passes false for all
			/// three flags, and SetOneTimeResultCallback ignores them.
			/// </summary>
			Action<int, int, bool, bool, bool> mAlarmSelectCallback;

			DordarioTimePickerView mPickerView;

			public UtilityAlarmOneTimeViewQXSH5()
			{
			}

			public void Initialze(Action<int, int, bool, bool, bool> aAlarmSelectCallback)
			{
				DordarioTheme theme = App.Model.AppTheme();
				mAlarmSelectCallback = aAlarmSelectCallback;

				// Hour-and-minute picker centred horizontally, 60 pixels from the top of the page
				// area.
				mPickerView = new DordarioTimePickerView()
				{
					AutomationId = "ATPicker_DailyTime",
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
					FontSize = 22,
					NumberColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
				};
				Children.Add(mPickerView);
				// プロパティ変更を検知する
				mPickerView.PropertyChanged += (sender, e) =>
				{
					// Only changes of the Time property are reported. Setting Time from
					// UpdateSchedule reports too, which writes the same hour and minute back into
					// the page.
					if (e.PropertyName == DordarioTimePickerView.TimeProperty.PropertyName)
					{
						if (mPickerView != null)
						{
							if (mAlarmSelectCallback != null)
							{
								mAlarmSelectCallback(mPickerView.Time.Hours, mPickerView.Time.Minutes, false, false, false);
							}
						}
					}
				};
				AbsoluteLayout.SetLayoutFlags(mPickerView, AbsoluteLayoutFlags.XProportional);
				AbsoluteLayout.SetLayoutBounds(mPickerView, new Rectangle(0.5, 60, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			}

			public void UpdateSchedule(int aHour, int aMinute)
			{
				// Setting Time raises PropertyChanged, and the handler above sends the same values
				// back through the callback.
				mPickerView.Time = new TimeSpan(aHour, aMinute, 0);
			}
		}

		/// <summary>
		/// Utility alarm daily view.
		/// </summary>
		class UtilityAlarmDailyViewQXSH5 : AbsoluteLayout
		{
			Action<int, int, bool, bool, bool> mAlarmSelectCallback;

			DordarioTimePickerView mPickerView;

			public UtilityAlarmDailyViewQXSH5()
			{
			}

			public void Initialze(Action<int, int, bool, bool, bool> aAlarmSelectCallback)
			{
				DordarioTheme theme = App.Model.AppTheme();
				mAlarmSelectCallback = aAlarmSelectCallback;

				mPickerView = new DordarioTimePickerView()
				{
					AutomationId = "ATPicker_DailyTime",
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
					FontSize = 22,
					NumberColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
				};
				Children.Add(mPickerView);
				// プロパティ変更を検知する
				mPickerView.PropertyChanged += (sender, e) =>
				{
					if (e.PropertyName == DordarioTimePickerView.TimeProperty.PropertyName)
					{
						if (mPickerView != null)
						{
							if (mAlarmSelectCallback != null)
							{
								// Same as the one-time view, except the three flags are always
								// true; SetDailyResultCallback ignores them.
								mAlarmSelectCallback(mPickerView.Time.Hours, mPickerView.Time.Minutes, true, true, true);
							}
						}
					}
				};
				AbsoluteLayout.SetLayoutFlags(mPickerView, AbsoluteLayoutFlags.XProportional);
				AbsoluteLayout.SetLayoutBounds(mPickerView, new Rectangle(0.5, 60, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			}

			public void UpdateSchedule(int aHour, int aMinute)
			{
				mPickerView.Time = new TimeSpan(aHour, aMinute, 0);
			}
		}

		/// <summary>
		/// Utility alarm schedule view.
		/// </summary>
		class UtilityAlarmScheduleViewQXSH5 : AbsoluteLayout, IRadioGroupObserver
		{
			bool mIsEveryYear = false;
			public bool IsEveryYear
			{
				set
				{
					// Storing the flag also locks the year column of the picker while the year
					// repeats; the month and day setters below do the same for their columns.
					mIsEveryYear = value;
					if (mPickerView != null)
					{
						mPickerView.IsEnableYear = !value;
					}
				}
			}

			bool mIsEveryMonth = false;
			public bool IsEveryMonth
			{
				set
				{
					mIsEveryMonth = value;
					if (mPickerView != null)
					{
						mPickerView.IsEnableMonth = !value;
					}
				}
			}

			bool mIsEveryDay = false;
			public bool IsEveryDay
			{
				set
				{
					mIsEveryDay = value;
					if (mPickerView != null)
					{
						mPickerView.IsEnableDay = !value;
					}
				}
			}

			/// <summary>
			/// Independent checkboxes for every year, every month and every day, in that index
			/// order.
			/// </summary>
			DordarioCheckboxContainer[] mButtonSchedule = new DordarioCheckboxContainer[3];

			readonly string[] BUTTON_STRING = new string[] { Resx.AppResources.every_year, Resx.AppResources.every_month, Resx.AppResources.every_day };

			/// <summary>
			/// The last argument is true when the picker sent the change and false when a checkbox
			/// did. The page uses it to decide whether to push the values back into this view.
			/// </summary>
			Action<int, int, int, int, int, bool, bool, bool, bool> mAlarmSelectCallback;

			DordarioTimePickerView3 mPickerView;

			/// <summary>
			/// Suppresses picker events while UpdateSchedule pushes values into the picker.
			/// </summary>
			bool mUpdatePicker = false;
			/// <summary>
			/// Suppresses checkbox events while UpdateScheduleButton sets IsChecked from code.
			/// </summary>
			bool mUpdateCheckBox = false;

			public UtilityAlarmScheduleViewQXSH5()
			{
			}

			public void Initialze(Action<int, int, int, int, int, bool, bool, bool, bool> aAlarmSelectCallback)
			{
				DordarioTheme theme = App.Model.AppTheme();
				mAlarmSelectCallback = aAlarmSelectCallback;

				for (int i = 0; i < 3; ++i)
				{
					// ラベル.
					var checkboxLabel = new DordarioLabel()
					{
						AutomationId = "ATLabel_Button",
						TextColor = Color.White,
						BackgroundColor = Color.FromRgb(32, 32, 32),
						FontSize = 11,
						Text = BUTTON_STRING[i],
                        DesignFont = DordarioLabel.HELVETICA_NEUE_REGULAR,
                        HorizontalTextAlignment = TextAlignment.Center,
						VerticalTextAlignment = TextAlignment.Center,
						Margin = new Thickness(1, 1, 1, 1)
					};
					AbsoluteLayout.SetLayoutFlags(checkboxLabel, AbsoluteLayoutFlags.None);
					// The label fills the 80 by 32 box, and its margin of 1 leaves a thin border
					// of the container's colour showing around it.
					AbsoluteLayout.SetLayoutBounds(checkboxLabel, new Rectangle(0, 0, 80, 32));

					// Checkbox mode lets each box toggle on its own. With this view as the group,
					// every toggle calls OnChangeButtonState.
					mButtonSchedule[i] = new DordarioCheckboxContainer()
					{
						AutomationId = "ATCheckbox_Button" + i,
						StateMode = CheckBoxMode.CHECK_BOX,
						RadioGroup = this,
						IsChecked = false,
						Children =
						{
							checkboxLabel
						}
					};

					// 表示できるエリア - 上部のマージン - ボタンの領域
					double width = (App.Model.Navigation.ContentsArea.Width - 76 - 200) / 2;
					AbsoluteLayout.SetLayoutFlags(mButtonSchedule[i], AbsoluteLayoutFlags.None);
					// For example, a width of 375 gives (375 - 276) / 2 = 49.5, so the boxes start
					// at x = 55.5, 147.5 and 239.5, spaced 92 apart.
					AbsoluteLayout.SetLayoutBounds(mButtonSchedule[i], new Rectangle(width + (i * 92) + 6, 12, 80, 32));

					Children.Add(mButtonSchedule[i]);
				}

				mPickerView = new DordarioTimePickerView3()
				{
					AutomationId = "ATPicker_ScheduleTime",
					VerticalOptions = LayoutOptions.Center,
					HorizontalOptions = LayoutOptions.CenterAndExpand,
					DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
					FontSize = 22,
					NumberColor = theme.GetTextColor(AppTheme.COLOR_CELL_TEXT),
				};
				// プロパティ変更を検知する
				mPickerView.PropertyChanged += (sender, e) =>
				{
					// Changes caused by UpdateSchedule are skipped, so pushing values into the
					// picker does not loop back to the page.
					if (mUpdatePicker == false)
					{
						if (e.PropertyName == DordarioTimePickerView3.TimeProperty.PropertyName)
						{
							if (mPickerView != null)
							{
								if (mAlarmSelectCallback != null)
								{
									// Sends the picker's full date and time with the current
									// repeat flags. aIsPicker is true, so the page does not push
									// the values back into this view.
									mAlarmSelectCallback(mPickerView.StartYear, mPickerView.StartMonth, mPickerView.StartDay, mPickerView.StartHour, mPickerView.StartMinute, mIsEveryYear, mIsEveryMonth, mIsEveryDay, true);
								}
							}
						}
					}
				};
				Children.Add(mPickerView);
				AbsoluteLayout.SetLayoutFlags(mPickerView, AbsoluteLayoutFlags.XProportional);
                AbsoluteLayout.SetLayoutBounds(mPickerView, new Rectangle(0.5, 60, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			}

			#region IRadioGroupObserver

			/// <summary>
			/// Reads all three checked states and, when the day does not repeat, clamps the day to
			/// the result of MaxDay; a day of 31 with a maximum of 30 becomes 30. aIsPicker is
			/// false, so the page then pushes the adjusted values back through UpdateTabInfo.
			/// </summary>
			public void OnChangeButtonState(IRadioGroupProperty aCheckBox)
			{
				if (mUpdateCheckBox == false)
				{
					if (mButtonSchedule != null)
					{
						if ((mButtonSchedule[0] != null) && (mButtonSchedule[1] != null) && (mButtonSchedule[2] != null))
						{
							mIsEveryYear = mButtonSchedule[0].IsChecked;
							mIsEveryMonth = mButtonSchedule[1].IsChecked;
							mIsEveryDay = mButtonSchedule[2].IsChecked;

							if (mAlarmSelectCallback != null)
							{
								int startDay = mPickerView.StartDay;
								// 他候補に切り替えた場合の「dd」設定状態の切替調整
								if (mIsEveryDay == false)
								{
									// Date入力値
									int max = DordarioTimePickerView3.MaxDay(mPickerView.StartYear, mPickerView.StartMonth, mIsEveryYear == false, mIsEveryMonth == false);
									startDay = Math.Min(max, startDay);
								}
								// 表示用
								mAlarmSelectCallback(mPickerView.StartYear, mPickerView.StartMonth, startDay, mPickerView.StartHour, mPickerView.StartMinute, mIsEveryYear, mIsEveryMonth, mIsEveryDay, false);
							}
						}
					}
				}
			}

			#endregion

			public void UpdateSchedule(int aStartYear, int aStartMonth, int aStartDay, int aStartHour, int aStartMinute, bool aIsEveryYear, bool aIsEveryMonth, bool aIsEveryDay)
			{
				if (mUpdatePicker == false)
				{
					// Setting the guard before any change keeps the picker's PropertyChanged from
					// calling back while the fields are set one by one.
					mUpdatePicker = true;

					// The boxes are updated before the flags, and each call suppresses its own
					// checkbox event.
					UpdateScheduleButton(0, aIsEveryYear);
					UpdateScheduleButton(1, aIsEveryMonth);
					UpdateScheduleButton(2, aIsEveryDay);

					// These setters also lock the picker columns that repeat.
					IsEveryYear = aIsEveryYear;
					IsEveryMonth = aIsEveryMonth;
					IsEveryDay = aIsEveryDay;

					// A repeating part is left as the picker has it; only non-repeating parts take
					// the passed value.
					if (aIsEveryYear == false)
					{
						mPickerView.StartYear = aStartYear;
					}
					if (aIsEveryMonth == false)
					{
						mPickerView.StartMonth = aStartMonth;
					}
					if (aIsEveryDay == false)
					{
						mPickerView.StartDay = aStartDay;
					}
					mPickerView.StartHour = aStartHour;
					mPickerView.StartMinute = aStartMinute;

					// Applies the values set above to the picker while the guard is still on.
					mPickerView.UpdateTime();

					mUpdatePicker = false;
				}
			}

			/// <summary>
			/// Updates the schedule button.
			/// </summary>
			/// <param name="aIndex">A index.</param>
			/// <param name="aIsChecked">If set to <c>true</c> a is checked.</param>
			void UpdateScheduleButton(int aIndex, bool aIsChecked)
			{
				// The guard stops the IsChecked change below from running OnChangeButtonState.
				mUpdateCheckBox = true;

				if (mButtonSchedule[aIndex] != null)
				{
					var checkboxLabel = mButtonSchedule[aIndex].Children[0];

					mButtonSchedule[aIndex].IsChecked = aIsChecked;
					// Checked shows a red container behind a black label, so a red 1-pixel border
					// appears. Unchecked shows a black container behind a dark grey label.
					if (aIsChecked == true)
					{
						mButtonSchedule[aIndex].BackgroundColor = Color.Red;
						checkboxLabel.BackgroundColor = Color.Black;
					}
					else
					{
						mButtonSchedule[aIndex].BackgroundColor = Color.Black;
						checkboxLabel.BackgroundColor = Color.FromRgb(32, 32, 32); // #202020相当
					}
				}

				mUpdateCheckBox = false;
			}
		}

		/// <summary>
		/// The editable model that merges the setting and the name into one object, so a single
		/// Equals can detect edits.
		/// </summary>
		public class CountDownAlarmData
		{
			public int CountDownAlarmNo { get; set; }

            public CountDownAlarmSetType CountDownAlarmSetType { get; set; }

            public bool IsCountDownAlarmOn { get; set; }

            public bool IsRepeatEveryDay { get; set; }

            public bool IsRepeatEveryMonth { get; set; }

            public bool IsRepeatEveryYear { get; set; }

            public bool IsSetSignal { get; set; }

            public int StartDay { get; set; }

            public int StartHour { get; set; }

            public int StartMinute { get; set; }

            public int StartMonth { get; set; }

            public int StartYear { get; set; }

            public string CountDownAlarmName { get; set; }

			/// <summary>
			/// Takes every setting field from the setting data and only the name from the name
			/// data.
			/// </summary>
			public CountDownAlarmData(WatchSettingForCountDownAlarmData aCountDownAlarmData, WatchCountDownAlarmNameData aCountDownAlarmNameData)
			{
				// WatchSettingForCountDownAlarmData 
				CountDownAlarmNo = aCountDownAlarmData.CountDownAlarmNo;
				CountDownAlarmSetType = aCountDownAlarmData.CountDownAlarmSetType;
				IsCountDownAlarmOn = aCountDownAlarmData.IsCountDownAlarmOn;
				IsRepeatEveryDay = aCountDownAlarmData.IsRepeatEveryDay;
				IsRepeatEveryMonth = aCountDownAlarmData.IsRepeatEveryMonth;
				IsRepeatEveryYear = aCountDownAlarmData.IsRepeatEveryYear;
				IsSetSignal = aCountDownAlarmData.IsSetSignal;
				StartDay = aCountDownAlarmData.StartDay;
				StartHour = aCountDownAlarmData.StartHour;
				StartMinute = aCountDownAlarmData.StartMinute;
				StartMonth = aCountDownAlarmData.StartMonth;
				StartYear = aCountDownAlarmData.StartYear;
				// WatchCountDownAlarmNameData
				CountDownAlarmName = aCountDownAlarmNameData.CountDownAlarmName;
			}

			/// <summary>
			/// Copy constructor; the page uses it to take the baseline snapshot.
			/// </summary>
			public CountDownAlarmData(CountDownAlarmData aCountDownAlarmData)
			{
				// WatchSettingForCountDownAlarmData 
				CountDownAlarmNo = aCountDownAlarmData.CountDownAlarmNo;
				CountDownAlarmSetType = aCountDownAlarmData.CountDownAlarmSetType;
				IsCountDownAlarmOn = aCountDownAlarmData.IsCountDownAlarmOn;
				IsRepeatEveryDay = aCountDownAlarmData.IsRepeatEveryDay;
				IsRepeatEveryMonth = aCountDownAlarmData.IsRepeatEveryMonth;
				IsRepeatEveryYear = aCountDownAlarmData.IsRepeatEveryYear;
				IsSetSignal = aCountDownAlarmData.IsSetSignal;
				StartDay = aCountDownAlarmData.StartDay;
				StartHour = aCountDownAlarmData.StartHour;
				StartMinute = aCountDownAlarmData.StartMinute;
				StartMonth = aCountDownAlarmData.StartMonth;
				StartYear = aCountDownAlarmData.StartYear;
				// WatchCountDownAlarmNameData
				CountDownAlarmName = aCountDownAlarmData.CountDownAlarmName;
			}

			/// <summary>
			/// Updates the count down alarm data.
			/// </summary>
			/// <param name="aCountDownAlarmData">A count down alarm data.</param>
			public void UpdateCountDownAlarmData(ref WatchSettingForCountDownAlarmData aCountDownAlarmData)
			{
				// Assigns to the properties of the passed object, and the caller's variable is not
				// reassigned. CountDownAlarmNo is not written, so the target slot stays the same.
				aCountDownAlarmData.CountDownAlarmSetType = CountDownAlarmSetType;
				aCountDownAlarmData.IsCountDownAlarmOn = IsCountDownAlarmOn;
				aCountDownAlarmData.IsRepeatEveryDay = IsRepeatEveryDay;
				aCountDownAlarmData.IsRepeatEveryMonth = IsRepeatEveryMonth;
				aCountDownAlarmData.IsRepeatEveryYear = IsRepeatEveryYear;
				aCountDownAlarmData.IsSetSignal = IsSetSignal;
				aCountDownAlarmData.StartDay = StartDay;
				aCountDownAlarmData.StartHour = StartHour;
				aCountDownAlarmData.StartMinute = StartMinute;
				aCountDownAlarmData.StartMonth = StartMonth;
				aCountDownAlarmData.StartYear = StartYear;
			}

			/// <summary>
			/// Updates the count down alarm name data.
			/// </summary>
			/// <param name="aCountDownAlarmNameData">A count down alarm name data.</param>
			public void UpdateCountDownAlarmNameData(ref WatchCountDownAlarmNameData aCountDownAlarmNameData)
			{
				// Only the name is carried over to the name data.
				aCountDownAlarmNameData.CountDownAlarmName = CountDownAlarmName;
			}

			/// <summary>
			/// Equals the specified obj.
			/// </summary>
			/// <param name="obj">Object.</param>
			public override bool Equals(object obj)
			{
				var other = obj as CountDownAlarmData;
				if (other != null)
				{
					// Field-by-field comparison including the name; ShowButtonAnimation relies on
					// it to spot unsent edits.
					return CountDownAlarmNo == other.CountDownAlarmNo &&
						CountDownAlarmSetType == other.CountDownAlarmSetType &&
						IsCountDownAlarmOn == other.IsCountDownAlarmOn &&
						IsRepeatEveryDay == other.IsRepeatEveryDay &&
						IsRepeatEveryMonth == other.IsRepeatEveryMonth &&
						IsRepeatEveryYear == other.IsRepeatEveryYear &&
						IsSetSignal == other.IsSetSignal &&
						StartDay == other.StartDay &&
						StartHour == other.StartHour &&
						StartMinute == other.StartMinute &&
						StartMinute == other.StartMinute &&
						StartMonth == other.StartMonth &&
						StartYear == other.StartYear &&
						CountDownAlarmName == other.CountDownAlarmName;
				}
				return false;
			}

			/// <summary>
			/// Gets the hash code.
			/// </summary>
			/// <returns>The hash code.</returns>
			public override int GetHashCode()
			{
				// Built from the alarm number and the name, which Equals also compares, so equal
				// objects give equal hashes.
				return CountDownAlarmNo + EqualityComparer<string>.Default.GetHashCode(CountDownAlarmName);
			}
		}

		#endregion

		#region Private methods

		public void ShowButtonAnimation(DordarioButton aSendWatchButton, bool aAnimFlag)
		{
			// Does nothing until the first read has filled the controls, since mAnimFlag is only
			// set after that.
			if (aAnimFlag == false)
			{
				return;
			}

			// mAnimState records whether the button is showing, so the show and hide animations
			// run only on a change. Differing data shows the button, and matching data hides it.
			if (mSelectAlarmInfo.Equals(mChangeAlarmInfo) == false)
			{
				// 入力ボタンが表示されている場合は表示しない.
				if (mAnimState == false)
				{
					ShowSettingButtonAnimation(aSendWatchButton);
					mAnimState = true;
				}
			}
			else
			{
				// 同じ場合はメニューと入れ替えで入力ボタンを隠す
				if (mAnimState == true)
				{
					// 送信ボタンを非表示にする
					HideSettingButtonAnimation(aSendWatchButton);
					mAnimState = false;
				}
			}
		}

		/// <summary>
		/// 1回タブの時刻選択結果を反映する
		/// </summary>
		void SetOneTimeResultCallback(int aStartHour, int aStartMinute, bool aIsEveryYear, bool aIsEveryMonth, bool aIsEveryDay)
		{
			// Choosing a time on the one-time tab also sets the type to OneTime, then refreshes
			// the summary and the button.
			mSelectAlarmInfo.CountDownAlarmSetType = CountDownAlarmSetType.OneTime;
			mSelectAlarmInfo.StartHour = aStartHour;
			mSelectAlarmInfo.StartMinute = aStartMinute;
			UpdateAlarmText();
			ShowButtonAnimation(mSendWatchButton, mAnimFlag);
		}

		/// <summary>
		/// 毎日タブの時刻選択結果を反映する
		/// </summary>
		void SetDailyResultCallback(int aStartHour, int aStartMinute, bool aIsEveryYear, bool aIsEveryMonth, bool aIsEveryDay)
		{
			// Same as the one-time callback, except the type becomes Daily.
			mSelectAlarmInfo.CountDownAlarmSetType = CountDownAlarmSetType.Daily;
			mSelectAlarmInfo.StartHour = aStartHour;
			mSelectAlarmInfo.StartMinute = aStartMinute;
			UpdateAlarmText();
			ShowButtonAnimation(mSendWatchButton, mAnimFlag);
		}

		/// <summary>
		/// スケジュールタブの日時選択結果を反映する
		/// </summary>
		void SetScheduleResultCallback(int aStartYear, int aStartMonth, int aStartDay, int aStartHour, int aStartMinute, bool aIsEveryYear, bool aIsEveryMonth, bool aIsEveryDay, bool aIsPicker)
		{
			// A year, month or day of zero or less leaves the stored value unchanged. A positive
			// day is clamped with MaxDay against the stored year and month; a day of 31 with a
			// maximum of 30 is stored as 30.
			mSelectAlarmInfo.CountDownAlarmSetType = CountDownAlarmSetType.Schedule;
			if (aStartYear > 0)
			{
				mSelectAlarmInfo.StartYear = aStartYear;
			}
			if (aStartMonth > 0)
			{
				mSelectAlarmInfo.StartMonth = aStartMonth;
			}
			if (aStartDay > 0)
			{
				// 月の最終日を超えないように調整する
				int max = DordarioTimePickerView3.MaxDay(mSelectAlarmInfo.StartYear, mSelectAlarmInfo.StartMonth, aIsEveryYear == false, aIsEveryMonth == false);
				aStartDay = Math.Min(max, aStartDay);
				mSelectAlarmInfo.StartDay = aStartDay;
			}
			mSelectAlarmInfo.StartHour = aStartHour;
			mSelectAlarmInfo.StartMinute = aStartMinute;
			mSelectAlarmInfo.IsRepeatEveryYear = aIsEveryYear;
			mSelectAlarmInfo.IsRepeatEveryMonth = aIsEveryMonth;
			mSelectAlarmInfo.IsRepeatEveryDay = aIsEveryDay;
			if (aIsPicker == false)
			{
				// Changes that come from a checkbox are pushed back into the schedule picker,
				// including any clamped day. Picker changes are not, because the picker already
				// shows them.
				UpdateTabInfo();
			}
			UpdateAlarmText();
			ShowButtonAnimation(mSendWatchButton, mAnimFlag);
		}

		/// <summary>
		/// 設定リストに表示する時刻文字列の生成
		/// </summary>
		/// <returns>The date time string.</returns>
		/// <param name="aStartYear">A start year.</param>
		/// <param name="aStartMonth">A start month.</param>
		/// <param name="aStartDay">A start day.</param>
		/// <param name="aStartHour">A start hour.</param>
		/// <param name="aStartMinute">A start minute.</param>
		/// <param name="isEveryYear">If set to <c>true</c> is every year.</param>
		/// <param name="isEveryMonth">If set to <c>true</c> A start month of equal to 0.</param>
		/// <param name="isEveryDay">If set to <c>true</c> A start day of equal to 0.</param>
		public string CreateDateTimeString(int aStartYear, int aStartMonth, int aStartDay, int aStartHour, int aStartMinute, bool isEveryYear, bool isEveryMonth, bool isEveryDay)
		{
			string strRet;
			// The branches follow the repeat flags, and a repeating part is replaced with a fixed
			// placeholder used only for formatting. For example, 2024, 3, 9, 7, 5 with no repeats
			// gives "Mar.09.2024, 07:05", and the same date repeating yearly gives the yearly text
			// plus ", Mar, day 09, 07:05".
			if (isEveryYear == true && isEveryMonth == true && isEveryDay == true)
			{
				// 毎年、毎月、毎日
				DateTime wDate = new DateTime(2000, 1, 1, aStartHour, aStartMinute, 0);
				strRet = Resx.AppResources.yearly + ", " +
					Resx.AppResources.monthly + ", " +
					Resx.AppResources.daily_a + ", " +
					wDate.ToString("HH:mm", CULTUREINFO_US);
			}
			else if (isEveryYear == true && isEveryDay == true)
			{
				// 毎年、毎日
				DateTime wDate = new DateTime(2000, aStartMonth, 1, aStartHour, aStartMinute, 0);
				// The placeholder year 2000 is a leap year, so February 29 can be formatted here
				// and in the yearly-only branch.
				strRet = Resx.AppResources.yearly + ", " +
					wDate.ToString("MMM, ", CULTUREINFO_US) +
					Resx.AppResources.daily_a + ", " +
					wDate.ToString("HH:mm", CULTUREINFO_US);
			}
			else if (isEveryYear == true && isEveryMonth == true)
			{
				// 毎年、毎月
				DateTime wDate = new DateTime(2000, 1, aStartDay, aStartHour, aStartMinute, 0);
				// The placeholder month is January, which has 31 days, so any valid day can be
				// formatted.
				strRet = Resx.AppResources.yearly + ", " +
					Resx.AppResources.monthly + ", day " +
					wDate.ToString("dd, HH:mm", CULTUREINFO_US);
			}
			else if (isEveryMonth == true && isEveryDay == true)
			{
				// 毎月、毎日
				DateTime wDate = new DateTime(aStartYear, 1, 1, aStartHour, aStartMinute, 0);
				strRet = wDate.ToString("yyyy, ", CULTUREINFO_US) +
					Resx.AppResources.monthly + ", " +
					Resx.AppResources.daily_a + ", " +
					wDate.ToString("HH:mm", CULTUREINFO_US);
			}
			else if (isEveryDay == true)
			{
				// 毎日
				DateTime wDate = new DateTime(aStartYear, aStartMonth, 1, aStartHour, aStartMinute, 0);
				strRet = wDate.ToString("yyyy, MMM, ", CULTUREINFO_US) +
					Resx.AppResources.daily_a + ", " +
					wDate.ToString("HH:mm", CULTUREINFO_US);
			}
			else if (isEveryMonth == true)
			{
				// 毎月
				DateTime wDate = new DateTime(aStartYear, 1, aStartDay, aStartHour, aStartMinute, 0);
				strRet = wDate.ToString("yyyy, ", CULTUREINFO_US) +
					Resx.AppResources.monthly +
					", day " +
					wDate.ToString("dd, HH:mm", CULTUREINFO_US);
			}
			else if (isEveryYear == true)
			{
				// 毎年
				DateTime wDate = new DateTime(2000, aStartMonth, aStartDay, aStartHour, aStartMinute, 0);
				strRet = Resx.AppResources.yearly + ", " +
					wDate.ToString("MMM, ", CULTUREINFO_US) +
					"day " +
					wDate.ToString("dd, HH:mm", CULTUREINFO_US);
			}
			else
			{
				// 繰り返し無し
				DateTime wDate = new DateTime(aStartYear, aStartMonth, aStartDay, aStartHour, aStartMinute, 0);
				strRet = wDate.ToString("MMM.dd.yyyy, HH:mm", CULTUREINFO_US);
			}
			return strRet;
		}

		public string CreateDateTimeString(int aHour, int aMin)
		{
			char CHAR_COLON = ':';
			// Pads the minute to two digits while the hour stays unpadded: 7 and 5 give "005",
			// then "05", then "7:05".
			string wMinStr = "00" + aMin.ToString(CULTUREINFO_US);
			string wHourStr = aHour.ToString(CULTUREINFO_US);
			return wHourStr + CHAR_COLON +
				wMinStr.Substring(wMinStr.Length - 2);
		}

		/// <summary>
		/// メニューに表示する時刻文字列の生成
		/// </summary>
		/// <param name="aHour">A hour.</param>
		/// <param name="aMinute">A minute.</param>
		public string CreateTimeString(int aHour, int aMinute)
		{
			// Passes straight through to the two-argument CreateDateTimeString, giving "H:mm".
			return CreateDateTimeString(aHour, aMinute);
		}

		/// <summary>
		/// スイッチ状態へ変換
		/// </summary>
		private bool ConvertAlarmConditionToSwitch(CountDownAlarmData aCountDownAlarmData)
		{
            // The switch shows exactly the stored on/off flag.
            return aCountDownAlarmData.IsCountDownAlarmOn;
		}
		#endregion
	}
}
