/*
 * An alarm settings page that asks the watch which functions its mode slots hold before it loads
 * the usual alarm data. UpdateWatchData subscribes to the watch response event, then reads the
 * preset mode display characteristic. The handler takes the first matching response and turns
 * alarm use on only if one of eight slots holds Alarm. It then refreshes the switch and the notice
 * controls, and on success continues with the base data read. While alarm use is off, a red button
 * leading to mode customization and a grey explanation are shown. The nested AlarmButton is a
 * framed, centred-label control that dims while pressed.
 */
using System;
using DORDARIO_Lib;
using SyvoVik;
using ObvaLix.Resx;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix {
	public class UtilityAlarmPageQXUN5 : UtilityAlarmPage
	{
/// <summary>
/// モードカスタマイズへ遷移ボタン
/// </summary>
private AlarmButton mModeCustomizeButton;
/// <summary>
/// 説明
/// </summary>
private DordarioLabel mDescriptionLabel;
/// <summary>
/// アラーム使用可否
/// </summary>
private bool mEnableAlarm = true;

		/// <summary>
		/// Initializes a new instance of the <see cref="ObvaLix.UtilityAlarmPageQXUN5"/> class.
		/// </summary>
		/// <param name="aALMData">Aldata.</param>
		/// <param name="aIndex">Index.</param>
		/// <param name="aAlarmResultCallback">Alarm result callback.</param>
		/// <param name="aTitle">Title.</param>
		public UtilityAlarmPageQXUN5(WatchSettingForALMData aALMData, uint aIndex, Action<WatchSettingForALMData> aAlarmResultCallback, string aTitle = null) : base(aALMData, aIndex, aAlarmResultCallback, aTitle) {

		}

		/// <summary>
		/// Because mEnableAlarm starts true, the switch is enabled and the notice controls are
		/// hidden until a successful read proves otherwise.
		/// </summary>
		protected override void OnAppearingStarted() {
			base.OnAppearingStarted();
			UpdateModeCustomizeAlarm();
		}

		protected override void OnAppearingFinished() {
			base.OnAppearingFinished();
		}

		/// <summary>
		/// The button sits 15 units from the top, 50 high, at full proportional width; the label
		/// goes below it at its natural size.
		/// </summary>
		protected override Layout CreateOptionalLayout() {
			AbsoluteLayout abso = new AbsoluteLayout();
			//モードカスタマイズへ遷移
			mModeCustomizeButton = new AlarmButton() {
				AutomationText = "Customize",
				Text = AppResources.changing_the_mode_customization_settings,
				FontSize = 14,
				Margin = new Thickness(15, 0, 15, 0),
				BackgroundColor = Color.FromRgb(227, 11, 32)
			};
			// Each tap pushes a fresh customization page instead of reusing one.
			mModeCustomizeButton.Clicked += (sender, args) => {
				SettingsModeCustomizePageQXUN5 settingsModeCustomizePageQXUN5 = new SettingsModeCustomizePageQXUN5();
				Navigation.Push(settingsModeCustomizePageQXUN5);
			};
			double offsetHeight = 15;
			double height = 50;
			AbsoluteLayout.SetLayoutFlags(mModeCustomizeButton, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(mModeCustomizeButton, new Xamarin.Forms.Rectangle(0, offsetHeight, 1, height));
			abso.Children.Add(mModeCustomizeButton);
            //説明
            mDescriptionLabel = new DordarioLabel() {
                AutomationId = "ATLabel_DescriptionLabel",
                Text = AppResources.this_function_cannot_be_used_due_to_the_mode_customization_settings,
                FontSize = 12,
                Margin = new Thickness(15, 0, 15, 0),
				LineSpacingExtra = 3,
				TextColor = Color.FromRgb(170, 170, 170)
            };
			// Leaves a 10-unit gap under the button: 15 + 50 + 10 puts the label at 75.
			offsetHeight += height + 10;
			AbsoluteLayout.SetLayoutFlags(mDescriptionLabel, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mDescriptionLabel, new Xamarin.Forms.Rectangle(0, offsetHeight, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			abso.Children.Add(mDescriptionLabel);
			return abso;
		}

		/// <summary>
		/// The handler is attached before the read starts so a quick response cannot be missed; the
		/// base read is deferred to the handler.
		/// </summary>
		protected override void UpdateWatchData() {
			Watch.OnUpdatedResponse += Watch_OnUpdatedResponse;
			Watch.ReadCharacteristic(WatchConstants.GattTarget.PresetModeDisplay);
		}

		/// <summary>
		/// The null checks let this run before the optional layout has built the button and label.
		/// </summary>
		private void UpdateModeCustomizeAlarm() {
			//アラーム有効
			EnableSwitch(mEnableAlarm);
			if (mModeCustomizeButton != null) {
				mModeCustomizeButton.IsVisible = !mEnableAlarm;
			}
			if (mDescriptionLabel != null) {
				mDescriptionLabel.IsVisible = !mEnableAlarm;
			}
		}
		/// <summary>
		/// Responses for other targets pass through untouched, and the handler detaches on the
		/// first matching one, so each subscription handles one read.
		/// </summary>
		private async void Watch_OnUpdatedResponse(object sender, UpdatedResponseEventArgs e) {
			if (e.Target != WatchConstants.GattTarget.PresetModeDisplay) {
				return;
			}
			Watch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
			// The flag is reset and then set again only if a slot holds Alarm: with Alarm in slot
			// 3 the loop stops there and the flag is true; with none it stays false and the notice
			// appears. On failure the previous flag stays and the base data is not read.
			if (e.Result == WatchConstants.GattResult.Success) {
				mEnableAlarm = false;
				var modeCustomizeData = new WatchSettingForModeCustomizeData(e.Value);
				for (int i = 0; i < 8; i++) {
					var functionMode = modeCustomizeData.GetFunctionMode(i);
					if (functionMode == CustomizeFunctionMode.Alarm) {
						mEnableAlarm = true;
						break;
					}
				}
				UpdateModeCustomizeAlarm(); 
				base.UpdateWatchData();
			}
			// The alert is reached for every result, success included; when it returns false the
			// overlay is hidden and the app goes back to the home page.
			var ret = await DisplayReadResponseAlert(e.Result);
			if (!ret) {
				HideLoadingOverlay();
				App.Model.BackToHomePage();
			}
		}

		/// <summary>
		/// Detaching here keeps a pending read from updating the page after it has gone.
		/// </summary>
		protected override void OnDisappearingStarted() {
			if (Watch != null) {
				Watch.OnUpdatedResponse -= Watch_OnUpdatedResponse;
			}

			base.OnDisappearingStarted();
		}

		/// <summary>
		/// アラームボタン
		/// </summary>
		internal class AlarmButton : DordarioCompoundControl {
			/// <summary>
			/// ラベル
			/// </summary>
			private DordarioLabel mLabel;
			/// <summary>
			/// ボタンのフレーム
			/// </summary>
			private DordarioShapeView mBoxFrame;
			/// <summary>
			/// コントロールID登録用の文字列
			/// </summary>
			private string mAutomationText;

			/// <summary>
			/// AutomationText is still null here, so the IDs are only the prefixes until its setter
			/// rewrites both.
			/// </summary>
			public AlarmButton() {
				AutomationId = "ATButton_" + AutomationText;

				mBoxFrame = new DordarioShapeView() {
					BorderWidth = 0,
					CornerRadius = 2
				};
				// The frame fills the whole control, which is where the background colour is
				// shown, and the label is centred by proportional position.
				AbsoluteLayout.SetLayoutBounds(mBoxFrame, new Xamarin.Forms.Rectangle(0, 0, 1, 1f));
				AbsoluteLayout.SetLayoutFlags(mBoxFrame, AbsoluteLayoutFlags.SizeProportional);
				Children.Add(mBoxFrame);
				mLabel = new DordarioLabel() {
					AutomationId = "ATLabel_" + AutomationText,
					VerticalOptions = LayoutOptions.Center,
					HorizontalTextAlignment = TextAlignment.Center,
					Margin = new Thickness(15, 0, 15, 0),
					MaxLines = 2
				};
				AbsoluteLayout.SetLayoutBounds(mLabel, new Xamarin.Forms.Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
				AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.PositionProportional);
				Children.Add(mLabel);
			}

			/// <summary>
			/// Textを設定する
			/// </summary>
			/// <value>The text.</value>
			public string Text {
				set {
					mLabel.Text = value;
				}
			}

			/// <summary>
			/// フォントサイズを設定する
			/// </summary>
			/// <value>The size of the font.</value>
			public double FontSize {
				set {
					mLabel.FontSize = value;
				}
			}

			/// <summary>
			/// コントロールID登録用の文字列
			/// </summary>
			public string AutomationText {
				get {
					return mAutomationText;
				}
				set {
					mAutomationText = value;
					AutomationId = "ATButton_" + value;
					if (mLabel != null) {
						mLabel.AutomationId = "ATLabel_" + value;
					}
				}
			}

			/// <summary>
			/// 背景色を設定する
			/// </summary>
			/// <value>The color of the background.</value>
			public Color BackgroundColor {
				// The colour goes to the frame, not to the control itself.
				set {
					mBoxFrame.BackgroundColor = value;
				}
			}

			/// <summary>
			/// クリックされたとき
			/// </summary>
			public override void OnClicked() {
				Opacity = 1;
				SetOpacityChildren(this, 1f);
				base.OnClicked();
			}

			/// <summary>
			/// クリックをキャンセル時
			/// </summary>
			public override void OnCancel() {
				Opacity = 1;
				SetOpacityChildren(this, 1f);
				base.OnCancel();
			}

			/// <summary>
			/// クリック押下時
			/// </summary>
			public override void OnDown() {
				// Pressing dims the control and its children to 0.7; a click or a cancel restores
				// full opacity.
				Opacity = 0.7f;
				SetOpacityChildren(this, 0.7f);
				base.OnDown();
			}
		}
	}
}
