/*
 * Builds an abstract guide page: a black, scrolling page that holds an optional watch view and one
 * absolute-layout panel per category, each with an optional background image described by a
 * GuideContent entry. The constructor calls InitializeView first, so subclasses can fill
 * mGuideContent and mWatchView before the layout reads them. SetLabels runs once the panels are in
 * mDetailLayouts, and LayoutLabels runs after Content is set. Closing goes through
 * OnBackButtonPressed, which uses the show type to choose the pop animation and marks the page so
 * OnDisappearingFinished releases its view tree.
 */
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
    abstract class Guide4PurposePage : GarrezoAppPage
    {
        /// <summary>
        /// Sets whether the left bar button shows a close image and whether closing pops with the
        /// slide-down animation.
        /// </summary>
        internal enum ShowType
        {
            ModalSlideUp,
            Push,
        }

        /// <summary>
        /// Keys shared by mGuideContent, mDetailLayouts and mDetailBackground.
        /// </summary>
        internal enum CateId
        {
            Top,
        }

        /// <summary>
        /// Image and bounds for one category panel; the four numbers are read according to
        /// LayoutFlags, so proportional flags turn them into fractions of the panel.
        /// </summary>
        internal class GuideContent
        {
            internal string ImageSourceName { get; set; }
            internal double ImagePosX { get; set; }
            internal double ImagePosY { get; set; }
            internal double ImageWidth { get; set; }
            internal double ImageHeight { get; set; }
            internal AbsoluteLayoutFlags LayoutFlags { get; set; }
        }

        private ShowType mShowType;
        /// <summary>
        /// Must hold an entry for every id that Categories() returns before the content layout is
        /// built, because each entry is dereferenced without a null check.
        /// </summary>
        protected Dictionary<CateId, GuideContent> mGuideContent;
        protected WatchView mWatchView;
        protected Dictionary<CateId, AbsoluteLayout> mDetailLayouts;
        /// <summary>
        /// Holds background images only while the page is being built; it is set to null once
        /// construction ends.
        /// </summary>
        private Dictionary<CateId, View> mDetailBackground;
        /// <summary>
        /// Set only by OnBackButtonPressed, so teardown happens only when the page is left through
        /// that path.
        /// </summary>
        private bool mIsBackToPrevPage;

        protected override string ScreenNameForAnalytics
        {
            get { return ObvaLix.Resx.ScreenNameResources.guide; }
        }

        protected abstract void SetLabels();
        protected abstract void LayoutLabels();

        protected abstract void InitializeView();

        /// <summary>
        /// Default category list, shared by all instances; subclasses can replace it by overriding
        /// Categories().
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId>()
        {
            CateId.Top,
        };

        public static Guide4PurposePage Create(WatchConstants.WatchModel aWatchModel, ShowType aShowType)
        {
            return new Guide4PurposePageQXMZ1(aShowType);
        }

        /// <summary>
        /// Pages opened from a watch are always pushed rather than shown modally.
        /// </summary>
        public static Guide4PurposePage Create(IWatch aWatch)
        {
            return Create(aWatch.WatchModel, ShowType.Push);
        }

        protected Guide4PurposePage(ShowType aShowType)
        {
            InitializePage(aShowType);
        }

        /// <summary>
        /// The order matters: InitializeView must run before InitializeContentLayout reads
        /// mGuideContent and mWatchView, and LayoutLabels runs only once Content exists.
        /// </summary>
        private void InitializePage(ShowType aShowType)
        {
            mShowType = aShowType;

            Title = AppResources.guide;

            mDetailLayouts = new Dictionary<CateId, AbsoluteLayout>();
            mDetailBackground = new Dictionary<CateId, View>();

            var Theme = App.Model.AppTheme();

            InitializeView();

            if (mShowType == ShowType.ModalSlideUp)
            {
                this.NavigationBar.LeftImage = Theme.GetImageString(AppTheme.IMAGE_BARBUTTON_CLOSE);
            }

            // Subscribed once here and removed in OnBackButtonPressed.
            this.NavigationBar.LeftButtonTapped += NavigationBar_LeftButtonTapped;
            Content = InitializeContentLayout();

            LayoutLabels();

            mDetailBackground = null;
        }

        Layout InitializeContentLayout()
        {
            var layout_out_page = new AbsoluteLayout();

            if (mWatchView != null)
            {
                layout_out_page.Children.Add(mWatchView);
            }

            foreach (CateId cate_id in Categories())
            {
                var layout_detail_page = new AbsoluteLayout();
                // Dictionary.Add throws if Categories() returns the same id twice.
                mDetailLayouts.Add(cate_id, layout_detail_page);
                var content = mGuideContent.GetValueOrDefault(cate_id);
                // Categories without an image name get an empty panel and no mDetailBackground
                // entry.
                if (content.ImageSourceName != null)
                {
                    var image_around_hand = new DordarioImage
                    {
                        Source = content.ImageSourceName,
                    };
                    AbsoluteLayout.SetLayoutFlags(image_around_hand, content.LayoutFlags);
                    AbsoluteLayout.SetLayoutBounds(image_around_hand, new Rectangle(content.ImagePosX, content.ImagePosY, content.ImageWidth, content.ImageHeight));
                    layout_detail_page.Children.Add(image_around_hand);
                    mDetailBackground.Add(cate_id, image_around_hand);
                }
                // Each panel starts at the origin, spans the full width (proportional 1) and takes
                // its height from its own content.
                AbsoluteLayout.SetLayoutFlags(layout_detail_page, AbsoluteLayoutFlags.WidthProportional);
                AbsoluteLayout.SetLayoutBounds(layout_detail_page, new Rectangle(0, 0, 1, AbsoluteLayout.AutoSize));
                layout_out_page.Children.Add(layout_detail_page);
            }

            // Runs after every panel has been added to mDetailLayouts, so label setup can find its
            // category's panel.
            SetLabels();

            var scroll_view = new ScrollView
            {
                BackgroundColor = Color.Black,
                Content = layout_out_page,
            };
            return scroll_view;
        }

        protected virtual List<CateId> Categories() { return mCategories; }

        /// <summary>
        /// A null next_page means go back; any other page is pushed on top of this one.
        /// </summary>
        protected void OnTapAction(DordarioCompoundControl tapped_control, GarrezoAppPage next_page)
        {
            if (next_page == null)
            {
                this.Navigation.Pop(true);
            }
            else
            {
                this.Navigation.Push(next_page);
            }
        }

        private void NavigationBar_LeftButtonTapped(object sender, System.EventArgs e)
        {
            OnBackButtonPressed();
        }

        /// <summary>
        /// Unsubscribing first stops a second tap from popping again. Returning true marks the back
        /// press as handled.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            this.NavigationBar.LeftButtonTapped -= NavigationBar_LeftButtonTapped;
            mIsBackToPrevPage = true;

            if (mShowType == ShowType.ModalSlideUp)
            {
                this.Navigation.Pop(true, PageSlideDownAnimation);
            }
            else
            {
                this.Navigation.Pop(true);
            }
            return true;
        }

        protected override void OnDisappearingFinished()
        {
            // Dropping the watch view and content is limited to real back navigation, so a page
            // that is only covered by a pushed page keeps its views.
            if (mIsBackToPrevPage)
            {
                mWatchView = null;
                Content = null;
            }
            base.OnDisappearingFinished();
        }

        public override bool VerifyLayoutCompletion()
        {
            return VerifyStackLayoutCompletion();
        }

        /// <summary>
        /// Builds a dark row with an 80-wide image on the left and a title and description stacked
        /// to its right. For example, aLineWidth 375 gives textWidth 375 − 85 − 15 = 275, which
        /// matches the label stack's left and right margins.
        /// </summary>
        protected DordarioSettingLineButton CreateLineButton(string aImage, double aLineWidth, string aTitle, string aTitleAutomationId, string aDescription, string aDescriptionAutomationId)
        {
            IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);
            var Theme = App.Model.AppTheme();
            double rightMargin = 15;
            double textWidth = aLineWidth - 85 - rightMargin;
            var title = new DordarioLabel()
            {
                AutomationId = aTitleAutomationId,
                Text = aTitle,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Start,
                DesignFont = Theme.GetDesignFont(AppTheme.FONT_HIRA_W6),
                FontSize = 13,
            };
            GuideFitFontSize(title, textWidth, 2, 10, true);

            var description = new DordarioLabel()
            {
                AutomationId = aDescriptionAutomationId,
                Text = aDescription,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Fill,
                FontSize = 12,
                LineSpacingExtra = 3,
            };
            GuideFitFontSize(description, textWidth, 2, 10, true);

            var layout_label = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start,
                Margin = new Thickness(85, 20, rightMargin, 0),
                Spacing = 10,
                Children =
                {
                    title,
                    description,
                },
            };
            // The label stack fills the whole button, and its 85 left margin keeps the text clear
            // of the image.
            AbsoluteLayout.SetLayoutFlags(layout_label, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
            AbsoluteLayout.SetLayoutBounds(layout_label, new Rectangle(0, 0, 1, 1));

            var lineButton = new DordarioSettingLineButton()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                BackgroundColor = Color.FromRgb(32, 32, 32),
                Children =
                {
                    new DordarioImage()
                    {
                        WidthRequest = 80,
                        HeightRequest = 90,
                        Source = aImage,
                    },
                    layout_label,
                }
            };

            // Both labels are measured at textWidth, the width they actually get inside the
            // margins.
            double titleHeight = dependencyUtils.GetHeight2(title, textWidth);
            double descriptionHeight = dependencyUtils.GetHeight2(description, textWidth);
            // The 10 added here equals the stack's Spacing. The height never drops below 90, the
            // image height: a title of 18 and a description of 40 give 68, which is raised to 90.
            lineButton.HeightRequest = Math.Max(titleHeight + descriptionHeight + 10, 90);

            return lineButton;
        }
    }
}
