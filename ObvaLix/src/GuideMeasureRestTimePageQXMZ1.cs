/*
 * Builds the surface-rest-time guide page for the QXMZ1 watch, showing a guide image and a watch
 * view with a description, two tappable balloons and four labels placed around the watch face.
 * InitializeView sets the image and watch bounds and creates mDetailLabels. SetLabels creates
 * every view, adds it to the Detail layout and records it in mDetailLabels by LabelId.
 * LayoutLabels reads those entries back, positions each one from the watch's top edge, and then
 * clears the dictionary. The code therefore needs InitializeView, SetLabels and LayoutLabels to
 * run in that order. The first balloon's tap area navigates back to the category page; the second
 * passes the tap to OnTapAction.
 */
using System;
using System.Collections.Generic;
using AdobeAnalytics;
using DORDARIO_Lib;
using BraroVex;
using SkiaSharp;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
    //##### アドビアナリティクス対応 #####
    internal class GuideMeasureRestTimePageQXMZ1 : GuideSubPage
    {
/// <summary>
/// The page shows only the Detail category, so Categories hands back this one-entry list. It is a
/// shared static instance, so any change a caller makes to it reaches every instance of this page.
/// </summary>
static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>
{
    GuideCategoryPage.CateId.Detail
};

protected override void InitializeView()
{
    Title = ObvaLix.Resx.AppResources.guide_measuring_surface_rest_time;

    // The guide image is 290 wide and 470 high and is centred horizontally at proportional X 0.5.
    // Its top comes from CalcWatchTopYpos with its own height, so the image and the watch view
    // share the same vertical centre, WatchCenterY.
    mGuideContent = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent> {
{ GuideCategoryPage.CateId.Detail, new GuideCategoryPage.GuideContent() { CategoryName = "", ImageSourceName = "qx_mz1_guide_kyusoku",
ImagePosX=0.5, ImagePosY=CalcWatchTopYpos(WatchCenterY, 470), ImageWidth=290, ImageHeight=470, LayoutFlags=AbsoluteLayoutFlags.XProportional }
}
};
    // The watch view uses the same centring rule as the image, but with the body's height in place
    // of 470.
    mWatchView = WatchView.Create(DORDARIO_Lib.WatchConstants.WatchModel.QXMZ1, WatchView.WatchMode.GuideDetail);
    var width = mWatchView.BODY_WIDTH; //Historyのブラシ追加の関係でここでのみBODY_WIDTHを使うことで適切な位置になる
    var height = mWatchView.BODY_HEIGHT;
    AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
    AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, CalcWatchTopYpos(WatchCenterY, height), width, height));

    // A new dictionary is needed on each pass, because SetLabels fills it with Add and
    // LayoutLabels sets it to null when it finishes.
    mDetailLabels = new Dictionary<LabelId, View>();
}
protected override void SetLabels()
{
    //解説
    var lblDescription = new DordarioLabel
    {
        Text = AppResources.guide_when_measuring_the_surface_rest_time,
        AutomationId = "ATLabel_DetailLabel",
        Style = GuideStyle.GuideDescriptionStyle()
    };
    mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblDescription);

    //世界時計モードの設定
    var lblWorldTimeMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkBack)
    {
        Title = AppResources.guide_hold_2s,
        TitleAutomationId = "ATLabel_DetailView1Title",
        TitleHorizontalOptions = LayoutOptions.Start,
        Detail = AppResources.guide_world_time_mode,
        DetailAutomationId = "ATLabel_DetailView1Detail",
        DetailHorizontalOptions = LayoutOptions.Start
    };
    mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblWorldTimeMode);
    // The tap area is added after its balloon, so it sits above the balloon in the layout's
    // z-order. LayoutLabels gives it the balloon's measured rectangle, so taps on the balloon
    // reach this control.
    var lblWorldTimeModeTapArea = new DordarioCompoundControl
    {
        AutomationId = "ATControl_Detail1"
    };
    lblWorldTimeModeTapArea.Clicked += View1TapArea_Clicked;
    mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblWorldTimeModeTapArea);

    //測定スタート
    var lblStartMeasure = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkBack)
    {
        Title = AppResources.guide_short_press,
        TitleAutomationId = "ATLabel_DetailView2Title",
        TitleHorizontalOptions = LayoutOptions.End,
        Detail = AppResources.guide_start_measuring_dive_time,
        DetailAutomationId = "ATLabel_DetailView2Detail",
        DetailHorizontalOptions = LayoutOptions.End
    };
    mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblStartMeasure);
    var lblStartMeasureTapArea = new DordarioCompoundControl
    {
        AutomationId = "ATControl_Detail2"
    };
    lblStartMeasureTapArea.Clicked += View2TapArea_Clicked;
    mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblStartMeasureTapArea);

    //ハンドを退避中
    var lblHandEvacuate = new DordarioLabel
    {
        Text = AppResources.guide_shifting_the_hands,
        AutomationId = "ATLabel_DetailLabel1",
        Style = GuideStyle.GuideLabelStyle(),
        HorizontalTextAlignment = TextAlignment.Start
    };
    mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblHandEvacuate);

    //計測した静止時間
    var lblRestTimeSecond = new DordarioLabel
    {
        Text = AppResources.guide_measured_surface_rest_time_sec,
        AutomationId = "ATLabel_DetailLabel2",
        Style = GuideStyle.GuideLabelStyle(),
        HorizontalTextAlignment = TextAlignment.End
    };
    mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblRestTimeSecond);

    var lblRestTimeHour = new DordarioLabel
    {
        Text = AppResources.guide_measured_surface_rest_time_hr,
        AutomationId = "ATLabel_DetailLabel3",
        Style = GuideStyle.GuideLabelStyle(),
        HorizontalTextAlignment = TextAlignment.End
    };
    mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblRestTimeHour);

    var lblRestTimeMinute = new DordarioLabel
    {
        Text = AppResources.guide_measured_surface_rest_time_min,
        AutomationId = "ATLabel_DetailLabel4",
        Style = GuideStyle.GuideLabelStyle(),
        HorizontalTextAlignment = TextAlignment.Center
    };
    mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lblRestTimeMinute);

    // Dictionary.Add throws on a duplicate key, so SetLabels can fill the dictionary only once for
    // each dictionary that InitializeView creates.
    mDetailLabels.Add(LabelId.LblDescription, lblDescription);
    mDetailLabels.Add(LabelId.BlnWorldTimeMode, lblWorldTimeMode);
    mDetailLabels.Add(LabelId.BlnWorldTimeModeTapArea, lblWorldTimeModeTapArea);
    mDetailLabels.Add(LabelId.BlnStartMeasure, lblStartMeasure);
    mDetailLabels.Add(LabelId.BlnStartMeasureTapArea, lblStartMeasureTapArea);
    mDetailLabels.Add(LabelId.LblHandEvacuate, lblHandEvacuate);
    mDetailLabels.Add(LabelId.LblRestTimeSecond, lblRestTimeSecond);
    mDetailLabels.Add(LabelId.LblRestTimeHour, lblRestTimeHour);
    mDetailLabels.Add(LabelId.LblRestTimeMinute, lblRestTimeMinute);
}
protected override System.Collections.Generic.List<GuideCategoryPage.CateId> Categories()
{
    return mCategories;
}

