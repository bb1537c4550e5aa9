/*
 * Builds the QXSL9 hand-adjustment screen: a four-entry table of hand settings and one
 * AbsoluteLayout holding a watch preview, a guide image, two rows of tap buttons, a back/fore
 * button row, two message labels and a send button. Every vertical position comes from
 * aReferenceY, the vertical reference the caller passes in, and mOblong switches spacing and
 * heights between two sets of values. The back/fore row, description label and send button start
 * hidden while the tap targets and first message are shown. MakeDefaultView fills the page's view
 * fields and wires each button to its handler before returning the layout.
 */
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{
	class AdjustHandsetPageQXSL9 : AdjustHandsetPage
	{
		/// <summary>
		/// Entries 0 and 1 share the hands_1_2 label and the Hand1_2 execute mode and differ only
		/// in HandType (Hands2And4, then Hands1And3). Entries 2 (Day) and 3 (Date) have empty
		/// labels and use the Hand3 and Hand4 modes.
		/// </summary>
		readonly AdjustHandsetPage.HandTuple[] mHandTable = {
			new AdjustHandsetPage.HandTuple(Resx.AppResources.hands_1_2, HandType.Hands2And4, WatchView.WatchMode.AdjustHand_Execute_Hand1_2),
			new AdjustHandsetPage.HandTuple(Resx.AppResources.hands_1_2, HandType.Hands1And3, WatchView.WatchMode.AdjustHand_Execute_Hand1_2),
			new AdjustHandsetPage.HandTuple("", HandType.Day, WatchView.WatchMode.AdjustHand_Execute_Hand3),
			new AdjustHandsetPage.HandTuple("", HandType.Date, WatchView.WatchMode.AdjustHand_Execute_Hand4),
		};

		protected override HandTuple HandTupleAt(int aIndex)
		{
			// Valid indices are 0 to 3; any other value makes the array access throw
			// IndexOutOfRangeException.
			return mHandTable[aIndex];
		}

		protected override AbsoluteLayout MakeDefaultView(double aReferenceY)
		{
			// Subtracts a 15 margin on each side, so a 375-wide content area gives 345; both
			// labels are placed at x = 15 with this width.
			double messageLabelWidth = (double)App.Model.Navigation.ContentsArea.Width - 15 - 15;
			DordarioTheme theme = App.Model.AppTheme();

			// 腕時計(プレビュー)
			this.mWatchView = new WatchViewQXSL9(WatchView.WatchMode.AdjustHand);
			AbsoluteLayout.SetLayoutFlags(this.mWatchView, AbsoluteLayoutFlags.XProportional);
			// Subtracting half the body height centres the preview vertically on aReferenceY, and
			// x = 0.5 with XProportional centres it horizontally.
			double watchY = aReferenceY - mWatchView.BODY_HEIGHT / 2;
			AbsoluteLayout.SetLayoutBounds(this.mWatchView, new Rectangle(0.5, watchY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 案内画像
			this.mGuideImage = new DordarioImage()
			{
				WidthRequest = 270,
				HeightRequest = 260,
				Source = "qx_sl9_zure_line",
			};
			AbsoluteLayout.SetLayoutFlags(this.mGuideImage, AbsoluteLayoutFlags.XProportional);
			// The guide image is 260 tall, so starting 130 above the reference centres it on
			// aReferenceY; with aReferenceY = 300 it spans 170 to 430.
			double zureGuideY = aReferenceY - 130;
			AbsoluteLayout.SetLayoutBounds(this.mGuideImage, new Rectangle(0.5, zureGuideY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 上部タッチ箇所
			DordarioImageButton btnTouch1 = new DordarioImageButton()
			{
				AutomationId = "ATButton_Touch1",
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 42,
				HeightRequest = 42,
				Source = "cmn_zure_btn1",
			};
			btnTouch1.Clicked += Touch1Icon_Clicked;

			DordarioImageButton btnTouch2 = new DordarioImageButton()
			{
				AutomationId = "ATButton_Touch2",
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 42,
				HeightRequest = 42,
				Source = "cmn_zure_btn2",
			};
			btnTouch2.Clicked += Touch2Icon_Clicked;

			this.mTouchUpper = new StackLayout()
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 72,
				Children =
				{
					btnTouch1,
					btnTouch2,
				},
			};
			AbsoluteLayout.SetLayoutFlags(this.mTouchUpper, AbsoluteLayoutFlags.XProportional);
			// The row of 42-high buttons spans aReferenceY − 170 to aReferenceY − 128, so its
			// bottom lies 2 inside the guide image's top edge at aReferenceY − 130.
			double zureGuideTouchUpperY = aReferenceY - 128 - 42;
			AbsoluteLayout.SetLayoutBounds(this.mTouchUpper, new Rectangle(0.5, zureGuideTouchUpperY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 下部タッチ箇所
			DordarioImageButton btnTouch3 = new DordarioImageButton()
			{
				AutomationId = "ATButton_Touch3",
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 42,
				HeightRequest = 42,
				Source = "cmn_zure_btn3",
			};
			btnTouch3.Clicked += Touch3Icon_Clicked;

			DordarioImageButton btnTouch4 = new DordarioImageButton()
			{
				AutomationId = "ATButton_Touch4",
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 42,
				HeightRequest = 42,
				Source = "cmn_zure_btn4",
			};
			btnTouch4.Clicked += Touch4Icon_Clicked;

			this.mTouchLower = new StackLayout()
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 72,
				Children =
				{
					btnTouch3,
					btnTouch4,
				},
			};
			AbsoluteLayout.SetLayoutFlags(this.mTouchLower, AbsoluteLayoutFlags.XProportional);
			// Mirrors the upper row: it spans aReferenceY + 128 to aReferenceY + 170, overlapping
			// the guide image's bottom edge at aReferenceY + 130 by 2.
			double zureGuideTouchLowerY = aReferenceY + 128;
			AbsoluteLayout.SetLayoutBounds(this.mTouchLower, new Rectangle(0.5, zureGuideTouchLowerY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// Backボタン
			this.mBackButton = new DordarioImageButton()
			{
				AutomationId = "ATButton_Back",
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 42,
				HeightRequest = 42,
				ButtonClickDisablePeriod = 0,
			};
			// A press goes to a direction-specific Down handler, while the release (Clicked) of
			// both buttons goes to the shared BackForeButton_Up.
			this.mBackButton.Down += BackButton_Down;
			this.mBackButton.Clicked += BackForeButton_Up;

			// Foreボタン
			this.mForeButton = new DordarioImageButton()
			{
				AutomationId = "ATButton_Fore",
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 42,
				HeightRequest = 42,
				ButtonClickDisablePeriod = 0,
			};
			this.mForeButton.Down += ForeButton_Down;
			this.mForeButton.Clicked += BackForeButton_Up;

			// ボタン行側子画面
			this.mBackFore = new RelativeLayout()
			{
				IsVisible = false,
			};
			Constraint topConstraint = Constraint.Constant(0);
			{
				// Gap between the back and fore buttons: 100 in oblong layout, 190 otherwise.
				double hSpacing = this.mOblong ? 100 : 190;
				// The back button's right edge sits hSpacing/2 left of centre and the fore
				// button's left edge hSpacing/2 right of it; with parent width 375 and gap 190,
				// back is at 50.5 and fore at 282.5.
				mBackFore.Children.Add(this.mBackButton,
				xConstraint: Constraint.RelativeToParent(parent => parent.Width / 2 - hSpacing / 2 - this.mBackButton.WidthRequest),
				yConstraint: topConstraint);
				mBackFore.Children.Add(this.mForeButton,
				xConstraint: Constraint.RelativeToParent(parent => parent.Width / 2 + hSpacing / 2),
				yConstraint: topConstraint);
			}
			AbsoluteLayout.SetLayoutFlags(this.mBackFore, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.YProportional);
			// Sums to 65 + 86 + 20 + 42 = 213 when oblong, 65 + 66 + 10 + 42 = 183 otherwise.
			double backForeHeight = 65 + (this.mOblong ? 86 : 66) + (this.mOblong ? 20 : 10) + 42;
			// With y = 1 and width 1 both proportional, the row is bottom-aligned and spans the
			// full width, while its height stays absolute.
			AbsoluteLayout.SetLayoutBounds(this.mBackFore, new Rectangle(0.5, 1, 1, backForeHeight));

			// 説明メッセージ
			this.mMessageLabel = new DordarioLabel()
			{
				AutomationId = "ATLabel_Message",
				FontSize = 12,
				LineSpacingExtra = 3,
				TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
				Text = Resx.AppResources.tap_the_illustration,
			};
			AbsoluteLayout.SetLayoutFlags(this.mMessageLabel, AbsoluteLayoutFlags.None);
			// No proportional flags, so the bounds are absolute: top at 45 when oblong, 25
			// otherwise.
			AbsoluteLayout.SetLayoutBounds(this.mMessageLabel, new Rectangle(15, this.mOblong ? 45 : 25, messageLabelWidth, AbsoluteLayout.AutoSize));

			// 説明メッセージ(針調整後)
			this.mDescriptionLabel = new DordarioLabel()
			{
				AutomationId = "ATLabel_Description",
				FontSize = 12,
				LineSpacingExtra = 3,
				TextColor = theme.GetTextColor(DordarioLabel.ThemeKey),
				Text = Resx.AppResources.after_using_the_button,
				IsVisible = false,
			};
			AbsoluteLayout.SetLayoutFlags(this.mDescriptionLabel, AbsoluteLayoutFlags.YProportional);
			// y = 1 with YProportional bottom-aligns the label; its height is 151 when oblong and
			// 131 otherwise.
			AbsoluteLayout.SetLayoutBounds(this.mDescriptionLabel, new Rectangle(15, 1, messageLabelWidth, this.mOblong ? 151 : 131));

			// 送信ボタン
			this.mSendButton = new DordarioButton()
			{
				AutomationId = "ATButton_Send",
				Style = SettingsStyle.SettingButtonStyle(),
				Spacing = 15,
				BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_WATCH),
				FontSize = 14,
				TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH),
				Source = ImageOfSendWatch(theme, WatchConstants.WatchModel.QXSL9),
				Text = Resx.AppResources.send_setting_to_watch,
				IsVisible = false,
			};
			this.mSendButton.Clicked += SendButton_Clicked;
			AbsoluteLayout.SetLayoutFlags(this.mSendButton, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.YProportional);
			// Bottom-aligned, full width, with automatic height.
			AbsoluteLayout.SetLayoutBounds(this.mSendButton, new Rectangle(0, 1, 1, AbsoluteLayout.AutoSize));

			// コンテンツ
			AbsoluteLayout contentLayout = new AbsoluteLayout();
			// Children added later are drawn on top, so the labels and send button overlay the
			// watch preview and guide image.
			contentLayout.Children.Add(this.mWatchView);
			contentLayout.Children.Add(this.mGuideImage);
			contentLayout.Children.Add(this.mTouchUpper);
			contentLayout.Children.Add(this.mTouchLower);
			contentLayout.Children.Add(this.mBackFore);
			contentLayout.Children.Add(this.mMessageLabel);
			contentLayout.Children.Add(this.mDescriptionLabel);
			contentLayout.Children.Add(this.mSendButton);
			return contentLayout;
		}
	}
}
