/*
 * Lays out a north-direction point selector with four parts: a point button at the top, a
 * description beneath it, and a guide image running down to a 75-square target mark at the bottom
 * left. UpdateLayout discards and rebuilds all four children and sizes the view. It must run
 * before SetOpacityForAnimation or the forwarding setters, which otherwise reach null controls.
 * Clicks on the button, target or description all raise this view's single Clicked event.
 */
using System;
using BraroVex;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace ObvaLix
{
    /// <summary>
    /// ホームミッション全方位タブ　QXSH5専用
    /// 入力ポイント選択ビュー
    /// </summary>
    internal class HomeMissionNorthViewQXSH5 : AbsoluteLayout
    {
        //定数
        private static readonly string FONT_DESIGN = DordarioLabel.HELVETICA_NEUE_MEDIUM;

        internal event EventHandler Clicked;

        internal HomeMissionPointButtonQXSH5 PointButton { get; private set; }
        internal DordarioAnimatableImage GuideImage { get; private set; }
        internal HomeMissionTargetButtonQXSH5 TargetMark { get; private set; }
        internal HomeMissionDescriptionButton Description { get; private set; }

        /// <summary>
        /// Forwards to Description, so this setter, like Latitude and Longitude, needs UpdateLayout
        /// to have run first.
        /// </summary>
        internal DateTime Timestamp { set { Description.Timestamp = value; } }
        internal double Latitude { set { Description.Latitude = value; } }
        internal double Longitude { set { Description.Longitude = value; } }

        /// <summary>
        /// With TargetOffsetY this gives the centre of the 75-square TargetMark placed at (0,
        /// HeightRequest - 75): 0 + 37.5 across and HeightRequest - 75 + 37.5 down.
        /// </summary>
        internal double TargetOffsetX
        {
            get { return 37.5; }
        }

        internal double TargetOffsetY
        {
            get { return HeightRequest - 37.5; }
        }

        /// <summary>
        /// Only the description fades here; the button, image and target keep their opacity.
        /// </summary>
        internal double LabelOpacity
        {
            set
            {
                Description.Opacity = value;
            }
        }

        internal double LabelTranslationX
        {
            set
            {
                Description.TranslationX = value;
            }
        }

        public HomeMissionNorthViewQXSH5()
        {
            var theme = Xamarin.Forms.Application.Current as BraroVex.IBraroVex;
            if (null != theme)
            {
                var themeData = theme.GetTheme();
            }
        }

        internal void UpdateLayout(bool aIsChina)
        {
            //コントロールの破棄
            if (null != PointButton) { PointButton.Clicked -= ButtonPoint_Clicked; }
            if (null != TargetMark) { TargetMark.Clicked -= ButtonPoint_Clicked; }
            if (null != Description) { Description.Clicked -= ButtonPoint_Clicked; }
            for (int i = Children.Count - 1; 0 <= i; i--) { Children.RemoveAt(i); }
            PointButton = new HomeMissionPointButtonQXSH5() { AutomationId = "ATButton_LastPointNorth" };
            PointButton.Clicked += ButtonPoint_Clicked;
            PointButton.UpdateLayout(Resx.AppResources.last_point, false);
            TargetMark = new HomeMissionTargetButtonQXSH5() { WidthRequest = 75, HeightRequest = 75 };
            TargetMark.Clicked += ButtonPoint_Clicked;
            GuideImage = new DordarioAnimatableImage(218, 74) { WidthRequest = 218, HeightRequest = 74, Source = "qx_sh5_northline" };
            Description = new HomeMissionDescriptionButton(false);
            Description.Clicked += ButtonPoint_Clicked;
            Description.UpdateLayout(aIsChina);

            //ビューの高さ
            HeightRequest = PointButton.HeightRequest + 10 + 74 + 37.5;

            // PointButtonの位置
            double offsetX, diffY;

            offsetX = 107.5;
            // The button's top edge is placed at its own height minus its OffsetBottom.
            diffY = PointButton.HeightRequest - PointButton.OffsetBottom;
            AbsoluteLayout.SetLayoutFlags(PointButton, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(PointButton, new Rectangle(offsetX, diffY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // GuideImageの位置とサイズ
            AbsoluteLayout.SetLayoutFlags(GuideImage, AbsoluteLayoutFlags.None);
            // The image starts 37.5 across, level with the target centre, and its bottom edge ends
            // 1 below that centre: its top is HeightRequest - 37.5 - 74 + 1.
            AbsoluteLayout.SetLayoutBounds(GuideImage, new Rectangle(
                37.5, HeightRequest - 37.5 - GuideImage.HeightRequest + 1, GuideImage.WidthRequest, GuideImage.HeightRequest));

            // TargetMarkの位置とサイズ
            AbsoluteLayout.SetLayoutFlags(TargetMark, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(TargetMark, new Rectangle(0, HeightRequest - 75, 75, 75));

            // Metaの位置とサイズ
            //descの左マージンは念のためマージンに足して引いて計算してみる
            double descOffsetX = offsetX - Description.Margin.Left;
            // Places the description 20 below the point button's requested height.
            double descOffsetY = PointButton.HeightRequest + 20;

            AbsoluteLayout.SetLayoutFlags(Description, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(Description,
                new Rectangle(descOffsetX, descOffsetY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // ビューを追加
            Children.Add(PointButton);
            Children.Add(GuideImage);
            Children.Add(TargetMark);
            Children.Add(Description);
        }

        /// <summary>
        /// The finalizer detaches the click handlers and drops the references to the child
        /// controls.
        /// </summary>
        ~HomeMissionNorthViewQXSH5()
        {
            if (null != PointButton) { PointButton.Clicked -= ButtonPoint_Clicked; }
            if (null != TargetMark) { TargetMark.Clicked -= ButtonPoint_Clicked; }
            if (null != Description) { Description.Clicked -= ButtonPoint_Clicked; }
            PointButton = null;
            TargetMark = null;
            GuideImage = null;
            Description = null;
        }

        /// <summary>
        /// ビューのアニメーション用
        /// </summary>
        /// <param name="aOpacity"></param>
        internal void SetOpacityForAnimation(double aOpacity)
        {
            PointButton.Opacity = aOpacity;
            TargetMark.Opacity = aOpacity;
            GuideImage.Opacity = aOpacity;
            Description.Opacity = aOpacity;
        }

        #region イベントハンドラ

        private void ButtonPoint_Clicked(object aSender, EventArgs aArg)
        {
            // The sender is replaced with this view, so subscribers cannot tell which of the three
            // controls was tapped.
            Clicked?.Invoke(this, aArg);
        }

        #endregion
    }
}
