/*
 * Builds two 50-unit-high banner views as absolute layouts, each with a full-size translucent
 * backdrop under a content group. The first shows a caption above a message with a small arrow.
 * The second shows a red caption above a place name that can wrap to three lines, next to a larger
 * arrow. In both, the content group's Y is proportional, so it stays vertically centred, while its
 * X is in absolute units and callers move it by passing the screen width to UpdateLayout(double).
 * In the tide view, setting TideName measures the wrapped name and records its line count, then
 * calls the parameterless UpdateLayout, which grows the view for multi-line names.
 */
using ObvaLix.Resx;

using BraroVex;

using Xamarin.Forms;

using DordarioEventLogger;

namespace ObvaLix
{
    /// <summary>
    /// ダイブベース共通ビュー.
    /// </summary>
    internal class HomeMissionBaseViewQXMZ1 : AbsoluteLayout
    {
        /// <summary>
        /// 背景画像用画像.
        /// </summary>
        private BoxView mBackground;

        /// <summary>
        /// タテ画面用ラベル
        /// </summary>
        private DordarioLabel mCaption;

        /// <summary>
        /// データ不足用メッセージ.
        /// </summary>
        private DordarioLabel mMessage;

        /// <summary>
        /// データ不足用アイコン.
        /// </summary>
        private DordarioImage mIcon;

        /// <summary>
        /// 垂直レイアウト.
        /// </summary>
        private StackLayout mVirtucalLayout;

        /// <summary>
        /// ダイブベース共通ビューのコンストラクタ.
        /// </summary>
        public HomeMissionBaseViewQXMZ1() : base()
        {
            // Translucent black ARGB fill; InputTransparent keeps the backdrop from taking
            // touches.
            mBackground = new BoxView()
            {
                BackgroundColor = Color.FromHex("#B3000000"),
                InputTransparent = true
            };
            // SizeProportional with bounds (0, 0, 1, 1) makes the backdrop cover the whole view
            // from the top-left corner and follow any later width or HeightRequest.
            AbsoluteLayout.SetLayoutFlags(mBackground, AbsoluteLayoutFlags.SizeProportional);
            AbsoluteLayout.SetLayoutBounds(mBackground, new Rectangle(0d, 0d, 1d, 1d));

            mCaption = new DordarioLabel()
            {
                AutomationId = "ATLabel_DiveMode",
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                DesignFont = DordarioLabel.CO2_REGULAR,
                FontSize = 8.0d,
                TextColor = Color.White,
                Text = AppResources.dive_mode
            };

            // Message row text; it shares the 84-unit width of its row and of the vertical stack.
            mMessage = new DordarioLabel()
            {
                AutomationId = "ATLabel_Hold2s",
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                DesignFont = DordarioLabel.CO2_REGULAR,
                FontSize = 11.0d,
                TextColor = Color.White,
                Text = AppResources.hold_2_0_s
            };
            AbsoluteLayout.SetLayoutFlags(mMessage, AbsoluteLayoutFlags.PositionProportional);
            // Position flags are proportional, so (0, 0.5) puts the message at the row's left edge
            // and centres it vertically, while the 84 width stays absolute.
            AbsoluteLayout.SetLayoutBounds(mMessage, new Rectangle(0, 0.5, 84.0d, AbsoluteLayout.AutoSize));

            mIcon = new DordarioImage()
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 6,
                HeightRequest = 8,
                Source = "qx_mz1_white_arrow"
            };
            AbsoluteLayout.SetLayoutFlags(mIcon, AbsoluteLayoutFlags.PositionProportional);
            // A proportional X of 1 right-aligns the 6 by 8 arrow in the row, and a Y of 0.4 puts
            // it slightly above the vertical centre.
            AbsoluteLayout.SetLayoutBounds(mIcon, new Rectangle(1, 0.4, 6, 8));

            // Row container whose 84 width matches the message and the stack bounds, so the arrow
            // lands at the right end of the message area.
            AbsoluteLayout horizontalLayout = new AbsoluteLayout()
            {
                WidthRequest = 84.0d,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            horizontalLayout.Children.Add(mMessage);
            horizontalLayout.Children.Add(mIcon);

            mVirtucalLayout = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 7.0d
            };
            mVirtucalLayout.Children.Add(mCaption);
            mVirtucalLayout.Children.Add(horizontalLayout);
            // Only Y is proportional: X 15 is an absolute inset from the left, and 0.5 centres the
            // stack in the 50-high view. UpdateLayout(double) later replaces this X.
            AbsoluteLayout.SetLayoutFlags(mVirtucalLayout, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(mVirtucalLayout, new Rectangle(15, 0.5, 84.0d, AbsoluteLayout.AutoSize));

            // The backdrop follows this fixed height through its proportional size.
            HeightRequest = 50.0d;
            Children.Add(mBackground);
            Children.Add(mVirtucalLayout);

            var theme = Application.Current as IBraroVex;
            if (theme != null)
            {
                var resources = theme.GetTheme();
            }
        }

