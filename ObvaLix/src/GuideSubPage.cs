/*
 * Builds the scrollable lower-level guide pages. The base constructor runs a fixed sequence: the
 * subclass first supplies its content through InitializeView, then one full-width overlay layout
 * is made per category and stacked over an optional watch view inside a ScrollView, and finally
 * the subclass fills and positions its labels. Protected helpers build reusable rows: dark title
 * bars with an optional caption, text blocks whose height comes from a platform dependency
 * service, and image-plus-text rows with optional separators. GuideButton is a nested compound
 * control that shows an image and a label over a rounded background and dims itself while pressed
 * or disabled.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using BraroVex;
using System.Linq;
using System.Runtime.ExceptionServices;

namespace ObvaLix
{
    /// <summary>
    /// ガイドの下層ページ
    /// </summary>
    abstract class GuideSubPage : GarrezoAppPage
    {
        /// <summary>
        /// ガイドコンテンツ格納用辞書
        /// </summary>
        protected Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent> mGuideContent;
        /// <summary>
        /// 時計ビュー
        /// </summary>
        protected WatchView mWatchView;
        /// <summary>
        /// 全体レイアウト
        /// </summary>
        Layout mBaseLayout;
        /// <summary>
        /// ポップアップレイアウト
        /// </summary>
        protected Dictionary<GuideCategoryPage.CateId, AbsoluteLayout> mDetailLayouts;
        /// <summary>
        /// 詳細エリア背景View
        /// </summary>
        Dictionary<GuideCategoryPage.CateId, View> mDetailBackground;
        /// <summary>
        /// 背景画像
        /// </summary>
        DordarioImage mBackgroundImage;

        /// <summary>
        /// Subclasses that do not override this report an empty screen name.
        /// </summary>
        protected override string ScreenNameForAnalytics
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GuideSubPage()
        {
            // The page is built from the base constructor, so the abstract methods it reaches run
            // before any subclass constructor body. Any subclass state they need must come from
            // field initializers or be set inside InitializeView itself.
            InitializePage();
        }

        /// <summary>
        /// ページ初期化
        /// </summary>
        void InitializePage()
        {
            // オブジェクトを生成
            mDetailLayouts = new Dictionary<GuideCategoryPage.CateId, AbsoluteLayout>();
            // Both dictionaries must exist before InitializeView, because the category loop adds
            // to them; mDetailBackground is kept only for the duration of this method and is set
            // to null at its end.
            mDetailBackground = new Dictionary<GuideCategoryPage.CateId, View>();

            // ビュー初期化(サブクラス実装)
            InitializeView();

            // 各子Viewの初期化
            mBaseLayout = InitializeContentLayout();
            // Content is assigned before LayoutLabels, so the subclass positions its labels with
            // the view tree already attached to the page; SetLabels, by contrast, has already run
            // inside InitializeContentLayout.
            Content = mBaseLayout;

            // 各子Viewのレイアウトアサイン
            LayoutLabels();

            // インスタンス開放
            mDetailBackground = null;
        }

        /// <summary>
        /// メインレイアウト初期化
        /// </summary>
        /// <returns>メインレイアウト</returns>
        Layout InitializeContentLayout()
        {
            // Every child of this layout is placed at the top-left, so the watch view, added
            // first, lies underneath the per-category layouts added after it.
            AbsoluteLayout mainLayout = new AbsoluteLayout();

            // 画像
            if (mWatchView != null)
                mainLayout.Children.Add(mWatchView);

            // Categories() fixes both the number of overlay layouts and their drawing order; a
            // category listed twice makes Dictionary.Add throw an ArgumentException.
            foreach (var category in Categories())
            {
                AbsoluteLayout layout = new AbsoluteLayout();

                // Registered before SetLabels runs, so the subclass can look up each category's
                // layout through mDetailLayouts or DetailLayouts() and add its labels to it.
                mDetailLayouts.Add(category, layout);

                // mGuideContent must already be set at this point, normally by a call to
                // SetGuideContent from InitializeView.
                GuideCategoryPage.GuideContent guideContent = mGuideContent.GetValueOrDefault(category);

                // A category without an image name gets an empty overlay and no background entry.
                if (guideContent.ImageSourceName != null)
                {
                    // mBackgroundImage is overwritten on each pass, so after the loop it holds the
                    // image of the last category that had one, and that is what GuideImage
                    // returns.
                    mBackgroundImage = new DordarioImage { Source = guideContent.ImageSourceName };
                    // Position and size come from the content record and are interpreted according
                    // to its LayoutFlags, so the same numbers can mean points or fractions of the
                    // overlay.
                    AbsoluteLayout.SetLayoutBounds(mBackgroundImage, new Rectangle(guideContent.ImagePosX, guideContent.ImagePosY, guideContent.ImageWidth, guideContent.ImageHeight));
                    AbsoluteLayout.SetLayoutFlags(mBackgroundImage, guideContent.LayoutFlags);
                    layout.Children.Add(mBackgroundImage);

                    mDetailBackground.Add(category, mBackgroundImage);
                }

                // With x, y and width proportional and height absolute, each overlay spans the
                // full width from the top edge and is DetailViewHeight() points tall; a value of
                // 600, for example, gives a 600-point band whatever the screen width.
                AbsoluteLayout.SetLayoutBounds(layout, new Rectangle(0, 0, 1, DetailViewHeight()));
                AbsoluteLayout.SetLayoutFlags(layout, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);

                mainLayout.Children.Add(layout);
            }

            // ラベル設定
            SetLabels();

            // The ScrollView lets content taller than the screen scroll, and it is this wrapper
            // that becomes the page Content.
            return new ScrollView()
            {
                Content = mainLayout
            };
        }

        /// <summary>
        /// 時計設定
        /// </summary>
        /// <param name="aWatchView">Watch view.</param>
        protected void SetWatchView(WatchView aWatchView)
        {
            // Takes effect only if called before InitializeContentLayout, that is from
            // InitializeView; a later call stores the view but never adds it to the page.
            mWatchView = aWatchView;
        }

        /// <summary>
        /// Set guide content.
        /// </summary>
        /// <param name="aGuideContent">Guide content.</param>
        protected void SetGuideContent(Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent> aGuideContent)
        {
            // Stores the caller's dictionary reference; it is read once per category during page
            // construction.
            mGuideContent = aGuideContent;
        }

        protected Dictionary<GuideCategoryPage.CateId, AbsoluteLayout> DetailLayouts()
        {
            // Returns the live dictionary filled during construction, keyed by category; it stays
            // empty until the category loop runs.
            return mDetailLayouts;
        }

        /// <summary>
        /// ガイド画像
        /// </summary>
        /// <returns>CasioImage.</returns>
        protected DordarioImage GuideImage()
        {
            // With several image categories this is only the last one created, and it is null if
            // no category had an image name.
            return mBackgroundImage;
        }

        /// <summary>
        /// 型紙ボタンタップアクション 
        /// </summary>
        /// <param name="tapped_control">tapped control.</param>
        /// <param name="next_page">Next page.</param>
        protected void OnTapAction(DordarioCompoundControl tapped_control, DordarioContentPage next_page = null)
        {
            // A null target pops the current page with animation; otherwise next_page is pushed
            // with animation.
            if (next_page == null)
            {
                Navigation.Pop(true, null, null);
            }
            else
            {
                Navigation.Push(next_page, true, null, null, false);
            }
        }

        #region ラベル作成

        /// <summary>
        /// Builds a dark row of fixed height: 42 points with the title centred vertically, or 60
        /// points when a description is given, with the title pinned to the top and the description
        /// to the bottom. aWidth is an absolute width in points, used both for font fitting and as
        /// each label's width.
        /// </summary>
        protected Layout CreateLineGroup(double aWidth, string aTitle, string aTitleAutomationId, string aDescription = null, string aDescriptionAutomationId = null)
        {
            DordarioLabel titleLabel = new DordarioLabel()
            {
                AutomationId = aTitleAutomationId,
                Text = aTitle,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(15, 0, 15, 0),
                FontSize = 15
            };

            // Font fitting runs against aWidth before the label's bounds are set, using the same
            // width the bounds will later give it.
            GuideFitFontSize(titleLabel, aWidth, 1, 3, false);

            // Only null counts as absent; any other description string selects the two-line
            // layout.
            bool disclosed = aDescription != null;

            AbsoluteLayout mainLayout = new AbsoluteLayout()
            {
                BackgroundColor = Color.FromRgb(32, 32, 32),
                HeightRequest = disclosed ? 60 : 42
            };
            mainLayout.Children.Add(titleLabel);

            if (disclosed)
            {
                DordarioLabel descriptionLabel = new DordarioLabel
                {
                    Text = aDescription,
                    AutomationId = aDescriptionAutomationId,
                    Margin = new Thickness(15, 0, 0, 15),
                    FontSize = 10
                };
                GuideFitFontSize(descriptionLabel, aWidth, 1, 3, false);

                // The 15-point top margin replaces the zero margin set above so the title clears
                // the top edge, matching the description's 15-point bottom margin.
                titleLabel.Margin = new Thickness(15, 15, 15, 0);
                mainLayout.Children.Add(descriptionLabel);

                // Flags None with y = 0 pins the title to the top; the description's proportional
                // y = 1 places its bottom edge on the row's bottom edge.
                AbsoluteLayout.SetLayoutFlags(titleLabel, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(titleLabel, new Rectangle(0, 0, aWidth, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutFlags(descriptionLabel, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(descriptionLabel, new Rectangle(0, 1, aWidth, AbsoluteLayout.AutoSize));
            }
            else
            {
                // Proportional y = 0.5 centres the single title vertically in the 42-point row.
                AbsoluteLayout.SetLayoutFlags(titleLabel, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(titleLabel, new Rectangle(0, .5, aWidth, AbsoluteLayout.AutoSize));
            }

            return mainLayout;
        }

        /// <summary>
        /// 折りたたみ可能なラベル作成MZ1用
        /// </summary>
        /// <returns>Layout.</returns>
        protected Layout CreateLineGroupForMZ1(double aWidth, string aTitle, string groupNo, string aDescription = null, string aDescriptionAutomationId = null)
        {
            // Same structure and sizes as CreateLineGroup; the difference is that groupNo becomes
            // the title's AutomationId.
            DordarioLabel titleLabel = new DordarioLabel()
            {
                AutomationId = groupNo,
                Text = aTitle,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(15, 0, 15, 0),
                FontSize = 15
            };

            GuideFitFontSize(titleLabel, aWidth, 1, 3, false);

            bool disclosed = aDescription != null;

            AbsoluteLayout mainLayout = new AbsoluteLayout()
            {
                BackgroundColor = Color.FromRgb(32, 32, 32),
                HeightRequest = disclosed ? 60 : 42
            };
            mainLayout.Children.Add(titleLabel);

            if (disclosed)
            {
                DordarioLabel descriptionLabel = new DordarioLabel
                {
                    Text = aDescription,
                    AutomationId = aDescriptionAutomationId,
                    Margin = new Thickness(15, 0, 0, 15),
                    FontSize = 10
                };
                GuideFitFontSize(descriptionLabel, aWidth, 1, 3, false);

                titleLabel.Margin = new Thickness(15, 15, 15, 0);
                mainLayout.Children.Add(descriptionLabel);

                AbsoluteLayout.SetLayoutFlags(titleLabel, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(titleLabel, new Rectangle(0, 0, aWidth, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutFlags(descriptionLabel, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(descriptionLabel, new Rectangle(0, 1, aWidth, AbsoluteLayout.AutoSize));
            }
            else
            {
                AbsoluteLayout.SetLayoutFlags(titleLabel, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(titleLabel, new Rectangle(0, .5, aWidth, AbsoluteLayout.AutoSize));
            }

            return mainLayout;
        }

        /// <summary>
        /// 折りたたみ可能なラベル作成SD9用
        /// </summary>
        /// <returns>Layout.</returns>
        protected Layout CreateLineGroupSD9(double aWidth, string aTitle, string aTitleAutomationId, string aDescription = null, string aDescriptionAutomationId = null)
        {
            // Resolves the platform service whose GetHeight2 returns a height for a label at a
            // given width; that value drives the row height below.
            IDependencyUtils mDependencyUtils = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

            DordarioLabel titleLabel = new DordarioLabel()
            {
                AutomationId = aTitleAutomationId,
                Text = aTitle,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(15, 0, 15, 0),
                FontSize = 15
            };

            GuideFitFontSize(titleLabel, aWidth, 1, 3, false);
            // Measured after font fitting, so the height reflects the final font size at aWidth.
            double titleLabelHeight = mDependencyUtils.GetHeight2(titleLabel, aWidth);
            bool disclosed = aDescription != null;

            // Without a description the row grows with the title: a measured title height of 36
            // gives 66 points. With a description it stays at 60 whatever the title length.
            AbsoluteLayout mainLayout = new AbsoluteLayout()
            {
                BackgroundColor = Color.FromRgb(32, 32, 32),
                HeightRequest = disclosed ? 60 : titleLabelHeight + 30
            };
            mainLayout.Children.Add(titleLabel);

            if (disclosed)
            {
                DordarioLabel descriptionLabel = new DordarioLabel
                {
                    Text = aDescription,
                    AutomationId = aDescriptionAutomationId,
                    Margin = new Thickness(15, 0, 0, 15),
                    FontSize = 10
                };
                GuideFitFontSize(descriptionLabel, aWidth, 1, 3, false);

                titleLabel.Margin = new Thickness(15, 15, 15, 0);
                mainLayout.Children.Add(descriptionLabel);

                AbsoluteLayout.SetLayoutFlags(titleLabel, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(titleLabel, new Rectangle(0, 0, aWidth, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutFlags(descriptionLabel, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(descriptionLabel, new Rectangle(0, 1, aWidth, AbsoluteLayout.AutoSize));
            }
            else
            {
                //折りたたみ不可の場合は、プラス１行の２行がちょうどおさまるコードになっている
                AbsoluteLayout.SetLayoutFlags(titleLabel, AbsoluteLayoutFlags.PositionProportional);
                // Centred vertically, so the 30 extra points are split evenly above and below the
                // title.
                AbsoluteLayout.SetLayoutBounds(titleLabel, new Rectangle(0, .5, aWidth, AbsoluteLayout.AutoSize));
            }

            return mainLayout;
        }

        /// <summary>
        /// 折りたたみ可能なラベル作成UN5用
        /// </summary>
        protected Layout CreateLineGroupUN5(double aWidth, string aTitle, string aTitleAutomationId, string aDescription = null, string aDescriptionAutomationId = null)
        {
            // Every value here matches CreateLineGroupSD9; only the method name differs.
            IDependencyUtils mDependencyUtils = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

            DordarioLabel titleLabel = new DordarioLabel()
            {
                AutomationId = aTitleAutomationId,
                Text = aTitle,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(15, 0, 15, 0),
                FontSize = 15
            };

            GuideFitFontSize(titleLabel, aWidth, 1, 3, false);
            double titleLabelHeight = mDependencyUtils.GetHeight2(titleLabel, aWidth);
            bool disclosed = aDescription != null;

            AbsoluteLayout mainLayout = new AbsoluteLayout()
            {
                BackgroundColor = Color.FromRgb(32, 32, 32),
                HeightRequest = disclosed ? 60 : titleLabelHeight + 30
            };
            mainLayout.Children.Add(titleLabel);

            if (disclosed)
            {
                DordarioLabel descriptionLabel = new DordarioLabel
                {
                    Text = aDescription,
                    AutomationId = aDescriptionAutomationId,
                    Margin = new Thickness(15, 0, 0, 15),
                    FontSize = 10
                };
                GuideFitFontSize(descriptionLabel, aWidth, 1, 3, false);

                titleLabel.Margin = new Thickness(15, 15, 15, 0);
                mainLayout.Children.Add(descriptionLabel);

                AbsoluteLayout.SetLayoutFlags(titleLabel, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(titleLabel, new Rectangle(0, 0, aWidth, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutFlags(descriptionLabel, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(descriptionLabel, new Rectangle(0, 1, aWidth, AbsoluteLayout.AutoSize));
            }
            else
            {
                //折りたたみ不可の場合は、プラス１行の２行がちょうどおさまるコードになっている
                AbsoluteLayout.SetLayoutFlags(titleLabel, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(titleLabel, new Rectangle(0, .5, aWidth, AbsoluteLayout.AutoSize));
            }

            return mainLayout;
        }

        /// <summary>
        /// 折りたたんだ時に表示される概要を作成
        /// </summary>
        protected Layout CreateLineDescription(double aLineWidth, string aDescription, string noteNo)
        {
            // Builds a plain text block with no image or background, sized in height by the
            // measurement below.
            IDependencyUtils mDependencyUtils = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

            var descriptionLabel = new DordarioLabel
            {
                AutomationId = noteNo,
                Text = aDescription,
                Margin = new Thickness(15, 0),
                FontSize = 12,
                LineSpacingExtra = 3
            };
            AbsoluteLayout.SetLayoutFlags(
                descriptionLabel,
                AbsoluteLayoutFlags.None);
            // Flags None with AutoSize lets the label size itself at the top-left, offset only by
            // its 15-point side margins.
            AbsoluteLayout.SetLayoutBounds(
                descriptionLabel,
                new Rectangle(
                    0.0d,
                    0.0d,
                    AbsoluteLayout.AutoSize,
                    AbsoluteLayout.AutoSize));

            // The container's height comes solely from this measurement at aLineWidth, with no
            // extra padding added.
            double actualHeight = mDependencyUtils.GetHeight2(descriptionLabel, aLineWidth);
            var mainLayout = new AbsoluteLayout
            {
                //describeの高さ
                HeightRequest = actualHeight
            };

            mainLayout.Children.Add(descriptionLabel);

            return mainLayout;
        }

        /// <summary>
        /// 折りたたんだ時に表示される概要を作成
        /// </summary>
        protected Layout CreateLineDescription(string aImage, double aLineWidth, string aDescription, string detailNo)
        {
            // Lays out a 120 by 87 image on the left and text starting 130 points from the left
            // edge, leaving a 10-point gap after the image.
            IDependencyUtils mDependencyUtils = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

            var descriptionLabel = new DordarioLabel
            {
                AutomationId = detailNo,
                Text = aDescription,
                Margin = new Thickness(130, 0, 15, 0),
                FontSize = 12,
                LineSpacingExtra = 3
            };
            // WidthProportional with width 1.0 makes the label span the row; its 130-point left
            // margin keeps the text clear of the image.
            AbsoluteLayout.SetLayoutFlags(
                descriptionLabel,
                AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(
                descriptionLabel,
                new Rectangle(
                    0.0d,
                    15.0d,
                    1.0,
                    AbsoluteLayout.AutoSize));

            // Adds 30 points to the measured text height; the label itself starts 15 points down.
            double actualHeight = mDependencyUtils.GetHeight2(descriptionLabel, aLineWidth) + 30;
            var pic = new DordarioImage
            {
                WidthRequest = 120,
                HeightRequest = 87,
                Source = aImage
            };
            AbsoluteLayout.SetLayoutFlags(
                pic,
                AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(
                pic,
                new Rectangle(
                    0,
                    10.0d,
                    120, 87));
            // The image runs from 10 to 97 points, and 20 points are added to its 87-point height
            // for the row.
            double picHeight = 87 + 20;

            // The taller of image and text wins: a measured text height of 50 gives 80, so the row
            // stays at 107; a measured height of 100 gives 130.
            var mainLayout = new AbsoluteLayout
            {
                //descriptionの高さ
                HeightRequest = Math.Max(picHeight, actualHeight)
            };

            mainLayout.Children.Add(pic);
            mainLayout.Children.Add(descriptionLabel);

            return mainLayout;
        }

        /// <summary>
        /// Like the image overload above, but the text column is a vertical stack that may start
        /// with a small red badge showing aTitle, and hairline separators can be added at the top
        /// and bottom. The row height is accumulated step by step in actualHeight rather than
        /// measured as a whole.
        /// </summary>
        protected Layout CreateLineDescription(string aImage, double aLineWidth, string aTitle, string aTitleAutomationId, string aDescription, string aDescriptionAutomationId, bool beginSeparator = false, bool endSeparator = false)
        {
            IDependencyUtils mDependencyUtils = DependencyService.Get<IDependencyUtils>(DependencyFetchTarget.GlobalInstance);

            // Running total built from the badge or top margin, the measured description and fixed
            // padding.
            double actualHeight = 0;

            var descriptionStack = new StackLayout
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Start,
                Spacing = 10
            };

            // With a title the 20-point badge takes the first slot of the stack; without one a
            // 10-point top margin stands in for it.
            if (aTitle != null)
            {
                descriptionStack.Margin = new Thickness(130, 0, 15, 0);

                // タイトル
                var titleLabel = new DordarioLabel
                {
                    Text = aTitle,
                    AutomationId = aTitleAutomationId,
                    DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                    FontSize = 15,
                    BackgroundColor = Color.FromRgb(227, 11, 32),
                    WidthRequest = 20,
                    HeightRequest = 20,
                    HorizontalTextAlignment = TextAlignment.Center,
                    VerticalTextAlignment = TextAlignment.Center,
                    HorizontalOptions = LayoutOptions.Start
                };

                descriptionStack.Children.Add(titleLabel);

                // Counts the badge's requested 20 points; the 10-point stack spacing after it is
                // included later.
                actualHeight += titleLabel.HeightRequest;
            }
            else
            {
                descriptionStack.Margin = new Thickness(130, 10, 15, 0);

                actualHeight += 10;
            }

            // 概要

            var descriptionLabel = new DordarioLabel
            {
                Text = aDescription,
                AutomationId = aDescriptionAutomationId,
                FontSize = 12,
                LineSpacingExtra = 3
            };

            descriptionStack.Children.Add(descriptionLabel);

            AbsoluteLayout.SetLayoutFlags(
                 descriptionStack,
                 AbsoluteLayoutFlags.WidthProportional);
            // Placed 15 points down with full proportional width; the stack's 130-point left and
            // 15-point right margins narrow the text column.
            AbsoluteLayout.SetLayoutBounds(
                descriptionStack,
                new Rectangle(
                    0.0d,
                    15.0d,
                    1.0,
                    AbsoluteLayout.AutoSize));

            // Measures at the column width aLineWidth minus 145 and adds 10 + 15 + 10 = 35.
            // Example: aLineWidth 375 measures at 230; with a badge and a measured 40, the total
            // is 20 + 40 + 35 = 95.
            actualHeight += mDependencyUtils.GetHeight2(descriptionLabel, aLineWidth - 130 - 15) + 10 + 15 + 10;

            // 画像
            var pic = new DordarioImage
            {
                Source = aImage
            };
            AbsoluteLayout.SetLayoutFlags(
                pic,
                AbsoluteLayoutFlags.None);
            // The image sits 15 points down, level with the text stack, rather than at 10 as in
            // the previous overload.
            AbsoluteLayout.SetLayoutBounds(
                pic,
                new Rectangle(
                    0,
                    15.0d,
                    120, 87));

            var mainLayout = new AbsoluteLayout();
            mainLayout.Children.Add(pic);
            mainLayout.Children.Add(descriptionStack);
            // 107 is the floor, so the 87-point image at its 15-point offset always fits; the
            // example total of 95 becomes 107.
            mainLayout.HeightRequest = Math.Max(107, actualHeight);

            if (beginSeparator)
            {
                var beginSeparatorLine = new DordarioSeparator
                {
                    BackgroundColor = Color.FromRgb(68, 68, 68)
                };
                AbsoluteLayout.SetLayoutFlags(
                    beginSeparatorLine,
                    AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
                // Proportional x, y and width with an absolute height of 0.5 draw a hairline
                // across the full width at the top edge.
                AbsoluteLayout.SetLayoutBounds(
                    beginSeparatorLine,
                    new Rectangle(
                        0.0d,
                        0.0d,
                        1.0,
                        0.5));
                mainLayout.Children.Add(beginSeparatorLine);

                // Each separator adds its own half point to the height set above, so a row with
                // both grows by 1.
                mainLayout.HeightRequest += 0.5;
            }
            if (endSeparator)
            {
                var endSeparatorLine = new DordarioSeparator
                {
                    BackgroundColor = Color.FromRgb(68, 68, 68)
                };
                AbsoluteLayout.SetLayoutFlags(
                    endSeparatorLine,
                    AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
                // Proportional y = 1 puts the line's bottom on the row's bottom edge.
                AbsoluteLayout.SetLayoutBounds(
                    endSeparatorLine,
                    new Rectangle(
                        0.0d,
                        1.0d,
                        1.0,
                        0.5));
                mainLayout.Children.Add(endSeparatorLine);

                mainLayout.HeightRequest += 0.5;
            }

            return mainLayout;
        }

        /// <summary>
        /// アスペクト維持で操作ガイド画像をはめるサイズを計算
        /// </summary>
        protected Size CalcImageSize(double aImageWidth, double aImageHeight)
        {
            // Fits the image to the full width of the navigation content area and scales the
            // height by the same factor: a 750 by 500 image in a 375-wide area becomes 375 by 250.
            // A zero aImageWidth gives an infinite or NaN height, since double division does not
            // throw.
            Size imageSize = default(Size);
            imageSize.Width = App.Model.Navigation.ContentsArea.Width;
            imageSize.Height = (imageSize.Width * aImageHeight) / aImageWidth;
            return imageSize;
        }

        #endregion

        /// <summary>
        /// ボタン内にラベル、ボックスを切り替え可能なボタン　ダイアルガイドで使用
        /// </summary>
        internal class GuideButton : DordarioCompoundControl
        {
            /// <summary>
            /// Horizontal row holding the image and label, centred in the button.
            /// </summary>
            StackLayout mLayout;
            DordarioImage mImage;
            DordarioLabel mLabel;
            /// <summary>
            /// Rounded background filling the whole control; the BackgroundColor setter paints this
            /// view.
            /// </summary>
            DordarioShapeView mBoxFrame;

            public GuideButton()
            {
                // ボタン背景
                mBoxFrame = new DordarioShapeView
                {
                    BorderWidth = 0,
                    CornerRadius = 2
                };

                // Absolute position 0,0 with proportional width and height of 1 stretches the
                // background over the entire button.
                AbsoluteLayout.SetLayoutBounds(mBoxFrame, new Rectangle(0, 0, 1.0f, 1.0f));
                AbsoluteLayout.SetLayoutFlags(
                    mBoxFrame,
                    AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.HeightProportional);
                Children.Add(mBoxFrame);

                // 画像
                mImage = new DordarioImage
                {
                    VerticalOptions = LayoutOptions.Center
                };
                // ラベル
                mLabel = new DordarioLabel
                {
                    VerticalOptions = LayoutOptions.Center,
                    HorizontalTextAlignment = TextAlignment.Center,
                    Margin = new Thickness(15, 0, 15, 0),
                    MaxLines = 2
                };

                this.mLayout = new StackLayout
                {
                    Orientation = StackOrientation.Horizontal,
                    HorizontalOptions = LayoutOptions.Center,
                    Children =
                    {
                        mImage, mLabel
                    }
                };
                // Must come after mLayout is assigned, because the Spacing setter writes to
                // mLayout and would otherwise hit a null reference.
                Spacing = 15;

                // Centred both ways at full width, with its height taken from the content.
                AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(0.5f, 0.5f, 1.0f, AbsoluteLayout.AutoSize));
                AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
                this.Children.Add(mLayout);
            }

            /// <summary>
            /// Write-only property that forwards the value to the inner label; the FontSize,
            /// Spacing and BackgroundColor setters below forward to their own inner views in the
            /// same way.
            /// </summary>
            public string Text
            {
                set
                {
                    mLabel.Text = value;
                }
            }

            public double FontSize
            {
                set
                {
                    mLabel.FontSize = value;
                }
            }

            public double Spacing
            {
                set
                {
                    mLayout.Spacing = value;
                }
            }

            /// <summary>
            /// Besides setting the base enabled state, disabling dims all children to 30% opacity,
            /// and enabling restores full opacity.
            /// </summary>
            public bool IsEnabled
            {
                set
                {
                    base.IsEnabled = value;

                    SetOpacityChildren(this, value ? 1.0f : 0.3f);
                }
            }

            public Color BackgroundColor
            {
                set
                {
                    mBoxFrame.BackgroundColor = value;
                }
            }

            /// <summary>
            /// Restores the button and its children to full opacity before the base click handling
            /// runs.
            /// </summary>
            public override void OnClicked()
            {
                this.Opacity = 1.0;
                SetOpacityChildren(this, 1.0f);

                base.OnClicked();
            }

            /// <summary>
            /// Cancelling a press restores full opacity in the same way as a completed click.
            /// </summary>
            public override void OnCancel()
            {
                this.Opacity = 1.0;
                SetOpacityChildren(this, 1.0f);

                base.OnCancel();
            }

            /// <summary>
            /// Dims the button and its children to 70% while pressed; OnClicked or OnCancel
            /// restores full opacity.
            /// </summary>
            public override void OnDown()
            {
                this.Opacity = 0.7f;
                SetOpacityChildren(this, 0.7f);

                base.OnDown();
            }

        }

        /// <summary>
        /// ラベル作成
        /// </summary>
        protected abstract void SetLabels();

        /// <summary>
        /// ラベルレイアウト
        /// </summary>
        protected abstract void LayoutLabels();

        /// <summary>
        /// ビュー初期化
        /// </summary>
        protected abstract void InitializeView();

        /// <summary>
        /// カテゴリーリスト
        /// </summary>
        /// <returns>The categories.</returns>
        protected abstract List<GuideCategoryPage.CateId> Categories();

        /// <summary>
        /// 詳細エリアの高さ
        /// </summary>
        /// <returns>The detail view height.</returns>
        protected abstract double DetailViewHeight();

    }
}
