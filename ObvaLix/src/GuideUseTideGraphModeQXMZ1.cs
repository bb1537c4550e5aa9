/*
 * Builds a one-section guide page for tide graph mode on the watch that the BLE manager reports as
 * connecting. InitializeView declares a single Detail category and an empty view lookup. SetLabels
 * then creates a background image, a description, a group header, one illustrated instruction line
 * and a settings button, adds each to the Detail layout and records it in the lookup by LabelId.
 * LayoutLabels reads those views back by key and stacks them vertically, so it depends on
 * SetLabels having filled the lookup first. The button either shows a connection overlay or opens
 * the tide settings, depending on the watch type.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using DORDARIO_Lib;
using BraroVex;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix {
//BEGIN NAMESPACE

internal class GuideUseTideGraphModeQXMZ1 : GuideSubPage
{
    public GuideUseTideGraphModeQXMZ1()
    {
        // The watch is captured once at construction, and SettingButton_Clicked uses this stored
        // value rather than asking the manager again.
        mWatch = mBLEManager.ConnectingWatch;
    }

    //------------------------------------------------------------------------------
    protected override string ScreenNameForAnalytics
    {
        get => Resx.ScreenNameResources.guide_use_tide_graph_mode;
    }

    //------------------------------------------------------------------------------
    protected override List<CateId> Categories()
    {
        // Returns only the Detail category, from a static list shared by every instance.
        return mCategories;
    }

    //------------------------------------------------------------------------------
    protected override double DetailViewHeight()
    {
        // No fixed height is reported here; LayoutLabels sets the real content height on the
        // Detail layout instead.
        return 0.0;
    }

    //------------------------------------------------------------------------------
    protected override void InitializeView()
    {
        this.Title = Resx.AppResources.guide_use_tide_graph_mode;

        // The Detail entry has an empty name and zero image geometry, and the page's picture is
        // added separately as a view in SetLabels.
        mGuideContent = new Dictionary<CateId, GuideContent>()
        {
            {
                CateId.Detail,
                new GuideContent()
                {
                    CategoryName = "",
                    ImagePosX = 0.0,
                    ImagePosY = 0.0,
                    ImageWidth = 0.0,
                    ImageHeight = 0.0,
                    LayoutFlags = AbsoluteLayoutFlags.None
                }
            },
        };

        mDetailLabels = new Dictionary<LabelId, View>();
    }

    //------------------------------------------------------------------------------
    protected override void SetLabels()
    {
        var width = (double)App.Model.Navigation.ContentsArea.Width;
        var theme = App.Model.AppTheme();

        var bgImg = new DordarioImage() {
            Aspect = Aspect.AspectFit,
            FitSize = DordarioImage.FitSizeFlags.FitWidth,
            Source = "qx_mz1_guide_bg02"
        };
        mDetailLayouts[CateId.Detail].Children.Add(bgImg);

        var lblDescription = new DordarioLabel {
            AutomationId = "ATLabel_DescriptionLabel1",
            Margin = new Thickness(15,0),
            VerticalTextAlignment = TextAlignment.Center,
            DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR),
            FontSize = 12,
            LineSpacingExtra = 3,
            Text = Resx.AppResources.guide_tide_information_of_the_harbor_set_in_the_application_can_be_displayed_on_the_watch
        };
        mDetailLayouts[CateId.Detail].Children.Add(lblDescription);

        var group1 = CreateLineGroupForMZ1(width,
                                           Resx.AppResources.guide_enter_tide_graph_mode,
                                           "ATLabel_Group1");
        mDetailLayouts[CateId.Detail].Children.Add(group1);

        // Reset before summing, so mHeightGroup1 holds the total HeightRequest of the lines under
        // the first group. LayoutLabels advances past line1 by this total.
        mHeightGroup1 = 0.0;

        var line1 = CreateLineDescription("qx_mz1_guide02_img01",
                                          width,
                                          Resx.AppResources.guide_briefly_press_the_lower_left_button_once_,
                                          "ATLabel_Detail1");
        mHeightGroup1 += line1.HeightRequest;
        mDetailLayouts[CateId.Detail].Children.Add(line1);

        // Its enabled state is read once from App.Model.IsConnected when the button is built, and
        // this page does not change it afterwards.
        var btnAppSetting = new GoToCustomizeButton() {
            AutomationId = "ATButton_AppSetting",
            CaptionAutomationId = "ATLabel_AppSetting",
            Text = Resx.AppResources.guide_go_to_location_settings_of_tide_graph_display,
            FontSize = 12,
            IsEnable = App.Model.IsConnected
        };
        btnAppSetting.Clicked += SettingButton_Clicked;
        mDetailLayouts[CateId.Detail].Children.Add(btnAppSetting);

        // Each LabelId must be added only once, because Dictionary.Add throws on a repeated key.
        // LayoutLabels casts each value back to the type stored here.
        mDetailLabels.Add(LabelId.ImgBackground, bgImg);
        mDetailLabels.Add(LabelId.LblDescription, lblDescription);
        mDetailLabels.Add(LabelId.LblGroup1, group1);
        mDetailLabels.Add(LabelId.Line1, line1);
        mDetailLabels.Add(LabelId.BtnAppSetting, btnAppSetting);
    }

    //------------------------------------------------------------------------------
    protected override void LayoutLabels()
    {
        var ds = DependencyService.Get<IDependencyUtils>();

        var width = (double)App.Model.Navigation.ContentsArea.Width;

        var offset = new Point(0, 0);
        double height;

        // Worked example: suppose CalcImageSize returns height 116, group1 is 40 high and
        // mHeightGroup1 is 200. The image and description then sit at Y 0, group1 at 116 and line1
        // at 156. The button lands at 156 + 200 + 15 = 371, and the Detail layout gets height 371
        // + 40 + 35 = 446.
        var bgImg = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBackground);
        var size = CalcImageSize(320, 116);
        height = size.Height;
        AbsoluteLayout.SetLayoutFlags(bgImg, AbsoluteLayoutFlags.None);
        AbsoluteLayout.SetLayoutBounds(bgImg, new Rectangle(offset.X, offset.Y, size.Width, size.Height));

        var lblDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
        // The description uses the image's origin and height, and offset.Y is not advanced, so the
        // text is drawn over the background image.
        AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.WidthProportional);
        AbsoluteLayout.SetLayoutBounds(lblDescription,
                                       new Rectangle(offset.X, offset.Y, 1.0, size.Height));

        var group1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LblGroup1);
        offset.Y += height;
        height = group1.HeightRequest;
        AbsoluteLayout.SetLayoutFlags(group1, AbsoluteLayoutFlags.WidthProportional);
        AbsoluteLayout.SetLayoutBounds(group1, new Rectangle(offset.X, offset.Y,1, height));

        var line1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line1);
        offset.Y += height;
        height = mHeightGroup1;
        AbsoluteLayout.SetLayoutFlags(line1, AbsoluteLayoutFlags.WidthProportional);
        // line1 is laid out with AutoSize height, but the next offset uses mHeightGroup1. The
        // button's position therefore follows the heights requested in SetLabels.
        AbsoluteLayout.SetLayoutBounds(line1,
                                       new Rectangle(offset.X, offset.Y,
                                                     1, AbsoluteLayout.AutoSize));

        offset.Y += height;
        offset.Y += 15;

        var btnAppSetting = (GoToCustomizeButton)mDetailLabels.GetValueOrDefault(LabelId.BtnAppSetting);
        height = 40;
        AbsoluteLayout.SetLayoutFlags(btnAppSetting, AbsoluteLayoutFlags.WidthProportional);
        AbsoluteLayout.SetLayoutBounds(btnAppSetting, new Rectangle(offset.X, offset.Y, 1, height));

        // height becomes the total content height: the button top, plus the button's 40, plus a 35
        // bottom margin.
        height += offset.Y + 35;

        var detailLayout = mDetailLayouts.GetValueOrDefault(CateId.Detail);
        AbsoluteLayout.SetLayoutFlags(detailLayout, AbsoluteLayoutFlags.WidthProportional);
        AbsoluteLayout.SetLayoutBounds(detailLayout, new Rectangle(0,0,1, height));

        // Once the lookup is dropped, another LayoutLabels needs InitializeView to recreate the
        // dictionary and SetLabels to refill it first.
        mDetailLabels = null;
    }

    //------------------------------------------------------------------------------
    private void SettingButton_Clicked(object aSender, EventArgs aArg)
    {
        // With no captured watch, the button does nothing.
        if (mWatch == null) return;

        // A RegisteredWatch gets an overlay asking for a connection; it is sized to the full
        // content area and laid out before it is shown. Any other watch goes straight to the tide
        // settings, using its Identifier.
        if (mWatch is RegisteredWatch) {
            var w = App.Model.Navigation.ContentsArea.Width;
            var h = App.Model.Navigation.ContentsArea.Height;
            mRequestConnectionOverlay = new BtOnGuidanceOverlayQXMZ1();
            mRequestConnectionOverlay.Description = Resx.AppResources.connecting_the_watch_is_necessary_for_this_function_connect_the_watch;
            mRequestConnectionOverlay.PopupWidth = 270;
            mRequestConnectionOverlay.PopupHeight = 400;
            AbsoluteLayout.SetLayoutFlags(mRequestConnectionOverlay, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(mRequestConnectionOverlay, new Rectangle(0,0,w,h));
            mRequestConnectionOverlay.LayoutContent(w, h);
            App.Model.Navigation.ShowOverlay(mRequestConnectionOverlay);
        }
        else {
            ShowTideSettingQXMZ1(mWatch.Identifier);
        }
    }

    private static readonly List<CateId> mCategories = new List<CateId> {
        CateId.Detail
    };

    /// <summary>
    /// These are keys for mDetailLabels, and their values only need to be distinct.
    /// </summary>
    private enum LabelId
    {
        ImgBackground = 0,
        LblDescription,
        LblGroup1,
        Line1,
        BtnAppSetting,
    };
    
    private readonly BLEManager mBLEManager = BLEManager.Instance;

    private IWatch mWatch;

    private Dictionary<LabelId, View> mDetailLabels;
    
    private double mHeightGroup1;
    private BtOnGuidanceOverlayQXMZ1 mRequestConnectionOverlay;
}

//END NAMESPACE
}
