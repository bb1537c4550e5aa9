/*
 * Explains how device data is used and lets the user open the privacy policy, copy a support mail
 * address, and export event logs for sharing. The constructor creates the labels, the tap area and
 * the bottom button. OnSizeChanged stacks these controls from the top with a running y offset, and
 * the handlers respond to taps. When the share button is clicked, each line of the diagnostic text
 * is written to the event logger. Then Info, Debug and Error logs up to now are exported under a
 * name built from the device and app versions. A loading overlay covers the page until the export
 * callback runs.
 */
using System;
using System.Linq;

using BraroVex;
using DORDARIO_Lib;
using DordarioEventLogger;
using Xamarin.Forms;
using Xamarin.Essentials;
using ObvaLix.Resx;



namespace ObvaLix
{
	internal class AboutSimpleDiagnosticSharePage : GarrezoAppPage
	{
		private DordarioLabel mDescriptionLabel1;
		private DordarioLabel mDescriptionLabel2;
		private DordarioLabel mDescriptionLabel3;
		private DordarioLabel mDescriptionLabel4;
		private Label mPrivcyLabel;
		private Label mMailAddressLabel;
		private DordarioCompoundControl mMailAddressTapArea;
		private BoxView mMailAddressBackground;
		private ShareButton mShareButton;

		public AboutSimpleDiagnosticSharePage()
		{
			var theme = App.Model.AppTheme();

			Title = "Vendor";
			var layout = new AbsoluteLayout();

			// 以下のデータを…
			mDescriptionLabel1 = new DordarioLabel()
			{
				Style = SettingsStyle.DescriptionTextStyle(),
				Text = "お客様の端末情報を時計製品及び本アプリケーションの改善、改良、不具合対応に利用します。",
				LineSpacingExtra = 5,
				MaxLines = 10,
				FontSize = 14,
			};
			layout.Children.Add(mDescriptionLabel1);

			// 個人情報保護方針を確認…
			var privacyLabelFormattedString = new FormattedString();
			// A span is used so the text can be underlined and coloured with the label theme key.
			privacyLabelFormattedString.Spans.Add(new Span
			{
				Text = "個人情報保護方針を確認",
				TextDecorations = TextDecorations.Underline,
				TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
				FontSize = 15,
			});
			mPrivcyLabel = new Label()
			{
				FormattedText = privacyLabelFormattedString,
			};
			// The gesture sits on the whole label, so a tap anywhere on it goes to
			// PrivicyLabel_Clicked.
			var privicyTapGestureRecognizer = new TapGestureRecognizer();
			privicyTapGestureRecognizer.Tapped += (s, e) => PrivicyLabel_Clicked();
			mPrivcyLabel.GestureRecognizers.Add(privicyTapGestureRecognizer);
			layout.Children.Add(mPrivcyLabel);

			// 上記に同意頂ける場合…
			mDescriptionLabel2 = new DordarioLabel()
			{
				Style = SettingsStyle.DescriptionTextStyle(),
				MaxLines = 10,
				LineSpacingExtra = 5,
				Text = "上記に同意頂ける場合、下記手順に従ってお客様データを送信してください。",
				FontSize = 14,
			};
			layout.Children.Add(mDescriptionLabel2);

			// 同意して次へ…
			mDescriptionLabel3 = new DordarioLabel()
			{
				Style = SettingsStyle.DescriptionTextStyle(),
				Text = "1.同意して次へ",
				FontSize = 14,
			};
			layout.Children.Add(mDescriptionLabel3);

			mDescriptionLabel4 = new DordarioLabel()
			{
				Style = SettingsStyle.DescriptionTextStyle(),
				Text = "2.メールアプリで以下に送信",
				FontSize = 14,
			};
			layout.Children.Add(mDescriptionLabel4);

			// Starts fully transparent. The mail address Down handler raises it to 0.3, which
			// shows a press highlight behind the address.
			mMailAddressBackground = new BoxView()
			{
				BackgroundColor = Color.White,
				Opacity = 0
			};
			layout.Children.Add(mMailAddressBackground);

			var mailAddressFormattedString = new FormattedString();
			mailAddressFormattedString.Spans.Add(new Span
			{
				Text = "support@vendor.example",
				TextDecorations = TextDecorations.Underline,
				TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
				FontSize = 15
			});
			mMailAddressLabel = new Label()
			{
				FormattedText = mailAddressFormattedString
			};
			layout.Children.Add(mMailAddressLabel);

			// An empty compound control over the address supplies the Down, Cancel and Clicked
			// events. It is added after the label and the background, so it is the topmost of the
			// three.
			mMailAddressTapArea = new DordarioCompoundControl();
			mMailAddressTapArea.Clicked += MailAddress_Click;
			mMailAddressTapArea.Down += MailAddress_Down;
			mMailAddressTapArea.Cancel += MailAddress_Cancel;
			layout.Children.Add(mMailAddressTapArea);

			// 同意して次へ
			mShareButton = new ShareButton
			{
				AutomationId = "ATButton_Share",
				Text = "同意して次へ"
			};
			layout.Children.Add(mShareButton);
			mShareButton.Clicked += ShareButton_Clicked;
			Content = layout;
		}


