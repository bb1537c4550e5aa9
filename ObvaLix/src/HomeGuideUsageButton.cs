/*
 * Draws a tappable caption followed by an indicator icon, centred inside this compound control,
 * and sizes the control from the measured caption. The constructor puts label and icon into a
 * horizontal stack and requests a width that fits the caption on one line. A parent with less room
 * calls UpdateLayout to narrow the control and let the caption wrap. The press handlers dim the
 * control while it is held and restore it on click or cancel.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 要確認ボタン.
    /// </summary>
    internal class HomeGuideUsageButton : DordarioCompoundControl
    {
        // ------------------------------------------
        // UI部品. - UI Component -
        // ------------------------------------------
        /// <summary> ラベル. </summary>
        private DordarioLabel mLabel = null;

        /// <summary> アイコン. </summary>
        private DordarioImage mIcon = null;

        /// <summary> レイアウト: ラベル+アイコン. </summary>
        private StackLayout mLayout = null;

        // ------------------------------------------
        // パブリックプロパティーの宣言. - Declare public property -
        // ------------------------------------------
        /// <summary>
        /// 他言語フォント.
        /// </summary>
        internal DordarioLabel.DordarioLabelFontFamily NonJapaneseFontFamily
        {
            // Write-only and forwards to the caption label, which the constructor has already
            // created.
            set { mLabel.NonJapaneseFontFamily = value; }
        }

        /// <summary>
        /// UIテスト.
        /// </summary>
        internal string CaptionAutomationId
        {
            set { mLabel.AutomationId = value; }
        }

        // ------------------------------------------
        // フィールド宣言 - Declare field -
        // ------------------------------------------
        // プラットフォーム側から獲得したメソッド.
        private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();

        // フォントメトリック.
        private readonly double mDecent = DependencyService.Get<IDependencyUtils>().GetFontMetricsDescent(FONT_DESIGN, 13);

        /// <summary>
        /// ラベル左と背景の間隔.
        /// </summary>
        internal double OffsetLeft
        {
            get { return 5; }
        }

        /// <summary>
        /// ラベル右と背景の間隔.
        /// </summary>
        internal double OffsetRight
        {
            get { return 5; }
        }

        /// <summary>
        /// ラベル下と背景の間隔.
        /// </summary>
        internal double OffsetBottom
        {
            // Sum of the 5 margin and the label height from the platform helper, less mDecent, the
            // descent of the caption font at size 13.
            get { return 5 + mUtil.GetHeight2(mLabel) - mDecent; }
        }

        // ラベルのフォント.
        private static readonly String FONT_DESIGN = DordarioLabel.HELVETICA_NEUE_REGULAR;

        // ==================================
        //      コンストラクタ
        // ==================================
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        /// <param name="aText">ラベルの文言</param>
        public HomeGuideUsageButton(String aText)
        {
            DordarioTheme theme = App.Model.AppTheme();

            //--------------------------------------
            // ラベル - Label -
            //--------------------------------------
            mLabel = new DordarioLabel()
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 13,
                Text = aText,
            };

            //--------------------------------------
            // アイコン - Icon -
            //--------------------------------------
            var halfDecent = mDecent / 2;
            // Half the font descent is added to the icon height and is also used as its bottom
            // margin; with a descent of 4 the icon requests 10 by 17 with a 2 bottom margin.
            mIcon = new DordarioImage()
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.Center,
                WidthRequest = 10,
                HeightRequest = 15 + halfDecent,
                Margin = new Thickness(0, 0, 0, halfDecent),
                Source = theme.GetImageString(AppTheme.IMAGE_SETTING_INDICATOR),
            };

            // --------------------------------------
            // レイアウト - Layout -
            // --------------------------------------
            mLayout = new StackLayout()
            {
                Orientation = StackOrientation.Horizontal, //横
                Margin = new Thickness(5),
                Spacing = 10,
            };
            mLayout.Children.Add(mLabel);
            mLayout.Children.Add(mIcon);
            // 中央へ配置.
            AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.PositionProportional);
            // Proportional position 0.5,0.5 with auto size keeps the stack centred in the control
            // whatever the caption length.
            AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var width = mUtil.GetMeasureText(mLabel);
            // The three 10s are the stack margin on both sides (5+5), the 10 spacing and the 10
            // icon width; e.g. a caption measuring 80 requests 110.
            WidthRequest = width + 10 + 10 + 10;
            // Fixed height that does not depend on the caption; UpdateLayout replaces it when the
            // caption has to wrap.
            HeightRequest = 11.5 + 11.5; // 上下間隔を引きたいので、５だけだとね。

            Children.Add(mLayout);
            IBraroVex uiKit = Application.Current as IBraroVex;
            if (uiKit != null)
            {
                IDordarioTheme theme2 = uiKit.GetTheme();
            }
        }

        /// <summary>
        /// Only ever narrows: when aWidth is at least the current width request nothing changes, so
        /// a later, wider call does not bring back the single-line size.
        /// </summary>
        internal void UpdateLayout(double aWidth)
        {
            // 外側の横幅が現状より小さい.
            if (aWidth < WidthRequest)
            {
                WidthRequest = aWidth;

                // 中央へ配置.
                AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.PositionProportional);
                // The stack now gets an absolute width of aWidth instead of auto size, which lets
                // the label wrap inside it.
                AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(0.5, 0.5, aWidth, AbsoluteLayout.AutoSize));

                // この横幅でのラベルのサイズを算出する。
                var widthLabel = aWidth - (10 + 10 + 10);
                // The label is measured at aWidth less the same 30 of margin, spacing and icon
                // used in the constructor, plus 10 for the stack's top and bottom margin; e.g.
                // aWidth 100 measures the label at 70.
                HeightRequest = mUtil.GetHeight2(mLabel, widthLabel) + 10;
                UpdateChildrenLayout();
            }
        }

        //--------------------------------------
        // イベント.
        //--------------------------------------
        public override void OnClicked()
        {
            base.OnClicked();
            Opacity = 1;
            SetOpacityChildren(this, 1f);
        }

        public override void OnCancel()
        {
            base.OnCancel();
            Opacity = 1;
            SetOpacityChildren(this, 1f);
        }

        public override void OnDown()
        {
            // Sets 0.7 on the control and its children before the base handler runs; OnClicked and
            // OnCancel call their base first and then put both back to 1.
            Opacity = 0.7;
            SetOpacityChildren(this, 0.7f);
            base.OnDown();
        }
    }
}