        /// <summary>
        /// レイアウトの更新.
        /// </summary>
        /// <param name="aWidth">更新後の画面幅.</param>
        internal void UpdateLayout(double aWidth)
        {
            // Flags are set again with the bounds so that X stays absolute and Y stays centred. X
            // puts the 84-wide stack 136 units clear of the right edge: aWidth 375 gives X 155 and
            // a right edge at 239. Any width below 220 gives a negative X, so the stack starts
            // left of the view.
            AbsoluteLayout.SetLayoutFlags(mVirtucalLayout, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(mVirtucalLayout, new Rectangle(aWidth - 136 - 84, 0.5, 84.0d, AbsoluteLayout.AutoSize));
        }
    }

    /// <summary>
    /// タイドポイント表示ビュー.
    /// </summary>
    internal class HomeMissionTidePointViewQXMZ1 : AbsoluteLayout
    {
        /// <summary>
        /// プラットフォーム依存処理.
        /// </summary>
        private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();

        /// <summary>
        /// 背景画像用画像.
        /// </summary>
        private BoxView mBackground;

        /// <summary>
        /// タテ画面用ラベル
        /// </summary>
        private DordarioLabel mCaption;

        /// <summary>
        /// データ不足用メッセージ.
        /// </summary>
        private DordarioLabel mMessage;

        /// <summary>
        /// 垂直レイアウト.
        /// </summary>
        private StackLayout mVerticalLayout;

        /// <summary>
        /// データ不足用アイコン.
        /// </summary>
        private DordarioImage mIcon;

        /// <summary>
        /// 水平レイアウト.
        /// </summary>
        private AbsoluteLayout mHorizontalLayout;

        /// <summary>
        /// メッセージの行数.
        /// </summary>
        private double mMessageLine = 1.0d;

        /// <summary>
        /// 再レイアウト要求.
        /// </summary>
        private bool mNeedRelayout;

        /// <summary>
        /// 地名.
        /// </summary>
        internal string TideName
        {
            // The text is written first so that the measurements below see the new name. A null or
            // empty name shows the localized none text.
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    mMessage.Text = AppResources.none;
                }
                else
                {
                    mMessage.Text = value;
                }

                // The line count is the height mUtil.GetHeight2 returns at the label's 76 width,
                // divided by the height it returns for -1. It is capped at 3 to match MaxLines: 36
                // over 12 gives 3, and 48 over 12 still gives 3. The ratio is not rounded, so it
                // can be fractional.
                double n = System.Math.Min(mUtil.GetHeight2(mMessage, 76.0) / mUtil.GetHeight2(mMessage, -1.0), 3.0);
                // The flag is overwritten on every set and is true only when the count differs
                // from the last one. UpdateLayout() clears it after applying it, so setting two
                // names of the same length in a row resizes at most once.
                mNeedRelayout = !(n == mMessageLine);
                mMessageLine = n;
                UpdateLayout();
            }
        }

        /// <summary>
        /// タイドポイント表示ビューのコンストラクタ.
        /// </summary>
        public HomeMissionTidePointViewQXMZ1() : base()
        {
            mBackground = new BoxView()
            {
                BackgroundColor = Color.FromHex("#B3000000"),
                InputTransparent = true
            };
            AbsoluteLayout.SetLayoutFlags(mBackground, AbsoluteLayoutFlags.SizeProportional);
            AbsoluteLayout.SetLayoutBounds(mBackground, new Rectangle(0d, 0d, 1d, 1d));

            // Fixed caption text in red, shown above the place name.
            mCaption = new DordarioLabel()
            {
                AutomationId = "ATLabel_TidePointCaption",
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Start,
                DesignFont = DordarioLabel.CO2_REGULAR,
                FontSize = 11.0d,
                TextColor = Color.FromHex("#E30B20"),
                Text = "TIDE POINT"
            };

            // Starts with a sample name in the single-line layout. WidthRequest 76 is the width
            // the line measurements use, and MaxLines 3 with an end ellipsis keeps the text within
            // the three lines that TideName and UpdateLayout() assume.
            mMessage = new DordarioLabel()
            {
                AutomationId = "ATLabel_TidePointText",
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Fill,
                Margin = new Thickness(0, 0, 10, 0),
                DesignFont = DordarioLabel.HELVETICA_NEUE_MEDIUM,
                FontSize = 10.0d,
                TextColor = Color.White,
                Text = "NAOSHIMA",
                MaxLines = 3,
                WidthRequest = 76,
                Ellipsize = DordarioLabel.DordarioLabelTruncate.End
            };

            // Spacing 6 is the gap UpdateLayout() adds between the caption and message heights.
            mVerticalLayout = new StackLayout()
            {
                Orientation = StackOrientation.Vertical,
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                Spacing = 6.0d
            };
            mVerticalLayout.Children.Add(mCaption);
            mVerticalLayout.Children.Add(mMessage);
            AbsoluteLayout.SetLayoutFlags(mVerticalLayout, AbsoluteLayoutFlags.PositionProportional);
            // Placement for a one-line name: left edge, vertically centred, 76 wide, automatic
            // height. UpdateLayout() restores these bounds whenever the count drops back to one.
            AbsoluteLayout.SetLayoutBounds(mVerticalLayout, new Rectangle(0, 0.5, 76d, AbsoluteLayout.AutoSize));

            mIcon = new DordarioImage()
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 8,
                HeightRequest = 14,
                Source = "qx_gx7_red_arrow"
            };
            AbsoluteLayout.SetLayoutFlags(mIcon, AbsoluteLayoutFlags.PositionProportional);
            // Right-aligned and vertically centred 8 by 14 arrow inside the 84-wide row.
            AbsoluteLayout.SetLayoutBounds(mIcon, new Rectangle(1, 0.5, 8, 14));

