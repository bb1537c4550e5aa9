/*
 * Builds a guide balloon as a stack of a title label, a detail label and, for some WinType values,
 * a small arrow image. The WinType fixed in the constructor decides whether the title shows,
 * whether title and detail sit side by side, and whether the arrow comes before the texts, after
 * them or below them. Sizes come from text measured through IDependencyUtils. GetWidth, SetWidth
 * and the MaximumWidthRequest setter fix the wrapping width, and GetHeight then measures each
 * label at the width set on it, so widths are set before heights are read.
 */
using System;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// ガイドの吹き出し: タイトルと説明文、種類によってはリンクの矢印。
    /// H_ の種類はタイトルと説明文を横に並べる。
    /// </summary>
    class GuideBalloonView : StackLayout
    {
        /// <summary>
        /// Only TitleAndLinkBack puts the arrow before the texts. TitleAndLinkNext,
        /// NoTitleAndLinkNext and both AtBottom types put it after. The other three types get no
        /// arrow.
        /// </summary>
        internal enum WinType
        {
            TitleAndLinkNone,
            TitleAndLinkNext,
            TitleAndLinkBack,
            TitleAndLinkAtBottom,
            NoTitleAndLinkNext,
            NoTitleAndLinkAtBottom,
            TitleAndButton,
            H_TitleAndLinkNone,
        }

        /// <summary>
        /// The arrow is a square LINK_SIZE wide. LINK_SPACING is both the outer stack spacing and
        /// the gap added beside or above the arrow in the size sums.
        /// </summary>
        private const double LINK_SIZE = 12;
        private const double LINK_SPACING = 5;

        private readonly WinType mWinType;
        private readonly DordarioLabel mTitle;
        private readonly DordarioLabel mDetail;
        private readonly StackLayout mTexts;
        private readonly DordarioImage mLink;
        private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();

        public GuideBalloonView(WinType aWinType)
        {
            var theme = App.Model.AppTheme();
            mWinType = aWinType;

            mTitle = new DordarioLabel
            {
                Style = GuideStyle.GuideLabelStyle(),
                FontSize = 12,
                TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE),
                IsVisible = HasTitle,
            };
            mDetail = new DordarioLabel
            {
                Style = GuideStyle.GuideLabelStyle(),
                TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_DETAIL),
            };
            mTexts = new StackLayout
            {
                Orientation = IsHorizontal ? StackOrientation.Horizontal : StackOrientation.Vertical,
                Spacing = 2,
                Children = { mTitle, mDetail },
            };

            Spacing = LINK_SPACING;
            // The outer stack is vertical only when the arrow goes below the texts. Otherwise the
            // arrow and the texts share one row.
            Orientation = IsLinkAtBottom ? StackOrientation.Vertical : StackOrientation.Horizontal;
            if (aWinType == WinType.TitleAndLinkBack)
            {
                // Rotated 180 degrees, the arrow points the other way and is added before the
                // texts.
                mLink = NewLink(180);
                Children.Add(mLink);
            }
            Children.Add(mTexts);
            // mLink stays null for types without an arrow, and GetWidth and SetWidth test it
            // before reserving room.
            if (aWinType == WinType.TitleAndLinkNext || aWinType == WinType.NoTitleAndLinkNext || IsLinkAtBottom)
            {
                mLink = NewLink(0);
                Children.Add(mLink);
            }
        }

        private static DordarioImage NewLink(double aRotation)
        {
            return new DordarioImage
            {
                WidthRequest = LINK_SIZE,
                HeightRequest = LINK_SIZE,
                Rotation = aRotation,
                VerticalOptions = LayoutOptions.Center,
                Source = "cmn_button_red_arrow",
            };
        }

        private bool HasTitle
        {
            get { return mWinType != WinType.NoTitleAndLinkNext && mWinType != WinType.NoTitleAndLinkAtBottom; }
        }

        private bool IsHorizontal
        {
            get { return mWinType == WinType.H_TitleAndLinkNone; }
        }

        private bool IsLinkAtBottom
        {
            get { return mWinType == WinType.TitleAndLinkAtBottom || mWinType == WinType.NoTitleAndLinkAtBottom; }
        }

        internal DordarioLabel TitleControl { get { return mTitle; } }

        internal DordarioLabel DetailControl { get { return mDetail; } }

        internal string Title
        {
            get { return mTitle.Text; }
            set { mTitle.Text = value; }
        }

        internal string Detail
        {
            get { return mDetail.Text; }
            set { mDetail.Text = value; }
        }

        internal string TitleAutomationId { set { mTitle.AutomationId = value; } }

        internal string DetailAutomationId { set { mDetail.AutomationId = value; } }

        internal LayoutOptions TitleHorizontalOptions { set { mTitle.HorizontalOptions = value; } }

        internal LayoutOptions DetailHorizontalOptions { set { mDetail.HorizontalOptions = value; } }

        internal TextAlignment DetailHorizontalAlignment { set { mDetail.HorizontalTextAlignment = value; } }

        internal DordarioLabel.DordarioLabelFontFamily NonJapaneseFontFamilyForTitle { set { mTitle.NonJapaneseFontFamily = value; } }

        internal DordarioLabel.DordarioLabelFontFamily NonJapaneseFontFamilyForDetail { set { mDetail.NonJapaneseFontFamily = value; } }

        internal string TitleDesignFont { get { return mTitle.DesignFont; } }

        internal double TitleFontSize
        {
            get { return mTitle.FontSize; }
            set { mTitle.FontSize = value; }
        }

        internal double DetailFontSize
        {
            get { return mDetail.FontSize; }
            set { mDetail.FontSize = value; }
        }

        internal double TitleDetailSpacing
        {
            get { return mTexts.Spacing; }
            set { mTexts.Spacing = value; }
        }

        /// <summary>
        /// 最も広い行の幅 (リンクが横にあればその分を足す)
        /// </summary>
        internal double GetWidth()
        {
            double title = HasTitle ? mUtil.GetMeasureText(mTitle) : 0;
            double detail = mUtil.GetMeasureText(mDetail);
            // Stacked, the width is the wider of title and detail. Side by side, it is both widths
            // plus the spacing. Example: title 40, spacing 2 and detail 100 give 142 side by side
            // or 100 stacked, and an arrow beside them adds 17.
            double width = IsHorizontal ? title + mTexts.Spacing + detail : Math.Max(title, detail);
            if (mLink != null && !IsLinkAtBottom)
            {
                width += LINK_SIZE + LINK_SPACING;
            }
            // WidthRequest stays at the Xamarin.Forms default of -1 until SetWidth sets it. After
            // that it caps the result.
            return WidthRequest > -1 ? Math.Min(width, WidthRequest) : width;
        }

        /// <summary>
        /// 幅を固定し、文字は折り返す
        /// </summary>
        internal void SetWidth(double aWidth)
        {
            WidthRequest = aWidth;
            // An arrow beside the texts takes LINK_SIZE + LINK_SPACING from the text width.
            // Example: 200 leaves 183.
            double textWidth = (mLink != null && !IsLinkAtBottom) ? aWidth - LINK_SIZE - LINK_SPACING : aWidth;
            if (IsHorizontal)
            {
                // Side by side, the title keeps its measured width and the detail gets the rest,
                // never below zero.
                mDetail.WidthRequest = Math.Max(0, textWidth - mUtil.GetMeasureText(mTitle) - mTexts.Spacing);
            }
            else
            {
                mTitle.WidthRequest = textWidth;
                mDetail.WidthRequest = textWidth;
            }
        }

        /// <summary>
        /// 最大幅: これより広ければこの幅で折り返す
        /// </summary>
        internal double MaximumWidthRequest
        {
            set
            {
                // Only narrows the balloon. A value at or above the current width leaves it
                // unchanged.
                if (GetWidth() > value)
                {
                    SetWidth(value);
                }
            }
        }

        internal void SetHeight(double aHeight)
        {
            // Only the balloon's HeightRequest is set. The labels are not resized.
            HeightRequest = aHeight;
        }

        internal double GetHeight()
        {
            // Each label is measured at its own WidthRequest, so the result reflects wrapping only
            // after SetWidth has run.
            double title = HasTitle ? mUtil.GetHeight2(mTitle, mTitle.WidthRequest) : 0;
            double detail = mUtil.GetHeight2(mDetail, mDetail.WidthRequest);
            // Stacked, title, spacing and detail are summed, with the spacing counted only when
            // there is a title. Side by side, the taller label counts. An arrow below adds 17.
            double height = IsHorizontal ? Math.Max(title, detail) : title + (HasTitle ? mTexts.Spacing : 0) + detail;
            if (IsLinkAtBottom)
            {
                height += LINK_SPACING + LINK_SIZE;
            }
            return height;
        }
    }
}
