/*
 * Dims the whole screen with a themed overlay and shows a centred message saying the location
 * indicator is running and will close after three minutes. Show adds the overlay to a parent
 * layout and blocks user interaction on the navigation page. OnCancel restores that interaction
 * and drops both references.
 */
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ObvaLix
{
	class LocationIndicatorOverlayQXSD9 : AbsoluteLayout, IDordarioOverlay
	{
		private AbsoluteLayout mParent;
		private DordarioNavigationPage mNavigation;

		private DordarioShapeView mMessageBg;
		private DordarioLabel mMessage;

		public LocationIndicatorOverlayQXSD9()
		{
			IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>();

			// Size-proportional bounds of 1 × 1 make the overlay fill its parent.
			SetLayoutFlags(this, AbsoluteLayoutFlags.SizeProportional);
			SetLayoutBounds(this, new Rectangle(0, 0, 1, 1));
			this.BackgroundColor = App.Model.AppTheme().GetBackgroundColor(AppTheme.COLOR_BACKGROUND_OVERLAY);

			// Message background
			this.mMessageBg = new DordarioShapeView()
			{
				BackgroundColor = Color.FromHex("80000000"),
				Color = App.Model.AppTheme().GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT),
				BorderWidth = 0.5,
				BorderRadius = 0,
			};
			Children.Add(this.mMessageBg);

			// Message
			this.mMessage = new DordarioLabel()
			{
				AutomationId = "ATLabel_LocationIndicator",
				TextColor = Color.White,
				FontSize = 14,
				LineSpacingExtra = 3,
				Text =
					AppResources.location_indicator_operating + "\n" +
					AppResources.this_function_closes_automatically_after_3_minutes ,
			};
			Children.Add(this.mMessage);
			double measureTextWidth = 230;
			// The message height is measured at a width of 230, so the box can be sized to fit the
			// wrapped text.
			double mMessageHeight = dependencyUtils.GetHeight2(this.mMessage, measureTextWidth);
			SetLayoutFlags(this.mMessageBg, AbsoluteLayoutFlags.PositionProportional);
			// The box is 260 wide, 15 wider on each side than the text, and gets 15 of padding
			// above and below the text.
			SetLayoutBounds(this.mMessageBg, new Rectangle(0.5, 0.5, 260, mMessageHeight + (15 * 2)));
			SetLayoutFlags(this.mMessage, AbsoluteLayoutFlags.PositionProportional);
			SetLayoutBounds(this.mMessage, new Rectangle(0.5, 0.5, measureTextWidth, AbsoluteLayout.AutoSize));

		}

		// ICasioOverlay
		bool IDordarioOverlay.IsCancelAtPop()
		{
			return true;
		}
		void IDordarioOverlay.OnCancel()
		{
			// Guards against OnCancel being called before Show has stored a navigation page.
			if (this.mNavigation != null)
			{
				this.mNavigation.IsUserInteractionEnable = true;
			}
			this.mParent = null;
			this.mNavigation = null;
		}
		void IDordarioOverlay.Show(DordarioNavigationPage aNavigation, AbsoluteLayout aParent)
		{
			this.mNavigation = aNavigation;
			this.mParent = aParent;
			// Adding to the parent must come before interaction is disabled; OnCancel is the only
			// place it is turned back on.
			this.mParent.Children.Add(this);
			this.mNavigation.IsUserInteractionEnable = false;
		}
		bool IDordarioOverlay.SendBackButtonPressed()
		{
			// Returns true for every back-button press.
			return true;
		}
	}
}