            // The 15-unit vertical margin is counted twice in the height that UpdateLayout()
            // computes for multi-line names.
            mHorizontalLayout = new AbsoluteLayout()
            {
                WidthRequest = 84.0d,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.Center,
                Margin = new Thickness(0, 15)
            };
            mHorizontalLayout.Children.Add(mVerticalLayout);
            mHorizontalLayout.Children.Add(mIcon);
            AbsoluteLayout.SetLayoutFlags(mHorizontalLayout, AbsoluteLayoutFlags.YProportional);
            // X stays 0 until UpdateLayout(double) sets it from the screen width.
            AbsoluteLayout.SetLayoutBounds(mHorizontalLayout, new Rectangle(0, 0.5, 84.0d, AbsoluteLayout.AutoSize));

            HeightRequest = 50.0d;
            Children.Add(mBackground);
            Children.Add(mHorizontalLayout);

            var theme = Application.Current as IBraroVex;
            if (theme != null)
            {
                var resources = theme.GetTheme();
            }
        }

        /// <summary>
        /// Called before an instance of this class is collected by the garbage collector.
        /// </summary>
        ~HomeMissionTidePointViewQXMZ1()
        {
            mBackground = null;
            mCaption = null;
            mMessage = null;
            mVerticalLayout = null;
            mIcon = null;
            mHorizontalLayout = null;
        }

        /// <summary>
        /// レイアウトの更新.
        /// </summary>
        /// <param name="aWidth">更新後の画面幅.</param>
        internal void UpdateLayout(double aWidth)
        {
            // Unlike the base view, this also requests the view's width. The row uses the same
            // aWidth - 220 X, but its height is HeightRequest as read now, so call this after a
            // TideName change if the row must follow a new line count.
            WidthRequest = aWidth;
            double offsetX = aWidth - 136 - 84;
            AbsoluteLayout.SetLayoutFlags(mHorizontalLayout, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(mHorizontalLayout, new Rectangle(offsetX, 0.5, 84.0d, HeightRequest));
        }

        internal bool UpdateLayout()
        {
            // The caller gets back whether a relayout was pending, meaning the height may have
            // changed.
            bool result = mNeedRelayout;

            if (mNeedRelayout)
            {
                // One line or less: fixed 50-unit height and an auto-sized, centred text block.
                if (mMessageLine <= 1)
                {
                    HeightRequest = 50.0;
                    AbsoluteLayout.SetLayoutFlags(mVerticalLayout, AbsoluteLayoutFlags.PositionProportional);
                    AbsoluteLayout.SetLayoutBounds(mVerticalLayout, new Rectangle(0, 0.5, 76.0d, AbsoluteLayout.AutoSize));
                }
                else
                {
                    double captionHeight = mUtil.GetHeight2(mCaption, -1.0);
                    double messageHeight = mUtil.GetHeight2(mMessage, 76.0);
                    double messageMaxHeight = 3 * mUtil.GetHeight2(mMessage, -1.0);
                    // Height = 15 top margin + caption + 6 spacing + message (capped at three
                    // single-line heights) + 15 bottom margin. For example, caption 13, message 24
                    // and a 12-unit line give 15 + 13 + 6 + 24 + 15 = 73.
                    HeightRequest = 15.0 + captionHeight + 6.0 + System.Math.Min(messageHeight, messageMaxHeight) + 15.0;
                    // Once the wrapped text reaches the three-line cap, the block's height is
                    // fixed to caption + 6 + cap instead of AutoSize, so it stays within
                    // HeightRequest. For example, 13 + 6 + 36 = 55.
                    if (messageHeight >= messageMaxHeight)
                    {
                        AbsoluteLayout.SetLayoutFlags(mVerticalLayout, AbsoluteLayoutFlags.PositionProportional);
                        AbsoluteLayout.SetLayoutBounds(mVerticalLayout, new Rectangle(0, 0.5, 76.0, captionHeight + 6.0 + messageMaxHeight));
                    }
                    else
                    {
                        AbsoluteLayout.SetLayoutFlags(mVerticalLayout, AbsoluteLayoutFlags.PositionProportional);
                        AbsoluteLayout.SetLayoutBounds(mVerticalLayout, new Rectangle(0, 0.5, 76.0d, AbsoluteLayout.AutoSize));
                    }
                }
                // Cleared so that repeated calls return false until TideName changes the line
                // count again.
                mNeedRelayout = false;
            }

            return result;
        }
    }
}
