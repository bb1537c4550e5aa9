/*
 * Builds a watch guide page for one watch model: a grid of category tabs across the top and, below
 * it, a scrollable area that stacks one detail layout per category over an optional watch view.
 * Create picks a concrete subclass by watch model. The base constructor then calls that subclass's
 * abstract hooks to fill in content, builds the layout and shows the first category. A tapped tab
 * reaches OnChangeButtonState, which finds the tab's index and passes it to SwitchCategory to
 * recolor the tabs, move the watch view to the matching mode and fade the detail layouts. Going
 * back pops the page, and once it has disappeared it drops its content.
 */
using System;
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Essentials;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
    internal abstract class GuideCategoryPage : GarrezoAppPage , IRadioGroupObserver
    {
        /// <summary>
        /// Maps a watch model to its page subclass; Eternital00 shares the QXSA8 page and Bushido4
        /// shares QXGY8. Only the QXMZ1 page receives defaultTab, and any model not listed also
        /// falls back to a QXMZ1 page with that tab, so no model yields null.
        /// </summary>
        public static GuideCategoryPage Create(WatchConstants.WatchModel aWatchModel, ShowType aShowType, int defaultTab)
        {
            switch ( aWatchModel )
            {
            case WatchConstants.WatchModel.QXSB1 :
                return new GuideCategoryPageQXSB1(aShowType);

            case WatchConstants.WatchModel.QXST8 :
                return new GuideCategoryPageQXST8(aShowType);

            case WatchConstants.WatchModel.Eternital00 :
            case WatchConstants.WatchModel.QXSA8 :
                return new GuideCategoryPageQXSA8(aShowType);

            case WatchConstants.WatchModel.QXGX7 :
                return new GuideCategoryPageQXGX7(aShowType);

            case WatchConstants.WatchModel.QXGV1 :
                return new GuideCategoryPageQXGV1(aShowType);

            case WatchConstants.WatchModel.QXSV3 :
                return new GuideCategoryPageQXSV3(aShowType);

            case WatchConstants.WatchModel.QXUS9 :
                return new GuideCategoryPageQXUS9(aShowType);

            case WatchConstants.WatchModel.QXSH5 :
                return new GuideCategoryPageQXSH5(aShowType);

            case WatchConstants.WatchModel.Bushido4 :
            case WatchConstants.WatchModel.QXGY8 :
                return new GuideCategoryPageQXGY8(aShowType);

            case WatchConstants.WatchModel.QXGV3 :
                return new GuideCategoryPageQXGV3(aShowType);

            case WatchConstants.WatchModel.QXSQ9 :
                return new GuideCategoryPageQXSQ9(aShowType);

            case WatchConstants.WatchModel.QXSL9 :
                return new GuideCategoryPageQXSL9(aShowType);

            case WatchConstants.WatchModel.QXSD9 :
                return new GuideCategoryPageQXSD9(aShowType);

            case WatchConstants.WatchModel.QXMZ1 :
                return new GuideCategoryPageQXMZ1(aShowType, defaultTab);

            case WatchConstants.WatchModel.QXTF6 :
                return new GuideCategoryPageQXTF6(aShowType );

            case WatchConstants.WatchModel.QXTF7 :
                return new GuideCategoryPageQXTF7(aShowType );

            case WatchConstants.WatchModel.QXUN5 :
                return new GuideCategoryPageQXUN5(aShowType );
            }
            return new GuideCategoryPageQXMZ1(aShowType, defaultTab);
        }

        /// <summary>
        /// Shorthand that passes tab 0.
        /// </summary>
        public static GuideCategoryPage Create(WatchConstants.WatchModel aWatchModel, ShowType aShowType)
        {
            return Create(aWatchModel, aShowType, 0);
        }

        /// <summary>
        /// Builds the page for a watch's model, shown as a push with tab 0.
        /// </summary>
        public static GuideCategoryPage Create( IWatch aWatch )
        {
            return Create(aWatch.WatchModel, ShowType.Push );
        }

        protected override string ScreenNameForAnalytics => ScreenNameResources.guide;

        /// <summary>
        /// These hooks are called from the base constructor through InitializePage, before the
        /// subclass constructor body runs, so overrides can rely only on state they set up
        /// themselves.
        /// </summary>
        protected abstract void SetLabels();
        protected abstract void LayoutLabels();
        protected abstract void InitializeView();

        /// <summary>
        /// Categories() fixes the tab order, and every index used on this page is a position in
        /// this list. When a watch view exists, WatchModes() is read at the same index, so it needs
        /// at least as many entries as there are categories.
        /// </summary>
        protected abstract List<CateId> Categories();
        protected abstract WatchView.WatchMode[] WatchModes();

        protected abstract double DetailViewHeight();
        protected abstract double CategoryBarHeight();
        /// <summary>
        /// Column and row counts set the tab grid; categories past column times row still get a tab
        /// control, but it is hidden.
        /// </summary>
        protected abstract int CategoryBarColumn();
        protected abstract int CategoryBarRow();

        protected abstract double CategoryFontSize();

        /// <summary>
        /// The same handle is used both to abort and to commit the detail fade, so starting a new
        /// switch stops any fade that is still running.
        /// </summary>
        private static String ANIMATION_HANDLE = "ANIMATION_GUIDE_CATEGORY";

        internal enum CateId
        {
            WorldTime,
            StopWatch,
            Timer,
            Alarm,
            WatchMode,
            WatchMode1,
            WatchMode2,
            WatchMode3,
            WatchMode4,
            DataRecall,
            TideGraph,
            Dive,
            Detail,
        }

        internal enum ShowType
        {
            ModalSlideUp,
            Push,
        }

        /// <summary>
        /// Decides both the left bar icon (a close icon for a modal) and the pop animation used on
        /// back.
        /// </summary>
        private ShowType mShowType;
        /// <summary>
        /// Set only when leaving through back, so OnDisappearingFinished frees the content after a
        /// pop but not when another page is pushed on top.
        /// </summary>
        private bool mIsBackToPrevPage = false;

        /// <summary>
        /// The two-argument constructor stores this before calling InitializePage, so
        /// InitializeView can read it; with the other constructor it stays 0.
        /// </summary>
        protected int mDefaultTab;

        /// <summary>
        /// Index of the shown category in Categories(). It starts at 0, so the first category is
        /// shown after construction, and SwitchCategory(0) does nothing until another tab has been
        /// picked.
        /// </summary>
        private int mCateSelectIndex;

        /// <summary>
        /// This class never creates the dictionary; it must hold an entry for every category before
        /// InitializeContentLayout and CategoryBarLayout read it.
        /// </summary>
        protected Dictionary<CateId, GuideContent> mGuideContent;

        protected Dictionary<CateId, DordarioLabel> mCategoryLabels;
        protected Dictionary<CateId, DordarioCheckboxContainer> mCategoryItems;
        protected Dictionary<CateId, AbsoluteLayout> mDetailLayouts;
        /// <summary>
        /// Holds each category's background image only while the page is being built;
        /// InitializePage sets it to null afterwards.
        /// </summary>
        protected Dictionary<CateId, View> mDetailBackground;
        /// <summary>
        /// Optional; when it is null, the watch-mode sync and the layering under the detail layouts
        /// are skipped.
        /// </summary>
        protected WatchView mWatchView;


        protected GuideCategoryPage(ShowType show_type)
        {
            InitializePage(show_type);
        }

        protected GuideCategoryPage(ShowType show_type, int defaultTab)
        {
            mDefaultTab = defaultTab;
            InitializePage(show_type);
        }

        /// <summary>
        /// Radio group callback for the tabs: it compares the changed checkbox with each category's
        /// container to recover that category's index in Categories(), then switches to it with a
        /// fade.
        /// </summary>
        public void OnChangeButtonState(IRadioGroupProperty aCheckBox)
        {
            int vSelectIndex = -1;
            foreach (CateId vCateId in Categories())
            {
                if (aCheckBox.Equals(mCategoryItems[vCateId]))
                {
                    vSelectIndex = Categories().IndexOf(vCateId);
                }
            }
            SwitchCategory(vSelectIndex, true);
        }

        #region Private Methods

        /// <summary>
        /// Order matters here. The dictionaries exist before InitializeView so the hooks can fill
        /// them, and SetLabels runs inside InitializeContentLayout after the detail layouts exist.
        /// LayoutLabels runs after Content is set, and SwitchCategoryDetail(false) then shows only
        /// the category at index 0, without a fade.
        /// </summary>
        private void InitializePage(ShowType show_type)
        {
            mShowType = show_type;

            Title = AppResources.guide;

            mCategoryLabels = new Dictionary<CateId, DordarioLabel>();
            mCategoryItems = new Dictionary<CateId, DordarioCheckboxContainer>();
            mDetailLayouts = new Dictionary<CateId, AbsoluteLayout>();
            mDetailBackground = new Dictionary<CateId, View>();

            DordarioTheme vTheme = App.Model.AppTheme();
            InitializeView();

            if (mShowType == ShowType.ModalSlideUp)
            {
                NavigationBar.LeftImage = vTheme.GetImageString(AppTheme.IMAGE_BARBUTTON_CLOSE);
            }
            // The handler is removed again in OnBackButtonPressed.
            NavigationBar.LeftButtonTapped += NavigationBar_LeftButtonTapped;

            Content = InitializeContentLayout();
            LayoutLabels();
            SwitchCategoryDetail(false);
            // From here on mDetailBackground is null, so code running after construction cannot
            // reach the background images through it.
            mDetailBackground = null;
        }


        /// <summary>
        /// Stacks three children: a full-size background, the tab bar at the top with a fixed
        /// height, and a scroll view below it that takes the rest of the content area. With a
        /// content area 600 high and a bar 80 high, the scroll view sits at y 80 and is 520 high.
        /// </summary>
        AbsoluteLayout InitializeContentLayout()
        {
            double vContentAreaHeight = App.Model.Navigation.ContentsArea.Height;
            double vCategoryBarHeight = CategoryBarHeight();

            View vBackGround = AppModel.CreateBackgroundView();
            AbsoluteLayout.SetLayoutFlags(vBackGround, AbsoluteLayoutFlags.SizeProportional);
            AbsoluteLayout.SetLayoutBounds(vBackGround, new Rectangle(0, 0, 1, 1));

            AbsoluteLayout vCategoryBar = CategoryBarLayout();
            AbsoluteLayout.SetLayoutFlags(vCategoryBar, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(vCategoryBar, new Rectangle(0, 0, 1, vCategoryBarHeight));

            double vDetailHeight = DetailViewHeight();
            AbsoluteLayout vContent = new AbsoluteLayout() { HorizontalOptions = LayoutOptions.FillAndExpand };

            // Added first so the detail layouts, which are added later, draw over the watch view.
            if (mWatchView != null)
            {
                vContent.Children.Add(mWatchView);
            }
            foreach (CateId vCateId in Categories())
            {
                // Every detail layout sits at the same spot with full width and DetailViewHeight,
                // so they overlap and visibility alone decides which one is seen.
                AbsoluteLayout vDetailLayout = new AbsoluteLayout() { IsVisible = false };
                mDetailLayouts.Add(vCateId, vDetailLayout);

                // GetValueOrDefault gives null for a category with no entry, and the property
                // reads below depend on the entry, so every category needs content.
                var vGuideContent = mGuideContent.GetValueOrDefault(vCateId);

                //背景画像
                DordarioImage vImage = new DordarioImage
                {
                    Source = vGuideContent.ImageSourceName,
                    IsVisible = false,
                };
                // The content's flags decide whether the image position and size are read as
                // proportions of the detail layout or as device units.
                AbsoluteLayout.SetLayoutFlags(vImage, vGuideContent.LayoutFlags);
                AbsoluteLayout.SetLayoutBounds(vImage, new Rectangle(vGuideContent.ImagePosX, vGuideContent.ImagePosY, vGuideContent.ImageWidth, vGuideContent.ImageHeight));
                vDetailLayout.Children.Add(vImage);
                mDetailBackground.Add(vCateId, vImage);

                AbsoluteLayout.SetLayoutFlags(vDetailLayout, AbsoluteLayoutFlags.WidthProportional);
                AbsoluteLayout.SetLayoutBounds(vDetailLayout, new Rectangle(0, 0, 1, vDetailHeight));
                vContent.Children.Add(vDetailLayout);
            }
            // Runs after every detail layout is in mDetailLayouts, so SetLabels can place labels
            // into them.
            SetLabels();

            ScrollView vDetailContainner = new ScrollView()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Content = vContent,
            };

            AbsoluteLayout.SetLayoutFlags(vDetailContainner, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(vDetailContainner, new Rectangle(0, vCategoryBarHeight, 1, vContentAreaHeight - vCategoryBarHeight));

            AbsoluteLayout vLayout = new AbsoluteLayout() { HorizontalOptions = LayoutOptions.FillAndExpand , VerticalOptions = LayoutOptions.FillAndExpand };
            vLayout.Children.Add(vBackGround);
            vLayout.Children.Add(vCategoryBar);
            vLayout.Children.Add(vDetailContainner);

            return vLayout;
        }

        /// <summary>
        /// Builds the tab grid. Each tab is a radio-mode checkbox container around a centered
        /// label, with this page as its radio group so that taps reach OnChangeButtonState.
        /// </summary>
        protected virtual AbsoluteLayout CategoryBarLayout()
        {
            double vCategoryBarHeight = CategoryBarHeight();
            int vColumn = CategoryBarColumn();
            int vRow = CategoryBarRow();

            // With proportional flags, a width of 1 divided by the column count makes each tab one
            // column wide, and likewise for height and rows.
            int vCateMax = vColumn * vRow;
            double vCategoryItemWidth = 1 / (double)vColumn;
            double vCategoryItemHeight = 1 / (double)vRow;
            double vCateFontSize = CategoryFontSize();

            AbsoluteLayout vCategoryBar = new AbsoluteLayout()
            {
                HeightRequest = vCategoryBarHeight,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };

            int vIndex = 0;
            foreach (CateId vCateId in Categories())
            {
                DordarioLabel vCategoryLabel = new DordarioLabel
                {
                    AutomationId = "ATLabel_Cate" + ((int)vCateId).ToString( ) ,
                    Text = mGuideContent[vCateId].CategoryName,
                    NonJapaneseFontFamily = mGuideContent[vCateId].NonJapaneseFontFamilyForCategory,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = vCateFontSize,
                };
                AbsoluteLayout.SetLayoutFlags(vCategoryLabel, AbsoluteLayoutFlags.SizeProportional);
                AbsoluteLayout.SetLayoutBounds(vCategoryLabel, new Rectangle(0, 0, 1, 1));
                mCategoryLabels.Add(vCateId, vCategoryLabel);

                DordarioCheckboxContainer vDordarioCheckboxContainer = new DordarioCheckboxContainer
                {
                    AutomationId = "ATCheckbox_Cate" + ((int)vCateId).ToString( ) ,
                    StateMode = CheckBoxMode.RadioButton,
                    RadioGroup = this,
                };
                vDordarioCheckboxContainer.Children.Add(vCategoryLabel);
                double vPosX = 0;
                double vPosY = 0;
                // With proportional X and Y, a child is placed at its position times (parent size
                // minus child size), so dividing by the count minus one maps the first column or
                // row to 0 and the last to 1. For 3 columns and 2 rows, index 4 gives X (4 % 3) /
                // 2 = 0.5 and Y (4 / 3) / 1 = 1, which is the middle tab of the bottom row.
                if (vIndex < vCateMax)
                {
                    // A single column or row keeps position 0, which also avoids dividing by zero.
                    if (vColumn > 1)
                    {
                        vPosX = (vIndex % vColumn) / (double)(vColumn - 1);
                    }
                    if (vRow > 1)
                    {
                        vPosY = (vIndex / vColumn) / (double)(vRow - 1);
                    }
                }
                else
                {
                    // Tabs beyond the grid stay in the dictionaries but are hidden at the origin.
                    vDordarioCheckboxContainer.IsVisible = false;
                }
                AbsoluteLayout.SetLayoutFlags(vDordarioCheckboxContainer, AbsoluteLayoutFlags.All);
                AbsoluteLayout.SetLayoutBounds(vDordarioCheckboxContainer, new Rectangle(vPosX, vPosY, vCategoryItemWidth, vCategoryItemHeight));
                mCategoryItems.Add(vCateId, vDordarioCheckboxContainer);
                vCategoryBar.Children.Add(vDordarioCheckboxContainer);
                vIndex++;
            }

            // Adds one vertical line between each pair of columns; X is proportional and the width
            // is a fixed 0.5 units.
            for (vIndex = 1; vIndex < vColumn; vIndex++)
            {
                DordarioSeparator vVerticalSeparaor = new DordarioSeparator();
                double vPosX = vIndex / (double)vColumn;
                AbsoluteLayout.SetLayoutFlags(vVerticalSeparaor, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.HeightProportional);
                AbsoluteLayout.SetLayoutBounds(vVerticalSeparaor, new Rectangle(vPosX, 0.0, 0.5, 1.0));
                vCategoryBar.Children.Add(vVerticalSeparaor);
            }

            // The loop runs up to and including the row count, so besides the lines between rows
            // there is one more line on the bottom edge at Y 1.
            for (vIndex = 1; vIndex <= vRow; vIndex++)
            {
                DordarioSeparator vHorizontalSeparaor = new DordarioSeparator();
                double vPosY = vIndex / (double)vRow;
                AbsoluteLayout.SetLayoutFlags(vHorizontalSeparaor, AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
                AbsoluteLayout.SetLayoutBounds(vHorizontalSeparaor, new Rectangle(0.0, vPosY, 1.0, 0.5));
                vCategoryBar.Children.Add(vHorizontalSeparaor);
            }
            return vCategoryBar;
        }

        /// <summary>
        /// The ToScreenPositon helpers measure X from the horizontal center of the content area and
        /// Y from aYOffset. Here X is the center plus aX minus the item width, so aX locates the
        /// right edge, and Y is aYOffset minus aY. With a content width of 400, aX 50, item width
        /// 30, aYOffset 200 and aY 20, the result is (220, 180).
        /// </summary>
        internal static Point ToScreenPositonTopRight(double aYOffset, double aX, double aY, double aSizeWidth, double aSizeHeight)
        {
            double vScreenWidth = App.Model.Navigation.ContentsArea.Width / 2;
            double vScreenHeight = aYOffset;

            double vX = vScreenWidth + aX - aSizeWidth;
            double vY = vScreenHeight - aY;

            return new Point(vX, vY);
        }

        /// <summary>
        /// X is the center minus aX, so aX moves the point left of center: a content width of 400
        /// and aX 50 give X 150. Y is aYOffset minus aY, as in the top-right variant.
        /// </summary>
        internal static Point ToScreenPositonTopLeft(double aYOffset, double aX, double aY, double aSizeWidth, double aSizeHeight)
        {
            double vScreenWidth = App.Model.Navigation.ContentsArea.Width / 2;
            double vScreenHeight = aYOffset;
            double vX = vScreenWidth - aX;
            double vY = vScreenHeight - aY;

            return new Point(vX, vY);
        }

        /// <summary>
        /// Y is aYOffset plus aY minus the item height, so aY locates the bottom edge below
        /// aYOffset: aYOffset 200, aY 40 and height 30 give Y 210.
        /// </summary>
        internal static Point ToScreenPositonBottomRight(double aYOffset, double aX, double aY, double aSizeWidth, double aSizeHeight)
        {
            double vScreenWidth = App.Model.Navigation.ContentsArea.Width / 2;
            double vScreenHeight = aYOffset;
            double vX = vScreenWidth + aX - aSizeWidth;
            double vY = vScreenHeight + aY - aSizeHeight;

            return new Point(vX, vY);
        }

        /// <summary>
        /// Combines the left-side X rule with the bottom-edge Y rule.
        /// </summary>
        internal static Point ToScreenPositonBottomLeft(double aYOffset, double aX, double aY, double aSizeWidth, double aSizeHeight)
        {
            double vScreenWidth = App.Model.Navigation.ContentsArea.Width / 2;
            double vScreenHeight = aYOffset;
            double vX = vScreenWidth - aX;
            double vY = vScreenHeight + aY - aSizeHeight;

            return new Point(vX, vY);
        }
        /// <summary>
        /// Centers the item horizontally by subtracting half its width; Y is aYOffset plus aY, so
        /// aY locates the top edge.
        /// </summary>
        public static Point ToScreenPositonBottomCenter(double aYOffset, double aY, double aSizeWidth)
        {
            double vScreenWidth = App.Model.Navigation.ContentsArea.Width / 2;
            double vScreenHeight = aYOffset;
            double vX = vScreenWidth - aSizeWidth / 2;
            double vY = vScreenHeight + aY;

            return new Point(vX, vY);
        }

        /// <summary>
        /// Uses the same horizontal centering but subtracts the height, so aY locates the bottom
        /// edge.
        /// </summary>
        public static Point ToScreenPositonBottomCenter(double aYOffset, double aY, double aSizeWidth, double aSizeHeight)
        {
            double vScreenWidth = App.Model.Navigation.ContentsArea.Width / 2;
            double vScreenHeight = aYOffset;
            double vX = vScreenWidth - aSizeWidth / 2;
            double vY = vScreenHeight + aY - aSizeHeight;

            return new Point(vX, vY);
        }

        /// <summary>
        /// A null next page pops this page; otherwise the given page is pushed with animation.
        /// </summary>
        protected void OnTapAction(DordarioCompoundControl tapped_control, GarrezoAppPage next_page)
        {
            if (next_page == null)
            {
                Navigation.Pop(true, null, null);
                return;
            }
            Navigation.Push(next_page, true, null, null, false);
        }

        /// <summary>
        /// Does nothing when the index is already selected; otherwise it recolors the tabs, swaps
        /// the detail layouts and calls KeepConnection.
        /// </summary>
        protected void SwitchCategory(int aSelectIndex, bool aAnimate = false)
        {
            if (aSelectIndex != mCateSelectIndex)
            {
                SwitchCategorySelector(aSelectIndex);
                SwitchCategoryDetail(aAnimate);
                KeepConnection();
            }
        }

        /// <summary>
        /// Hides the tab of the currently selected category.
        /// </summary>
        protected void HideCategorySelector()
        {
            CateId vCateId = Categories()[mCateSelectIndex];
            mCategoryItems[vCateId].IsVisible = false;
        }

        /// <summary>
        /// Stores the new index first, then gives every tab its on or off colors from the theme. It
        /// makes the selected tab visible, even one hidden as outside the grid, and switches the
        /// watch view to the mode at the same index of WatchModes().
        /// </summary>
        protected void SwitchCategorySelector(int aCateSelectIndex)
        {
            DordarioTheme vTheme = App.Model.AppTheme();
            Color vOnTextColor = vTheme.GetTextColor(AppTheme.COLOR_GUIDE_CATE_ON);
            Color vOffTextColor = vTheme.GetTextColor(AppTheme.COLOR_GUIDE_CATE_OFF);
            Color vOnBackColor = vTheme.GetBackgroundColor(AppTheme.COLOR_GUIDE_CATE_ON);
            Color vOffBackColor = vTheme.GetBackgroundColor(AppTheme.COLOR_GUIDE_CATE_OFF);

            mCateSelectIndex = aCateSelectIndex;
            CateId vSelectCateId = Categories()[mCateSelectIndex];
            foreach (CateId vCateId in Categories())
            {
                mCategoryLabels[vCateId].TextColor = (vCateId == vSelectCateId) ? vOnTextColor : vOffTextColor;
                mCategoryItems[vCateId].BackgroundColor = (vCateId == vSelectCateId) ? vOnBackColor : vOffBackColor;

                if (vCateId == vSelectCateId)
                {
                    mCategoryItems[vCateId].IsVisible = true;
                    if (mWatchView != null)
                    {
                        mWatchView.ChangeGuideCategory(WatchModes()[mCateSelectIndex]);
                    }
                }
            }
        }

        /// <summary>
        /// Without a fade, the selected layout is shown at full opacity and all others are hidden.
        /// With a fade, the target is made visible, and across the animation it takes the value v
        /// while the other layouts take 1 minus v. When the animation ends, only the target stays
        /// visible.
        /// </summary>
        void SwitchCategoryDetail(bool isFadeAnimation)
        {
            // Stops a fade still running from an earlier switch before the opacities are reset.
            AbortAnimation(ANIMATION_HANDLE);

            if (isFadeAnimation)
            {
                uint vFadeTime = 100;
                var vShowCateId = Categories()[mCateSelectIndex];

                foreach (CateId vCateId in Categories())
                {
                    // A layout that was showing starts at opacity 1, so it fades out instead of
                    // jumping, and a hidden one starts at 0.
                    mDetailLayouts[vCateId].Opacity = mDetailLayouts[vCateId].IsVisible ? 1 : 0;
                    if (vShowCateId == vCateId)
                    {
                        mDetailLayouts[vCateId].IsVisible = true;
                    }
                }
                Animation vAnime = new Animation();
                Action<double> vAction_Fade = delegate (double v)
                {
                    foreach (CateId vCateId in Categories())
                    {
                        mDetailLayouts[vCateId].Opacity = (vShowCateId == vCateId) ? v : 1 - v;
                    }
                };
                AnimUtils.AddAnimation(vAnime, vAction_Fade, vFadeTime, 0, 1000, 0, 1, Easing.Linear);


                // Ticks every 20 ms over the 100 ms length; the finished callback also sets the
                // faded-out layouts, now at opacity 0, to invisible.
                vAnime.Commit(this, ANIMATION_HANDLE, 20, vFadeTime, null, (d, b) =>
                {
                    foreach (CateId vCateId in Categories())
                    {
                        mDetailLayouts[vCateId].IsVisible = (vShowCateId == vCateId);
                    }
                });
            }
            else
            {
                CateId vSelectCateId = Categories()[mCateSelectIndex];

                foreach (CateId vCateId in Categories())
                {
                    if (vSelectCateId == vCateId)
                    {
                        mDetailLayouts[vCateId].IsVisible = true;
                        mDetailLayouts[vCateId].Opacity = 1;
                    }
                    else
                    {
                        mDetailLayouts[vCateId].IsVisible = false;
                    }
                }
            }
        }


        private void NavigationBar_LeftButtonTapped(object sender, EventArgs e)
        {
            OnBackButtonPressed();
        }

        /// <summary>
        /// Unsubscribes the left button so later taps no longer reach this method, and marks the
        /// page as leaving. It then pops with a slide-down for a modal or with the default
        /// animation for a push. Returning true reports the back press as handled.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            NavigationBar.LeftButtonTapped -= NavigationBar_LeftButtonTapped;
            mIsBackToPrevPage = true;
            if (mShowType == ShowType.ModalSlideUp)
            {
                Navigation.Pop(true, PageSlideDownAnimation, null);
            }
            else
            {
                Navigation.Pop(true, null, null);
            }
            return true;
        }

        /// <summary>
        /// Once the page has fully appeared, puts the app model into watch setting mode.
        /// </summary>
        protected override void OnAppearingFinished()
        {
            base.OnAppearingFinished();
            App.Model.SetWatchSettingMode();
        }

        /// <summary>
        /// Frees the watch view and content only when leaving by back; a page covered by a push
        /// keeps its layout for when it returns.
        /// </summary>
        protected override void OnDisappearingFinished()
        {
            if ( mIsBackToPrevPage )
            {
                mWatchView = null;
                Content = null;
            }
            base.OnDisappearingFinished();
        }


        /// <summary>
        /// Returns the width of the widest line in a label's text. It splits the text at each
        /// newline, sets each piece as the label's text in turn to measure it through the platform
        /// service, keeps the maximum and then restores the original text. For "AB\nCDEF" it
        /// measures "AB" and then "CDEF". An explicit WidthRequest, anything above the default of
        /// -1, replaces the measured width.
        /// </summary>
        internal static double GetWidth(DordarioLabel aLabel)
        {
            String vText = aLabel.Text;
            String vSepalatedString = "\n";
            int vSepalatedPos = 0;
            String vJudgeString = vText;
            double vMaxWidth = 0;
            double vWidth = 0;
            while ((vSepalatedPos = vJudgeString.IndexOf(vSepalatedString)) >= 0)
            {
                 String vCurJudgeText = vJudgeString.Substring(0, vSepalatedPos);

                // 次に処理する残りの文字をセットしておく
                vJudgeString = vJudgeString.Substring(vSepalatedPos + vSepalatedString.Length);

                aLabel.Text = vCurJudgeText;
                vWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(aLabel);

                vMaxWidth = Math.Max(vWidth, vMaxWidth);


            }
            // Measures the text after the last newline, or the whole text when there is no
            // newline.
            aLabel.Text = vJudgeString;
            vWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(aLabel);
            vMaxWidth = Math.Max(vWidth, vMaxWidth);


            aLabel.Text = vText;

            if (aLabel.WidthRequest > -1)
            {
                vMaxWidth = aLabel.WidthRequest;
            }

            return vMaxWidth;
        }

        /// <summary>
        /// Per-category data: the tab caption and its font family, plus the background image source
        /// and its bounds within the detail layout.
        /// </summary>
        internal class GuideContent
        {
            internal String CategoryName {get; set;}

            internal DordarioLabel.DordarioLabelFontFamily NonJapaneseFontFamilyForCategory { get; set; }

            internal String ImageSourceName {get; set;}
            internal double ImagePosX{get; set;}
            internal double ImagePosY{get; set;}
            internal double ImageWidth{get; set;}
            internal double ImageHeight{get; set;}
            internal AbsoluteLayoutFlags LayoutFlags { get; set; }
        }

        #endregion
    }
}
