/*
 * Shows the diagnostic text from the platform dependency service in a scrollable label, with a
 * full-width button fixed to the bottom that opens the share page. The constructor builds the
 * controls and hooks up the click handler, OnSizeChanged places them in the absolute layout, and
 * Dispose removes the handler again. SimpleShareButton is a compound control that dims itself and
 * its children while pressed and goes back to full opacity on cancel or click.
 */
using System;

using BraroVex;
using Xamarin.Forms;


namespace ObvaLix
{
	internal class AboutSimpleDiagnosticPage : GarrezoAppPage
	{
		private DordarioLabel mContentView;
		private ScrollView mScrollView;
		private SimpleShareButton mShareButton;

		public AboutSimpleDiagnosticPage()
		{
			// The diagnostic text is fetched only here, so the label shows what the text was when
			// the page was built and is not updated later.
			var diagnosticUtils = DependencyService.Get<IDependencyUtils>();

			Title = "簡易診断情報";
			var theme = App.Model.AppTheme();
			var layout = new AbsoluteLayout();

			// 簡易診断情報の取得
			string contentText = diagnosticUtils.GetDiagnosticText();

			// 簡易診断情報表示エリア
			mContentView = new DordarioLabel
			{
				AutomationId = "ATEntry_Information",
				HorizontalOptions = LayoutOptions.FillAndExpand,
				BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
				Padding = new Thickness(15),
				FontSize = 12,
				Text = contentText
			};

			mScrollView = new ScrollView
			{
				Content = mContentView
			};

			layout.Children.Add(mScrollView);

			// シェアボタン
			mShareButton = new SimpleShareButton
			{
				AutomationId = "ATButton_Share",
				Text = "共有"
			};
			layout.Children.Add(mShareButton);
			mShareButton.Clicked += ShareButton_Clicked;
			Content = layout;
		}


		/// <summary>
		/// Detaching the click handler stops the button from keeping a delegate to this page, and
		/// the null check lets a second Dispose call pass without error.
		/// </summary>
		public override void Dispose()
		{
			mScrollView = null;
			mContentView = null;
			if (mShareButton != null)
			{
				mShareButton.Clicked -= ShareButton_Clicked;
				mShareButton = null;
			}

			base.Dispose();
		}


		public override void OnSizeChanged()
		{
			base.OnSizeChanged();

			Size pageSize = PageContent.Bounds.Size;

			// シェアボタン
			AbsoluteLayout.SetLayoutFlags(
				mShareButton, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
			// X, Y and width are proportional and height is absolute, so (0, 1, 1, 65) pins the
			// button to the bottom edge, across the full width, 65 units tall.
			AbsoluteLayout.SetLayoutBounds(mShareButton, new Rectangle(0, 1, 1, 65));

			// スクロール部
			AbsoluteLayout.SetLayoutFlags(
				mScrollView, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);

			// The scroll view starts at the top and fills the rest of the height. On a 700-unit
			// page it is 635 tall and ends where the 65-unit button begins.
			AbsoluteLayout.SetLayoutBounds(mScrollView, new Rectangle(0, 0, 1, pageSize.Height - 65));
		}


		private void ShareButton_Clicked(object sender, EventArgs e)
		{
			// Each click pushes a new share page instance.
			var page = new AboutSimpleDiagnosticSharePage();
			Navigation.Push(page);
		}
	}

	internal class SimpleShareButton : DordarioCompoundControl
	{
		private DordarioLabel mLabel;
		/// <summary>
		/// Write-only; it forwards the text to the inner label.
		/// </summary>
		internal string Text { set { mLabel.Text = value; } }

		public SimpleShareButton()
		{
			mLabel = new DordarioLabel
			{
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				FontSize = 14,
				InputTransparent = true,
			};
			Children.Add(mLabel);

			// Theme colours and font are applied only when the application exposes IBraroVex;
			// otherwise the defaults are kept.
			IBraroVex kit = Application.Current as IBraroVex;
			if (kit != null)
			{
				IDordarioTheme theme = kit.GetTheme();
				BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_SEND_BUTTON);
				mLabel.DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR);
				mLabel.TextColor = theme.GetTextColor(AppTheme.COLOR_SEND_BUTTON);
			}
		}

		/// <summary>
		/// Sets the button and, through SetOpacityChildren, its children to 0.7 while pressed.
		/// OnCancel and OnClicked both set it back to 1, so a press ends fully opaque whichever way
		/// it finishes.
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

			// Size-proportional bounds (0, 0, 1, 1) make the label fill the whole button. Because
			// the label is input-transparent, touches go to the button itself.
			AbsoluteLayout.SetLayoutFlags(
				mLabel,
				AbsoluteLayoutFlags.SizeProportional);
			AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0, 0, 1, 1));
		}
	}
}