		public override void OnSizeChanged()
		{
			base.OnSizeChanged();
			var service = DependencyService.Get<IDependencyUtils>();

			Size  pageSize = PageContent.Bounds.Size;
			// y is a running top offset. Each block moves it down by its height plus a gap. For
			// example, with a 60-unit first label the privacy link sits at 30 + 60 + 30 = 120 and
			// the second description at 170.
			double y = 30;

			// 以下のデータを…
			double mDescriptionLabel1Height = service.GetHeight2(mDescriptionLabel1, pageSize.Width);
			AbsoluteLayout.SetLayoutFlags(mDescriptionLabel1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(
				mDescriptionLabel1, new Rectangle(20, y, pageSize.Width - 40, mDescriptionLabel1Height));

			// 個人情報保護方針を確認…
			y += (mDescriptionLabel1Height + 30);
			// Only X is proportional, so 0.5 centres the auto-sized link horizontally and y stays
			// absolute.
			AbsoluteLayout.SetLayoutFlags(mPrivcyLabel, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(
				mPrivcyLabel,
				new Rectangle(0.5, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 上記に同意頂ける場合…
			y += 50;
			double mDescriptionLabel2Height = service.GetHeight2(mDescriptionLabel2, pageSize.Width);
			AbsoluteLayout.SetLayoutFlags(mDescriptionLabel2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(
				mDescriptionLabel2, new Rectangle(20, y, pageSize.Width - 40, mDescriptionLabel2Height));

			// 同意して次へ…
			y += (mDescriptionLabel2Height + 20);
			// The two numbered steps and the address row move y by fixed amounts (20, then 30),
			// not by measured heights.
			AbsoluteLayout.SetLayoutFlags(mDescriptionLabel3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(
				mDescriptionLabel3,
				new Rectangle(28, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			y += 20;
			AbsoluteLayout.SetLayoutFlags(mDescriptionLabel4, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(
				mDescriptionLabel4,
				new Rectangle(28, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			y += 30;
			AbsoluteLayout.SetLayoutFlags(mMailAddressLabel, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(
				mMailAddressLabel,
				new Rectangle(0.5, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// The tap area and the highlight share one rectangle that starts 5 units above the
			// address, is 30 tall and is as wide as the page. With proportional X at 0.5 it is
			// centred on the page.
			AbsoluteLayout.SetLayoutFlags(mMailAddressTapArea, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(
				mMailAddressTapArea,
				new Rectangle(0.5, y - 5, pageSize.Width, 30));

			AbsoluteLayout.SetLayoutFlags(mMailAddressBackground, AbsoluteLayoutFlags.XProportional);
			AbsoluteLayout.SetLayoutBounds(
				mMailAddressBackground,
				new Rectangle(0.5, y - 5, pageSize.Width, 30));

			// 同意して次へ
			AbsoluteLayout.SetLayoutFlags(
				mShareButton, AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.WidthProportional);
			// Same bottom placement as the button on the diagnostic page: full width, 65 units
			// tall, on the bottom edge.
			AbsoluteLayout.SetLayoutBounds(mShareButton, new Rectangle(0, 1, 1, 65));
		}


		/// <summary>
		/// Called from the tap lambda, so it is async void. It returns without doing anything if
		/// the user cancels, and opens the policy page only after OK.
		/// </summary>
		private async void PrivicyLabel_Clicked()
		{
			string strMessage = AppResources.display_dordario_site;
			bool confirm = await DisplayAlert(null, strMessage,
				AppResources.ok, AppResources.cancel);
			if (!confirm)
			{
				return;
			}
			await Launcher.OpenAsync(new Uri("https://www.vendor.example/privacy/"));
		}


		private async void MailAddress_Click(object sender, EventArgs e)
		{
			// Clears the press highlight first. The toast appears only after the clipboard write
			// has finished.
			mMailAddressBackground.Opacity = 0;
			await Clipboard.SetTextAsync("support@vendor.example");
			var service = DependencyService.Get<IDependencyUtils>();
			service.ShowToast("コピーしました");
		}


		private void MailAddress_Down(object sender, EventArgs e)
		{
			mMailAddressBackground.Opacity = 0.3;
		}


		/// <summary>
		/// Clears the highlight so a press that is aborted leaves nothing behind.
		/// </summary>
		private void MailAddress_Cancel(object sender, EventArgs e)
		{
			mMailAddressBackground.Opacity = 0;
		}


		private void ShareButton_Clicked(object sender, EventArgs e)
		{
			var strBuilder = new System.Text.StringBuilder();
			// Builds the export name as Model_OSVersion_AppName_AppVersion. For example, model X1
			// on OS 14.2 running app A 1.0 gives X1_14.2_A_1.0.
			strBuilder.Append(DeviceInfo.Model).Append("_").Append(DeviceInfo.VersionString).Append("_");
			strBuilder.Append(AppInfo.Name).Append("_").Append(AppInfo.VersionString);

			var service = DependencyService.Get<IDependencyUtils>();

			// One event object is reused for every line. Its Info is cleared before each
			// AddEventLog call, so each entry carries a single Diag value.
			var baseEvent = new DordarioEventLog
			{
				Source = "SettingsAboutPage",
				Target = "none",
				Level = DordarioEventLogLevel.Info
			};
			string diag = service.GetDiagnosticText();
			// Splitting on '\n' gives one log entry per line. Text that ends with a newline also
			// gives an empty last entry, and any '\r' stays at the end of its line.
			var diags = diag.Split('\n');
			foreach (string diagLine in diags)
			{
				baseEvent.Info.Clear();
				baseEvent.Info["Diag"] = diagLine;
				DordarioEventLoggerUtil.GetLogger().AddEventLog(baseEvent);
			}

			// The overlay is shown before the export starts and hidden only in the completion
			// callback. That callback hands the hiding to the main thread, whatever thread the
			// callback runs on.
			LoadingOverlay overlay = new LoadingOverlay();
			Navigation.ShowOverlay(overlay);

			// Exports logs from a fixed early start date up to now. The filter keeps only Info,
			// Debug and Error entries.
			service.ExportEventLogs(
				new DateTime(2000, 1, 1),
				DateTime.Now,
				strBuilder.ToString(),
				l => (l.Level == DordarioEventLogLevel.Info || l.Level == DordarioEventLogLevel.Debug || l.Level == DordarioEventLogLevel.Error),
				() =>
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						Navigation.HideOverlay(overlay);
					});
				});
		}
	}

	/// <summary>
	/// Presses like SimpleShareButton. Only the background colour key differs (COLOR_SEND_WATCH);
	/// the text colour key is the same.
	/// </summary>
	internal class ShareButton : DordarioCompoundControl
	{
		private DordarioLabel mLabel;
		internal string Text { set { mLabel.Text = value; } }

		public ShareButton()
		{
			mLabel = new DordarioLabel
			{
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 14,
				InputTransparent = true,
			};
			Children.Add(mLabel);

			IBraroVex kit = Application.Current as IBraroVex;
			// Theme colours and font are applied only when the application implements IBraroVex;
			// otherwise the defaults stay.
			if (kit != null)
			{
				IDordarioTheme theme = kit.GetTheme();
				BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH);
				mLabel.DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR);
				mLabel.TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_BUTTON);
			}
		}

		/// <summary>
		/// Sets the button and its children to 0.7 while pressed. Cancel and click both set them
		/// back to 1.
		/// </summary>
		public override void OnDown()
		{
			Opacity = 0.7f;
			SetOpacityChildren(this, 0.7f);
			base.OnDown();
		}

		public override void OnCancel()
		{
			base.OnCancel();
			Opacity = 1;
			SetOpacityChildren(this, 1);
		}

		public override void OnClicked()
		{
			base.OnClicked();
			Opacity = 1;
			SetOpacityChildren(this, 1);
		}

		protected override void LayoutChildren(double aX, double aY, double aWidth, double aHeight)
		{
			base.LayoutChildren(aX, aY, aWidth, aHeight);

			// The label fills the whole button and lets touches pass through to it.
			AbsoluteLayout.SetLayoutFlags(
				mLabel,
				AbsoluteLayoutFlags.SizeProportional);
			AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0, 0, 1, 1));
		}
	}
}
