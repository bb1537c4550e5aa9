/*
 * Builds the QXTF6 time-reception guide page, which has a single Detail category showing a
 * connection illustration, a watch view and five overlay items. The three overrides depend on
 * running in the order InitializeView, SetLabels, LayoutLabels. InitializeView fills
 * mGuideContent, places the watch view and creates an empty mDetailLabels map. SetLabels creates
 * two balloons, two images and a label, adds them to the Detail layout and records each one by
 * LabelId. LayoutLabels reads them back, places each at absolute coordinates measured from a
 * baseline of CalcWatchTopYpos(150, 0) = 150, and then drops the map.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using System.Diagnostics.CodeAnalysis;
using DordarioEventLogger;
using BraroVex;
using DORDARIO_Lib;


namespace ObvaLix
{
    internal class GuideTimeReceptionPageQXTF6 : GuideSubPage
    {
      /// <summary>
      /// Only the Detail category is offered, and Categories returns this same shared list instance
      /// on every call.
      /// </summary>
      static readonly List<GuideCategoryPage.CateId> mCategories =
        new List<GuideCategoryPage.CateId>
        {
          GuideCategoryPage.CateId.Detail,
        };

            /// <summary>
            /// Keys under which SetLabels stores each overlay view, so that LayoutLabels can look
            /// it up and cast it back to its concrete type.
            /// </summary>
            private enum LabelId
            {
                BlnShortPress, ImgSetOK, BlnHold15, ImgConnect, LblDisconnect
            };


      protected override string ScreenNameForAnalytics => ObvaLix.Resx.ScreenNameResources.guide_time_adjustment;


      /// <summary>
      /// Created in InitializeView, filled in SetLabels and set to null at the end of LayoutLabels,
      /// so it holds views only during one setup pass.
      /// </summary>
      Dictionary<LabelId, Xamarin.Forms.View> mDetailLabels;


      /// <summary>
      /// Returns the top edge of an item of height aHeight centred on aCenterY. For example, (150,
      /// 504) gives 150 − 252 = −102, and a height of 0 returns the centre itself, 150, which the
      /// page uses as its baseline.
      /// </summary>
      static double CalcWatchTopYpos(double aCenterY, double aHeight)
      {
        return aCenterY - aHeight/2;
      }


      /// <summary>
      /// constructor 
      /// </summary>
      public GuideTimeReceptionPageQXTF6()
      {
      }


      protected override List<GuideCategoryPage.CateId> Categories()
      {
        return mCategories;
      }


      /// <summary>
      /// Detailビューの実際の高さを算出する
      /// </summary>
      protected override double DetailViewHeight()
      {
        // 150 + 197 + 122 = 469: the baseline, the 197 offset at which LayoutLabels places the
        // first balloon, and a further 122 below that.
        return CalcWatchTopYpos(150, 0) + 197 + 122;
      }


      /// <summary>
      /// 画面部品の初期化
      /// </summary>
      protected override void InitializeView()
      {
        // The single Detail entry draws the illustration 290 wide and 355 − 32 = 323 high, at
        // ImagePosY 150 − 117 − 16 = 17. Only X is proportional, so 0.5 centres it horizontally
        // while Y stays in absolute units.
        base.Title = ObvaLix.Resx.AppResources.guide_time_adjustment_connection;

        // 説明文をクリアする
        mGuideContent = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>
        {
          [GuideCategoryPage.CateId.Detail] = new GuideCategoryPage.GuideContent
          {
            CategoryName = "",
            ImageSourceName = "qx_tf6_guide_connect",
            ImagePosX = 0.5,
            ImagePosY = CalcWatchTopYpos(150, 0) + -117 - 16,
            ImageWidth = 290,
            ImageHeight = 355 - 32,
            LayoutFlags = AbsoluteLayoutFlags.XProportional
          },
        };


        // ウォッチ部分を作成
        mWatchView = WatchView.Create(WatchConstants.WatchModel.QXTF6, WatchView.WatchMode.GuideDetail_TimeRecept);
        // −102 for a 504-high watch centred on the 150 baseline.
        double watchTopYpos = CalcWatchTopYpos(150, 504);

        AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
        // With XProportional only the X value 0.5 is relative, which centres the 290-wide watch;
        // Y, width and height are in device units.
        AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, watchTopYpos, 290, 504));


        // Must exist before SetLabels runs, because SetLabels adds every overlay view to it.
        mDetailLabels = new Dictionary<LabelId, Xamarin.Forms.View>();
      }


      protected override void SetLabels()
      {
        // Children are added in this order, so in the absolute layout each later item draws above
        // the earlier ones where they overlap, e.g. imgSetOK above blnShortPress.
        GuideBalloonView blnShortPress = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
        {
          Title = ObvaLix.Resx.AppResources.guide_short_press,
          TitleAutomationId = "ATLabel_DetailView1Title",
          Detail = ObvaLix.Resx.AppResources.guide_time_adjustment,
          DetailAutomationId = "ATLabel_DetailView1Detail",
        };
        mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(blnShortPress);

        DordarioImage imgSetOK = new DordarioImage
        {
          Source = "qx_tf6_guide_connect_face1",
        };
        DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(imgSetOK);

        GuideBalloonView blnHold15 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
        {
          Title = ObvaLix.Resx.AppResources.guide_hold_1_5s,
          TitleAutomationId = "ATLabel_DetailView2Title",
          Detail = ObvaLix.Resx.AppResources.guide_connection,
          DetailAutomationId = "ATLabel_DetailView2Detail"
        };
        mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(blnHold15);

        DordarioImage imgConnect = new DordarioImage
        {
          Source = "qx_tf6_guide_connect_face2",
        };
        DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(imgConnect);

        DordarioLabel lblDisconnect = new DordarioLabel
        {
          Text = ObvaLix.Resx.AppResources.guide_disconnect, 
          AutomationId = "ATLabel_DetailLabel1",
          Style = GuideStyle.GuideLabelStyle(),
          HorizontalTextAlignment = TextAlignment.End,
        };
        mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblDisconnect);



        // Dictionary.Add throws on an existing key, so this method can run only once per map
        // created by InitializeView.
        mDetailLabels.Add(LabelId.BlnShortPress, blnShortPress);
        mDetailLabels.Add(LabelId.ImgSetOK, imgSetOK);
        mDetailLabels.Add(LabelId.BlnHold15, blnHold15);
        mDetailLabels.Add(LabelId.ImgConnect, imgConnect);
        mDetailLabels.Add(LabelId.LblDisconnect, lblDisconnect);
      }


      /// <summary>
      /// Detailビューのラベルを配置する
      /// </summary>
      protected override void LayoutLabels()
      {
        IDependencyUtils dependencyUtils = DependencyService.Get<IDependencyUtils>();
        double watchTopYpos = CalcWatchTopYpos(150, 0);
        // ラベルを配置する

        Rectangle client = App.Model.Navigation.ContentsArea;

        Log.Debug("", "GuideTimeReceptionPageQXTF6.LayoutLabels(): Client.Width={0}, Client.Height={1}", client.Width, client.Height);

        // left centres a 290-wide column and iccircleleft centres a 130-wide image; with a
        // 375-wide content area, left = 42.5 and iccircleleft = 122.5.
        double left = (double) ((client.Width / 2) - 145);
        double top = watchTopYpos;
        double iccircleleft = ((double) (client.Width - 130) / 2);

        GuideBalloonView blnShortPress = mDetailLabels.GetValueOrDefault(LabelId.BlnShortPress) as GuideBalloonView;
        double blnShortPressHeight = blnShortPress.GetHeight();

        // The first balloon's top is at 150 + 197 = 347. Its 130×80 image starts 27 higher, at
        // 320, so the image overlaps the balloon's top edge.
        top += 197;
        AbsoluteLayout.SetLayoutFlags(blnShortPress, AbsoluteLayoutFlags.None);
        AbsoluteLayout.SetLayoutBounds(blnShortPress, new Rectangle(left, top, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

        DordarioImage imgSetOK = mDetailLabels.GetValueOrDefault(LabelId.ImgSetOK) as DordarioImage;
        double imgSetOKWidth = 130;
        double imgSetOKHeight = 80;

        AbsoluteLayout.SetLayoutFlags(imgSetOK, AbsoluteLayoutFlags.None);
        AbsoluteLayout.SetLayoutBounds(imgSetOK, new Rectangle(iccircleleft, (top - 27), imgSetOKWidth, imgSetOKHeight));

        GuideBalloonView blnHold15 = mDetailLabels.GetValueOrDefault(LabelId.BlnHold15) as GuideBalloonView;
        // The second balloon is sized to the content width minus 30 before it is placed; its
        // measured height is not used for positioning.
        double width = App.Model.Navigation.ContentsArea.Width - 30;
        blnHold15.SetWidth(width);
        double blnHold15Height = blnHold15.GetHeight();

        // The second balloon goes at 347 + 92 = 439 and its image at 439 − 27 = 412, mirroring the
        // first pair.
        top += 92;
        AbsoluteLayout.SetLayoutFlags(blnHold15, AbsoluteLayoutFlags.None);
        AbsoluteLayout.SetLayoutBounds(blnHold15, new Rectangle(left, top, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

        DordarioImage imgConnect = mDetailLabels.GetValueOrDefault(LabelId.ImgConnect) as DordarioImage;
        double imgConnectWidth = 130;
        double imgConnectHeight = 80;
        top = top - 27;
        AbsoluteLayout.SetLayoutFlags(imgConnect, AbsoluteLayoutFlags.None);
        AbsoluteLayout.SetLayoutBounds(imgConnect, new Rectangle(iccircleleft, top, imgConnectWidth, imgConnectHeight));
        // ３行目
        DordarioLabel labelDisconnect = mDetailLabels.GetValueOrDefault(LabelId.LblDisconnect) as DordarioLabel;
        // The label's measured width and height are passed, with the baseline and the offsets 139
        // and 133, to GuideCategoryPage.ToScreenPositonTopRight. The returned point becomes the
        // label's top-left corner, and its size is left automatic.
        double wlabelDisconnect = GuideCategoryPage.GetWidth(labelDisconnect);
        double hlabelDisconnect = dependencyUtils.GetHeight2(labelDisconnect, wlabelDisconnect);

        Point lbdisconnect = GuideCategoryPage.ToScreenPositonTopRight(watchTopYpos, 96 + 43, 133, wlabelDisconnect, hlabelDisconnect);
        AbsoluteLayout.SetLayoutFlags(labelDisconnect, AbsoluteLayoutFlags.None);
        AbsoluteLayout.SetLayoutBounds(labelDisconnect, new Rectangle(lbdisconnect.X, lbdisconnect.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


        // After this, a later LayoutLabels without a fresh InitializeView and SetLabels would find
        // no views to place.
        mDetailLabels = null;
      }
    }
}
