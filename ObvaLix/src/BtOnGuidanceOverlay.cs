/*
 * LayoutContent builds everything: it dims the whole overlay, adds an inner layout below the
 * navigation margin and status bar, puts a close icon and a larger invisible tap area in its
 * corner, and adds a centred panel that PopupLayout fills. Description and WatchImageSource store
 * their value first and push it into the view only if that view exists. This lets callers set them
 * before or after LayoutContent. The close tap erases the overlay once, while the back button
 * cancels it.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// Dimmed overlay that asks the user to connect the watch: the watch image in the middle of a
    /// dark panel and the description at its top. The corner close tap and the back button close
    /// it. Nothing is built until LayoutContent runs; models override PopupLayout.
    /// </summary>
    public class BtOnGuidanceOverlay : DordarioPopupBase
    {
        /// <summary>
        /// Used on both sides of the description, so at the default PopupWidth of 270 the label is
        /// 270 - 2 * 25 = 220 wide.
        /// </summary>
        protected const double POPUP_SIDE_MARGIN = 25;

        private AbsoluteLayout mLayout;
        /// <summary>
        /// Set on the first close tap and not reset here, so later taps do nothing.
        /// </summary>
        private bool mTapped = false;

        public DordarioImage ImageWatch { get; set; }

        public DordarioLabel LabelDescription { get; set; }

        protected string mDescriptionText;
        protected string mWatchImageSource;

        public string Description
        {
            set
            {
                // Kept so PopupLayout can use it when the label is built later.
                mDescriptionText = value;
                if (LabelDescription != null) {
                    LabelDescription.Text = value;
                }
            }
        }

        /// <summary>
        /// Image of the watch shown by the base layout.
        /// </summary>
        public string WatchImageSource
        {
            set
            {
                mWatchImageSource = value;
                if (ImageWatch != null) {
                    ImageWatch.Source = value;
                }
            }
        }

        /// <summary>
        /// Read by LayoutContent only after PopupLayout has run, so an override may change the size
        /// while filling the panel.
        /// </summary>
        public virtual double PopupWidth { get; set; } = 270;

        public virtual double PopupHeight { get; set; } = 400;

        public BtOnGuidanceOverlay()
        {
        }

        /// <summary>
        /// Each call adds a new mLayout to Children without removing earlier ones, so a second call
        /// stacks a second copy.
        /// </summary>
        public void LayoutContent(double aWidth, double aHeight)
        {
            BackgroundColor = Color.FromRgba(0, 0, 0, 0.7);

            mLayout = new AbsoluteLayout();
            Children.Add(mLayout);
            AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.None);
            // The panel is centred within this aWidth by aHeight area, not within the whole
            // overlay, so its centre is shifted down by the top offset.
            AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(0, DordarioNavigationPage.ContentsAreaMargin.Top + DordarioViewConstants.STATUS_BAR_HEIGHT, aWidth, aHeight));

            var closeButtonImage = new DordarioImage() {
                Source = "cmn_btn_close"
            };
            AbsoluteLayout.SetLayoutFlags(closeButtonImage, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(closeButtonImage, new Rectangle(15, 15, 16, 16));
            mLayout.Children.Add(closeButtonImage);

            var tapArea = new BoxView() {
                AutomationId = "ATView_Close"
            };
            AbsoluteLayout.SetLayoutFlags(tapArea, AbsoluteLayoutFlags.None);
            // Spans x 10 to 36 and y 0 to 46 around the 16 by 16 icon at (15, 15), which widens
            // the touch target.
            AbsoluteLayout.SetLayoutBounds(tapArea, new Rectangle(10, 0, 26, 46));
            mLayout.Children.Add(tapArea);
            var tapRecognizer = new TapGestureRecognizer() {
                AutomationId = "ATRecognizer_Close"
            };
            tapRecognizer.Tapped += (sender, e) => {
                if (!mTapped) {
                    mTapped = true;
                    ExecErased();
                }
            };
            tapArea.GestureRecognizers.Add(tapRecognizer);

            var panel = new AbsoluteLayout();
            mLayout.Children.Add(panel);

            // Runs before the panel bounds are set, for the reason given on PopupWidth.
            PopupLayout(panel);

            AbsoluteLayout.SetLayoutFlags(panel, AbsoluteLayoutFlags.None);
            // With aWidth 375 and the default width, x = (375 - 270) / 2 = 52.5.
            AbsoluteLayout.SetLayoutBounds(panel, new Rectangle((aWidth - PopupWidth) / 2, (aHeight - PopupHeight) / 2, PopupWidth, PopupHeight));
        }

        public virtual void PopupLayout(AbsoluteLayout aPanel)
        {
            IDordarioTheme theme = App.Model.AppTheme();

            ImageWatch = new DordarioImage() {
                Source = mWatchImageSource
            };
            aPanel.Children.Add(ImageWatch);
            AbsoluteLayout.SetLayoutFlags(ImageWatch, AbsoluteLayoutFlags.PositionProportional);
            // PositionProportional with 0.5 centres the image in the panel at its own natural
            // size.
            AbsoluteLayout.SetLayoutBounds(ImageWatch, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            LabelDescription = new DordarioLabel() {
                AutomationId = "ATLabel_Description",
                Text = mDescriptionText,
                FontSize = 12,
                TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_DETAIL),
                LineSpacingExtra = 3
            };
            aPanel.Children.Add(LabelDescription);
            AbsoluteLayout.SetLayoutFlags(LabelDescription, AbsoluteLayoutFlags.None);
            // The height is AutoSize, so long descriptions grow downwards and can overlap the
            // centred watch image.
            AbsoluteLayout.SetLayoutBounds(LabelDescription, new Rectangle(POPUP_SIDE_MARGIN, POPUP_SIDE_MARGIN, PopupWidth - POPUP_SIDE_MARGIN * 2, AbsoluteLayout.AutoSize));
        }

        public override bool SendBackButtonPressed()
        {
            // Cancels rather than erases, unlike the corner close tap.
            ExecCancel();
            return false;
        }
    }
}