/// <summary>
/// The detail area's height is the contents height with both the status bar and the navigation bar
/// taken away.
/// </summary>
protected override double DetailViewHeight()
{
    return App.Model.Navigation.ContentsArea.Height - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT;
}

protected override void LayoutLabels()
{
    var ulili = DependencyService.Get<IDependencyUtils>();
    // Passing a height of 0 makes watchTop simply WatchCenterY minus the navigation bar height.
    // The ToScreenPositon helpers receive this value together with offsets for each item.
    double watchTop = CalcWatchTopYpos(WatchCenterY, 0);
    Point p;

    //解説文
    var lblDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
    AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.WidthProportional);
    // The description is placed 20 below the top of the layout, spans the full width (proportional
    // 1.0) and sizes its own height.
    AbsoluteLayout.SetLayoutBounds(lblDescription, new Rectangle(0, 20, 1.0, AbsoluteLayout.AutoSize));

    //世界時計モードの設定
    var lblWorldTimeMode = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnWorldTimeMode);
    // The balloon is measured before it is placed. The helper needs its width and height to anchor
    // it at the bottom-left, and the tap area reuses the same size.
    var w1 = lblWorldTimeMode.GetWidth();
    var h1 = lblWorldTimeMode.GetHeight();
    p = GuideCategoryPage.ToScreenPositonBottomLeft(watchTop, 140, 190, w1, h1);
    AbsoluteLayout.SetLayoutFlags(lblWorldTimeMode, AbsoluteLayoutFlags.None);
    AbsoluteLayout.SetLayoutBounds(lblWorldTimeMode, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
    var lblWorldTimeModeTapArea = mDetailLabels.GetValueOrDefault(LabelId.BlnWorldTimeModeTapArea);
    AbsoluteLayout.SetLayoutFlags(lblWorldTimeModeTapArea, AbsoluteLayoutFlags.None);
    AbsoluteLayout.SetLayoutBounds(lblWorldTimeModeTapArea, new Rectangle(p.X, p.Y, w1, h1));

    //測定スタート
    var lblStartMeasure = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnStartMeasure);
    var w2 = lblStartMeasure.GetWidth();
    var h2 = lblStartMeasure.GetHeight();
        // Uses the same offsets, 140 and 190, as the world-time balloon, but with the bottom-right
        // anchor.
        p = GuideCategoryPage.ToScreenPositonBottomRight(watchTop, 140, 190, w2, h2);
    AbsoluteLayout.SetLayoutFlags(lblStartMeasure, AbsoluteLayoutFlags.None);
    AbsoluteLayout.SetLayoutBounds(lblStartMeasure, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
    var lblStartMeasureTapArea = mDetailLabels.GetValueOrDefault(LabelId.BlnStartMeasureTapArea);
    AbsoluteLayout.SetLayoutFlags(lblStartMeasureTapArea, AbsoluteLayoutFlags.None);
    AbsoluteLayout.SetLayoutBounds(lblStartMeasureTapArea, new Rectangle(p.X, p.Y, w2, h2));

    //ハンドを退避中
    var lblHandEvacuate = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblHandEvacuate);
    var w3 = GuideCategoryPage.GetWidth(lblHandEvacuate);
    // The label's height is measured at the width computed on the line above, so wrapped text gets
    // the correct height for its anchor.
    var h3 = ulili.GetHeight2(lblHandEvacuate, w3);
    p = GuideCategoryPage.ToScreenPositonTopLeft(watchTop, 140, 170, w3, h3);
    AbsoluteLayout.SetLayoutFlags(lblHandEvacuate, AbsoluteLayoutFlags.None);
    AbsoluteLayout.SetLayoutBounds(lblHandEvacuate, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

    //計測した静止時間
    var lblRestTimeSecond = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblRestTimeSecond);
    var w4 = GuideCategoryPage.GetWidth(lblRestTimeSecond);
    var h4 = ulili.GetHeight2(lblRestTimeSecond, w4);
    // The seconds label uses smaller offsets, 64 and 132, than the other top anchors, so it lands
    // nearer the watch centre.
    p = GuideCategoryPage.ToScreenPositonTopLeft(watchTop, 64, 132, w4, h4);
    AbsoluteLayout.SetLayoutFlags(lblRestTimeSecond, AbsoluteLayoutFlags.None);
    AbsoluteLayout.SetLayoutBounds(lblRestTimeSecond, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

    var lblRestTimeHour = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblRestTimeHour);
    var w5 = GuideCategoryPage.GetWidth(lblRestTimeHour);
    var h5 = ulili.GetHeight2(lblRestTimeHour, w5);
    // The hour label uses the same 140 and 170 offsets as the hand-shifting label, but with the
    // top-right anchor.
    p = GuideCategoryPage.ToScreenPositonTopRight(watchTop, 140, 170, w5, h5);
    AbsoluteLayout.SetLayoutFlags(lblRestTimeHour, AbsoluteLayoutFlags.None);
    AbsoluteLayout.SetLayoutBounds(lblRestTimeHour, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

    var lblRestTimeMinute = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblRestTimeMinute);
    var w6 = GuideCategoryPage.GetWidth(lblRestTimeMinute);
    var h6 = ulili.GetHeight2(lblRestTimeMinute, w6);
    // The bottom-centre anchor takes a single offset, 122, in place of a pair.
    p = GuideCategoryPage.ToScreenPositonBottomCenter(watchTop, 122, w6, h6);
    AbsoluteLayout.SetLayoutFlags(lblRestTimeMinute, AbsoluteLayoutFlags.None);
    AbsoluteLayout.SetLayoutBounds(lblRestTimeMinute, new Rectangle(p.X, p.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


    // After this line, any further lookup in LayoutLabels or SetLabels would find no dictionary
    // until InitializeView assigns a new one.
    mDetailLabels = null;
}


void View1TapArea_Clicked(object aSender, EventArgs aArg)
{
    // CountPages - 1 is the current page, so this reads the page two levels below it. For example,
    // with 5 pages on the stack it reads index 2. If that page is not a GuideCategoryPageQXMZ1,
    // the tap does nothing.
    var lPage = Navigation.PageAt(Navigation.CountPages - 2 - 1);
    if (lPage is GuideCategoryPageQXMZ1)
    {
        ((GuideCategoryPageQXMZ1)lPage).ChangeTab(0);
        Navigation.PopTo(lPage);
    }
}

void View2TapArea_Clicked(object aSender, EventArgs aArg)
{
    // The sender is always the start-measure tap area, because this handler is attached only to
    // that control in SetLabels.
    OnTapAction((DordarioCompoundControl)aSender);
}

/// <summary>
/// Reports this screen to analytics under the surface-rest-time screen name.
/// </summary>
protected override string ScreenNameForAnalytics => ScreenNameResources.guide_measuring_surface_rest_time;

/// <summary>
/// These are the keys that SetLabels uses to store views and that LayoutLabels uses to fetch them.
/// LayoutLabels casts each fetched view to the type SetLabels created for it.
/// </summary>
enum LabelId
    {
        LblDescription,
        BlnWorldTimeMode,
        BlnWorldTimeModeTapArea,
        BlnStartMeasure,
        BlnStartMeasureTapArea,
        LblHandEvacuate,
        LblRestTimeSecond,
        LblRestTimeHour,
        LblRestTimeMinute,
    }

    /// <summary>
    /// The watch centre sits at 54% of the contents height below the status bar. For example, a
    /// contents height of 800 with a status bar of 20 gives 780 × 0.54 = 421.2.
    /// </summary>
    double WatchCenterY => (App.Model.Navigation.ContentsArea.Height - DordarioViewConstants.STATUS_BAR_HEIGHT) * 0.54;
    /// <summary>
    /// This converts a centre Y and a height into a top Y in layout coordinates by taking away half
    /// the height and the navigation bar height. For example, a centre of 421.2 and a height of 470
    /// with a navigation bar of 44 gives 421.2 − 235 − 44 = 142.2.
    /// </summary>
    static double CalcWatchTopYpos(double aCenterY, double aHeight) => aCenterY - aHeight / 2 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT;

    /// <summary>
    /// Holds each view that SetLabels creates, until LayoutLabels has positioned it and sets the
    /// field to null.
    /// </summary>
    Dictionary<LabelId, View> mDetailLabels;
    }
}
