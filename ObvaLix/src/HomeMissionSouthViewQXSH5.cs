/*
 * Builds the south-facing point selector: a 75x75 target mark at the top-left, a guide line
 * running from its centre, a point button and a description below. UpdateLayout discards and
 * recreates every child, so it must run before the Description-backed setters or
 * SetOpacityForAnimation are used. Clicks on the target, button or description all come out as
 * this view's Clicked event.
 */
using System;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// ホームミッション全方位タブ　QXSH5専用
    /// 入力ポイント選択ビュー
    /// </summary>
    internal class HomeMissionSouthViewQXSH5 : AbsoluteLayout
    {
        private static readonly string FONT_DESIGN = DordarioLabel.HELVETICA_NEUE_MEDIUM;

        /// <summary>
        /// Subscribers here survive UpdateLayout rebuilds, since only the child buttons'
        /// subscriptions are replaced.
        /// </summary>
        internal event EventHandler Clicked;
        internal HomeMissionPointButtonQXSH5 PointButton { get; private set; }
        internal DordarioAnimatableImage GuideImage { get; private set; }
        internal HomeMissionTargetButtonQXSH5 TargetMark { get; private set; }
        internal HomeMissionDescriptionButton Description { get; private set; }

        /// <summary>
        /// Throw until UpdateLayout has created Description.
        /// </summary>
        internal DateTime Timestamp { set { Description.Timestamp = value; } }
        /// <summary>
        /// Like Timestamp, these forward to the current Description, so values set before a rebuild
        /// are lost when UpdateLayout creates a new one.
        /// </summary>
        internal double Latitude { set { Description.Latitude = value; } }
        internal double Longitude { set { Description.Longitude = value; } }

        /// <summary>
        /// Horizontal centre of the 75-wide target at x 0: 75 / 2 = 37.5, which is also where the
        /// guide line starts.
        /// </summary>
        internal double TargetOffsetX
        {
            get { return 37.5; }
        }

        /// <summary>
        /// The south layout puts the target at the top-left, so its centre is fixed at 37.5,37.5.
        /// </summary>
        internal double TargetOffsetY
        {
            get { return 37.5; }
        }

        /// <summary>
        /// Only Description fades or shifts here, unlike SetOpacityForAnimation, which also covers
        /// the button, target and guide line.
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

        /// <summary>
        /// The width is fixed at 255.5, the guide line's 37.5 start plus its 218 width, so the line
        /// ends at the right edge.
        /// </summary>
        public HomeMissionSouthViewQXSH5()
        {
            var theme = Xamarin.Forms.Application.Current as BraroVex.IBraroVex;
            if (null != theme)
            {
                var themeData = theme.GetTheme();
            }
            //ビューの幅
            WidthRequest = 255.5;
        }

        /// <summary>
        /// Unhooks the child handlers and drops the references; it runs only after the view is
        /// unreachable, so it does not stop clicks on a live view.
        /// </summary>
        ~HomeMissionSouthViewQXSH5()
        {
            if (null != TargetMark) { TargetMark.Clicked -= ButtonPoint_Clicked; }
            if (null != PointButton) { PointButton.Clicked -= ButtonPoint_Clicked; }
            if (null != Description) { Description.Clicked -= ButtonPoint_Clicked; }
            TargetMark = null;
            PointButton = null;
            GuideImage = null;
            Description = null;
        }

        /// <summary>
        /// Same rebuild as the north view, mirrored: target at the top, guide line going down to
        /// the button.
        /// </summary>
        internal void UpdateLayout(bool aIsChina)
        {
            // Unhooking first stops the discarded buttons from forwarding clicks to this view.
            if (null != TargetMark) { TargetMark.Clicked -= ButtonPoint_Clicked; }
            if (null != PointButton) { PointButton.Clicked -= ButtonPoint_Clicked; }
            if (null != Description) { Description.Clicked -= ButtonPoint_Clicked; }
            // Removes from the end so the indexes still to be removed do not shift.
            for (int i = Children.Count - 1; 0 <= i; i--) { Children.RemoveAt(i); }
            TargetMark = new HomeMissionTargetButtonQXSH5() { WidthRequest = 75, HeightRequest = 75 };
            TargetMark.Clicked += ButtonPoint_Clicked;
            //ガイド線用画像
            GuideImage = new DordarioAnimatableImage(218, 44) { WidthRequest = 218, HeightRequest = 74, Source = "qx_sh5_southline" };
            PointButton = new HomeMissionPointButtonQXSH5() { AutomationId = "ATButton_LastPointSouth" };
            PointButton.UpdateLayout(Resx.AppResources.last_point, false);
            PointButton.Clicked += ButtonPoint_Clicked;
            Description = new HomeMissionDescriptionButton(true);
            Description.Clicked += ButtonPoint_Clicked;
            // The height below is 91.5 plus Description.HeightRequest as read after this call. For
            // example, a height of 40 gives 131.5, which leaves 10 under a description that starts
            // at 81.5.
            Description.UpdateLayout(aIsChina);

            // ビューの高さ
            HeightRequest = 91.5 + Description.HeightRequest;

            // TargetMarkの位置とサイズ
            AbsoluteLayout.SetLayoutFlags(TargetMark, AbsoluteLayoutFlags.None);
            // Pinned at 0,0, which is why TargetOffsetX and TargetOffsetY are constants.
            AbsoluteLayout.SetLayoutBounds(TargetMark, new Rectangle(0, 0, 75, 75));

            //GuideImageの位置とサイズ
            AbsoluteLayout.SetLayoutFlags(GuideImage, AbsoluteLayoutFlags.None);
            // The box starts at the target centre and is 44 high, so the line ends at 37.5 + 44 =
            // 81.5, the description's top.
            AbsoluteLayout.SetLayoutBounds(GuideImage, new Rectangle(37.5, 37.5, 218, 44));

            // PointButtonの位置
            double offsetX, diffY;

            // The description reuses this x so that it lines up with the button.
            offsetX = 107.5;
            // 71.5 is the bottom edge of the point button, less its own bottom offset.
            diffY = 71.5 - PointButton.OffsetBottom;
            AbsoluteLayout.SetLayoutFlags(PointButton, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(PointButton, new Rectangle(offsetX, diffY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Metaの位置とサイズ
            //descの左マージンは念のためマージンに足して引いて計算してみる
            double descOffsetX = offsetX - Description.Margin.Left;
            // Fixed at 81.5, 10 below the point button's 71.5 bottom line.
            double descOffsetY = 81.5;

            // Subtracting Description's left margin puts its content at 107.5. For example, a
            // margin of 5 gives bounds starting at 102.5.
            AbsoluteLayout.SetLayoutFlags(Description, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(Description,
                new Rectangle(descOffsetX, descOffsetY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            //ビューを追加する
            Children.Add(TargetMark);
            // Later children draw over earlier ones, so the guide line covers the target and the
            // description comes last.
            Children.Add(GuideImage);
            Children.Add(PointButton);
            Children.Add(Description);
        }

        /// <summary>
        /// ビューのアニメーション用
        /// </summary>
        /// <param name="aOpacity"></param>
        internal void SetOpacityForAnimation(double aOpacity)
        {
            // Throws if UpdateLayout has not run, since the children are still null.
            PointButton.Opacity = aOpacity;
            TargetMark.Opacity = aOpacity;
            GuideImage.Opacity = aOpacity;
            Description.Opacity = aOpacity;
        }

        #region イベントハンドラ

        private void ButtonPoint_Clicked(object aSender, EventArgs aArg)
        {
            // Passes the original EventArgs through, with this view as the sender.
            Clicked?.Invoke(this, aArg);
        }

        #endregion
    }
}
