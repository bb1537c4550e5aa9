/*
 * Builds the connection guide screen for the QXGV1 watch with one Detail category holding a guide
 * line image, a watch view, a tappable balloon for the short-press disconnect action and a
 * description header. InitializeView registers the image and the watch view and creates the label
 * dictionary, SetLabels creates the labels and records them in it, and LayoutLabels positions them
 * and then drops the dictionary, so the three must run in that order. Vertical positions share
 * screen-space Y 316 as a centre line, moved into content coordinates by subtracting the
 * navigation and status bar heights.
 */
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    internal class GuideBLEConnectionPageQXGV1 : GuideSubPage
    {
        #region Class
        /// <summary>
        /// Turns a vertical centre given in full-screen coordinates into the top edge of a view of
        /// the given height, measured inside the area below the navigation and status bars.
        /// </summary>
        private class WatchTopYpos
        {
            #region Field
            private double mAbsoluteY;
            #endregion

            #region Properties
            public double y => mAbsoluteY;
            #endregion

            public WatchTopYpos( double y, double height )
            {
                // For example, (316, 350) gives 316 - 175 = 141 before the two bar heights are
                // subtracted, and (316, 424) gives 104.
                this.mAbsoluteY = y - ( height / 2 ) - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - DordarioViewConstants.STATUS_BAR_HEIGHT;
            }
        }
        #endregion

        #region Enum
        public enum LabelId
        {
            BlnDisconnect,
            LblDescription,
            BlnDisconnectTapArea,
        }
        #endregion

        #region Field
        /// <summary>
        /// One static list shared by every instance and returned as-is by Categories, so the page
        /// has only the Detail category.
        /// </summary>
        private static readonly List<GuideCategoryPage.CateId> mCategories =
            new List<GuideCategoryPage.CateId>() {
                GuideCategoryPage.CateId.Detail,
            };
        /// <summary>
        /// Holds the views created in SetLabels so LayoutLabels can find them by role; it is null
        /// before InitializeView and again after LayoutLabels.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;
        #endregion

        #region Properties
        protected override string ScreenNameForAnalytics => string.Empty;
        #endregion

        public GuideBLEConnectionPageQXGV1()
        {
        }

        #region GuideSubPage implementation
        protected override List<GuideCategoryPage.CateId> Categories()
        {
            return mCategories;
        }

        protected override double DetailViewHeight()
        {
            // 466.4     : QX handwatch
            return 466.40000000000003;
        }

        protected override void InitializeView()
        {
            Title = AppResources.guide_connection;

            // GuideContent
            Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent> categoryContents =
                new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>()
                {
                    {
                        GuideCategoryPage.CateId.Detail,
                        new GuideCategoryPage.GuideContent()
                        {
                            ImageSourceName = "qx_gv1_guide_line_detail_connect",
                            ImagePosX = 0.5,
                            ImagePosY = new WatchTopYpos(316, 350).y,
                            ImageWidth = 290,
                            ImageHeight = 350,
                            LayoutFlags = AbsoluteLayoutFlags.XProportional,
                        }
                    }
                };
            // X 0.5 under XProportional centres the 290-wide image horizontally, while its Y stays
            // absolute so its centre sits on 316.
            SetGuideContent(categoryContents);

            // GuideView
            var watchView = WatchView.Create( WatchConstants.WatchModel.QXGV1, WatchView.WatchMode.GuideDetail_Connect);
            // The 224x424 watch view is centred on the same 316 line as the guide image, so the
            // two overlap even though their heights differ.
            AbsoluteLayout.SetLayoutBounds(watchView, new Rectangle(0.5, new WatchTopYpos(316, 424).y, 224, 424));
            AbsoluteLayout.SetLayoutFlags(watchView, AbsoluteLayoutFlags.XProportional);
            SetWatchView(watchView);

            // A fresh dictionary is needed before each SetLabels, because SetLabels adds fixed
            // keys and a second Add of the same key would throw.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        protected override void SetLabels()
        {
            // ■ Balloon Item
            var balloon1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkBack)
            {
                Title = AppResources.guide_short_press,
                                        TitleAutomationId = "ATLabel_DetailView1Title",
                TitleHorizontalOptions = LayoutOptions.Start,
                Detail = AppResources.guide_disconnect,
                                        DetailAutomationId = "ATLabel_DetailView1Detail",
                DetailHorizontalOptions = LayoutOptions.Start,
                NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.SansSerif,
                NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.SansSerif,
            };
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(balloon1);
            var balloonView1TapArea = new DordarioCompoundControl() { AutomationId = "ATControl_Detail1" };
            // The invisible control is laid over the balloon so a tap anywhere on it reaches
            // OnTapAction, which is passed a null second argument.
            balloonView1TapArea.Clicked += ( sender, e ) => { OnTapAction((DordarioCompoundControl)sender, null); };
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(balloonView1TapArea);
            // ■ Header
            var lblDesc = new DordarioLabel() { AutomationId = "ATLabel_DetailLabel1", Text = AppResources.when_the_bluetooth_mark_is_displayed, Style = GuideStyle.GuideDescriptionStyle(), NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.SansSerif  };
            DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(lblDesc);

            // These keys are the only way LayoutLabels finds the views, so a new view added here
            // needs a matching entry there.
            mDetailLabels.Add(LabelId.BlnDisconnect, balloon1);
            mDetailLabels.Add(LabelId.BlnDisconnectTapArea, balloonView1TapArea);
            mDetailLabels.Add(LabelId.LblDescription, lblDesc);
        }

        protected override void LayoutLabels()
        {
            var ds = DependencyService.Get<IDependencyUtils>();
            // The same 316 centre line as the image and watch view, converted to content
            // coordinates, so the balloon stays aligned with the watch.
            var basePosY = 316 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - DordarioViewConstants.STATUS_BAR_HEIGHT;

            // ■ Balloon Item
            // BalloonView
            var balloon1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnDisconnect);
            var balloon1Width = balloon1.GetWidth();
            var balloon1Height = balloon1.GetHeight();
            // The balloon's position comes from the base Y, the fixed point (140, 171) and its
            // measured size, so this must run after the balloon can report its width and height.
            var balloonPos = GuideCategoryPage.ToScreenPositonBottomLeft(basePosY, 140, 171, balloon1Width, balloon1Height);
            AbsoluteLayout.SetLayoutFlags(balloon1, AbsoluteLayoutFlags.None);
            // The balloon sizes itself, but the tap area below is given the measured width and
            // height explicitly so the two cover the same rectangle.
            AbsoluteLayout.SetLayoutBounds(balloon1, new Rectangle(balloonPos.X, balloonPos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // Tap area
            var balloon1TapArea = mDetailLabels.GetValueOrDefault(LabelId.BlnDisconnectTapArea);
            AbsoluteLayout.SetLayoutFlags(balloon1TapArea, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(balloon1TapArea, new Rectangle(balloonPos.X, balloonPos.Y, balloon1Width, balloon1Height));

            // ■ Header
            var lblDesc = mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
            AbsoluteLayout.SetLayoutFlags(lblDesc, AbsoluteLayoutFlags.WidthProportional);
            // With WidthProportional, width 1 stretches the header across the whole layout from x
            // 0, placed 45 units down, with automatic height.
            AbsoluteLayout.SetLayoutBounds(lblDesc, new Rectangle(0, 45, 1, AbsoluteLayout.AutoSize));

            // After this the dictionary is gone, so a later LayoutLabels call needs another
            // InitializeView and SetLabels first.
            mDetailLabels = null;
        }
        #endregion
    }
}
