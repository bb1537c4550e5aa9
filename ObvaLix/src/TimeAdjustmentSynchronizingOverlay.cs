/*
 * Shows a dimmed overlay with an animated loading figure above a two-line synchronizing message.
 * Nothing is built in the constructor. LayoutContent must be called with the area size to create
 * the content and start the animation. The back button confirms through ExecOk and stops the
 * animation.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// 時刻補正同期中オーバーレイ
    /// </summary>
    internal class TimeAdjustmentSynchronizingOverlay : DordarioPopupBase
    {
        private double mWidth;
        private double mHeight;
        private AnimLoadingView mLoadingView;

        private StackLayout mLayout;

        public TimeAdjustmentSynchronizingOverlay() : base()
        {

        }

        /// <summary>
        /// Each call adds a new StackLayout. Its first absolute bounds are replaced a few lines
        /// later by proportional bounds that centre it vertically with automatic size.
        /// </summary>
        public void LayoutContent(double aWidth, double aHeight)
        {
            this.mWidth = aWidth;
            this.mHeight = aHeight;
            // Black at 70% opacity dims what lies underneath.
            this.BackgroundColor = Color.FromRgba(0, 0, 0, 0.7);

            mLayout = new StackLayout()
            {
                Orientation = StackOrientation.Vertical
            };
            this.Children.Add(mLayout);
            AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(0, this.TopMargin(), this.mWidth, this.mHeight));

            // The two resource strings are joined with CRLF, so the label shows them on separate
            // lines.
            String message = Resx.AppResources.synchronizing + "\r\n" + Resx.AppResources.synchronization_may_take_some_time;

            //フィギュアの表示
            this.mLoadingView = new AnimLoadingView();
            AbsoluteLayout.SetLayoutFlags(this.mLoadingView, AbsoluteLayoutFlags.PositionProportional);
            AbsoluteLayout.SetLayoutBounds(this.mLoadingView, new Rectangle(
                0.5,
                0.5,
                86,
                86
                ));
            // The figure is 86 by 86, matching the bounds set above.
            this.mLoadingView.Initialize("cmn_figure_map_select_loading_dial", 86, 86);
            mLayout.Children.Add(mLoadingView);

            var label = new DordarioLabel()
            {
                AutomationId = "ATLabel_Msg",
                Text = message,
                FontSize = 12,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.White,
                WidthRequest = this.mWidth,
                LineSpacingExtra = 3,
                Margin = new Thickness(0, 20, 0, 0),
            };

            AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.YProportional);
            AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(
                0,
                0.5,
                AbsoluteLayout.AutoSize,
                AbsoluteLayout.AutoSize));
            mLayout.Children.Add(label);


            // Starts only after both children are added; SendBackButtonPressed aborts it.
            this.mLoadingView.StartAnimation();
        }

        /// <summary>
        /// デバイスの戻るボタンが押された時の処理です。
        /// </summary>
        /// <returns>
        /// <c>true</c> エラー無し.
        /// <c>false</c> エラー有り.
        /// </returns>
        public override bool SendBackButtonPressed()
        {
            this.ExecOk();
            // The null check covers a back press before LayoutContent has created the loading
            // view.
            if (null != this.mLoadingView)
            {
                this.mLoadingView.AbortAnimation();
            }
            return false;
        }


        /// <summary>
        /// TOPマージン　ステータスバー＋ナビゲーションバーの高さ
        /// </summary>
        /// <returns></returns>
        private double TopMargin()
        {
            // Sums the navigation content area's top margin and the status bar height.
            return DordarioNavigationPage.ContentsAreaMargin.Top + DordarioViewConstants.STATUS_BAR_HEIGHT;
        }
    }
}
