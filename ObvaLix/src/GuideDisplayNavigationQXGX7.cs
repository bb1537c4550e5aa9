/*
 * Builds a one-category guide page with a fixed vertical stack of views. The stack holds a
 * background image with a description over it, a section header, a two-by-two grid of pictures
 * with captions, and a settings section. That section has a button that opens
 * SettingsDualTaskModePage and four numbered step rows. InitializeView registers the content and
 * creates the mDetailLabels dictionary. SetLabels then creates every view, adds it to the Detail
 * layout and stores it in that dictionary. LayoutLabels reads the views back, stacks them top to
 * bottom, sizes the container to fit, and then drops the dictionary. The calls must come in that
 * order, and LayoutLabels only once per SetLabels.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using BraroVex;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
    internal sealed class GuideDisplayNavigationQXGX7 : GuideSubPage
    {
        /// <summary>
        /// One shared list with the single Detail category; Categories hands out this same instance
        /// on every call.
        /// </summary>
        private static readonly List<CateId> mCategories = new List<CateId> { CateId.Detail };

        /// <summary>
        /// Keys under which SetLabels stores each created view so LayoutLabels can find it again.
        /// Each of the twelve members is added exactly once.
        /// </summary>
        public enum LabelId
        {
            LblDescription,
            ImgBackground,
            LineGroup1,
            ImageGrid,
            LineGroup2,
            LblAppSetting,
            BtnAppSetting,
            SubTitle1,
            Line1,
            Line2,
            Line3,
            Line4,
        }

        /// <summary>
        /// Created in InitializeView, filled in SetLabels, read and then set to null in
        /// LayoutLabels. Between those calls it is the only link from layout code to the views.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;

        protected override string ScreenNameForAnalytics
        {
            get
            {
                return "";
            }
        }

        public GuideDisplayNavigationQXGX7()
        {
        }

        protected override List<CateId> Categories()
        {
            return mCategories;
        }

        /// <summary>
        /// Returns 0. The Detail container's real height is set instead by the bounds LayoutLabels
        /// gives it at its end, from the summed heights of the stacked views.
        /// </summary>
        protected override double DetailViewHeight()
        {
            return 0;
        }

        protected override void InitializeView()
        {
            Title = Resx.AppResources.display_navigation_on_the_watch;
            // The Detail entry has no image offset or size: position and size are all zero and the
            // layout flags are None. Everything shown comes from the views added in SetLabels.
            var ct = new Dictionary<CateId, GuideContent> {
                { CateId.Detail, new GuideContent {
                        ImageSourceName = "", ImagePosX = 0, ImagePosY = 0, ImageWidth = 0, ImageHeight = 0,
                        LayoutFlags = AbsoluteLayoutFlags.None} }
            };
            SetGuideContent(ct);
            // Must exist before SetLabels runs, because SetLabels calls Add on it. Dictionary.Add
            // throws on a key that is already there, so a second SetLabels on the same dictionary
            // would fail.
            mDetailLabels = new Dictionary<LabelId, View>();
        }

        protected override void SetLabels()
        {
            // Used below to measure each caption's rendered width so it can be centred under its
            // picture.
            var dependencyUtils = DependencyService.Get<IDependencyUtils>();

            double posX, actW;
            // Added first so that it sits beneath later children. LayoutLabels gives the
            // description label the very same rectangle, so that text is drawn on top of this
            // image.
            var imgBackGround = new DordarioImage()
            {
                Source = "qx_gx7_guide_bg04"
            };
            DetailLayouts()[CateId.Detail].Children.Add(imgBackGround);

            var lblDescription = new DordarioLabel()
            {
                AutomationId = "ATLabel_DescriptionLabel1",
                Text = Resx.AppResources.you_can_display_navigation_along_with_time_on_the_screen_in_watch_mode_in,
                FontSize = 12,
                Margin = new Thickness(15, 0, 15, 0),
                LineSpacingExtra = 3,
                MaxLines = 4,
                MinimumFontSize = 3,
                VerticalTextAlignment = TextAlignment.Center
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblDescription);

            // Section header spanning the full content width; LayoutLabels later reads its
            // HeightRequest to place it.
            var lineGroup1 = CreateLineGroup(App.Model.Navigation.ContentsArea.Width, Resx.AppResources.information_that_can_be_displayed, "ATLabel_NavigationTitle1");
            DetailLayouts()[CateId.Detail].Children.Add(lineGroup1);

            var imgNavi = new DordarioImage()
            {
                AutomationId = "ATImage_Navi",
                Source = "qx_gx7_guide04_img01",
            };
            AbsoluteLayout.SetLayoutFlags(imgNavi, AbsoluteLayoutFlags.None);
            // Centres the 100-wide picture in the left half. With a content width of 360: 360/4 =
            // 90, minus 50 gives x = 40. The picture spans 40 to 140, centred on 90, the middle of
            // the 0 to 180 half.
            posX = App.Model.Navigation.ContentsArea.Width / 4 - 50;
            AbsoluteLayout.SetLayoutBounds(imgNavi, new Rectangle(posX, 15, 100, 100));

            var labelNavi = new DordarioLabel()
            {
                AutomationId = "ATLabel_Navi",
                Text = Resx.AppResources.guide_navigation,
                FontSize = 12,
            };
            // The caption width limit is half the content width minus a 15 outer margin and half
            // of a 15 gap. For width 360 that is 180 - 15 - 7.5 = 157.5.
            GuideFitFontSize(labelNavi, App.Model.Navigation.ContentsArea.Width / 2 - 15 - 7.5, 1, 3, false);
            // Measured after fitting, so the width reflects the final font size rather than the
            // initial 12.
            actW = dependencyUtils.GetMeasureText(labelNavi);
            // Centres the caption on the same axis as the picture above it. With width 360 and a
            // measured width of 80: 90 - 40 = 50. The y of 125 leaves 10 below the picture, which
            // ends at 15 + 100 = 115.
            posX = App.Model.Navigation.ContentsArea.Width / 4 - actW / 2;
            AbsoluteLayout.SetLayoutFlags(labelNavi, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(labelNavi, new Rectangle(posX, 125, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var imgBarometer = new DordarioImage()
            {
                AutomationId = "ATImage_Barometer",
                Source = "qx_gx7_guide04_img02",
            };
            AbsoluteLayout.SetLayoutFlags(imgBarometer, AbsoluteLayoutFlags.None);
            // Same centring in the right half. With width 360: 360 * 3 / 4 = 270, minus 50 gives x
            // = 220.
            posX = App.Model.Navigation.ContentsArea.Width * 3 / 4 - 50;
            AbsoluteLayout.SetLayoutBounds(imgBarometer, new Rectangle(posX, 15, 100, 100));

            var labelBarometer = new DordarioLabel()
            {
                AutomationId = "ATLabel_Barometer",
                Text = Resx.AppResources.guide_barometer,
                FontSize = 12,
            };
            GuideFitFontSize(labelBarometer, App.Model.Navigation.ContentsArea.Width / 2 - 15 - 7.5, 1, 3, false);
            actW = dependencyUtils.GetMeasureText(labelBarometer);
            posX = App.Model.Navigation.ContentsArea.Width * 3 / 4 - actW / 2;
            AbsoluteLayout.SetLayoutFlags(labelBarometer, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(labelBarometer, new Rectangle(posX, 125, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var imgSunRise = new DordarioImage()
            {
                AutomationId = "ATImage_SunRise",
                Source = "qx_gx7_guide04_img03",
            };
            // Second row: pictures at y 160 and captions at y 270 keep the same 10 gap as the
            // first row, since 160 + 100 + 10 = 270.
            posX = App.Model.Navigation.ContentsArea.Width / 4 - 50;
            AbsoluteLayout.SetLayoutFlags(imgSunRise, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(imgSunRise, new Rectangle(posX, 160, 100, 100));

            var labelSunRise = new DordarioLabel()
            {
                AutomationId = "ATLabel_SunRise",
                Text = Resx.AppResources.guide_sunrise_sunset,
                FontSize = 12,
            };
            GuideFitFontSize(labelSunRise, App.Model.Navigation.ContentsArea.Width / 2 - 15 - 7.5, 1, 3, false);
            actW = dependencyUtils.GetMeasureText(labelSunRise);
            posX = App.Model.Navigation.ContentsArea.Width / 4 - actW / 2;
            AbsoluteLayout.SetLayoutFlags(labelSunRise, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(labelSunRise, new Rectangle(posX, 270, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            var imgWorldTime = new DordarioImage()
            {
                AutomationId = "ATImage_WorldTime",
                Source = "qx_gx7_guide04_img04",
            };
            AbsoluteLayout.SetLayoutFlags(imgWorldTime, AbsoluteLayoutFlags.None);
            posX = App.Model.Navigation.ContentsArea.Width * 3 / 4 - 50;
            AbsoluteLayout.SetLayoutBounds(imgWorldTime, new Rectangle(posX, 160, 100, 100));

            var labelWorldTime = new DordarioLabel()
            {
                AutomationId = "ATLabel_WorldTime",
                Text = Resx.AppResources.guide_gx7_world_time,
                FontSize = 12,
            };
            GuideFitFontSize(labelWorldTime, App.Model.Navigation.ContentsArea.Width / 2 - 15 - 7.5, 1, 3, false);
            actW = dependencyUtils.GetMeasureText(labelWorldTime);
            posX = App.Model.Navigation.ContentsArea.Width * 3 / 4 - actW / 2;
            AbsoluteLayout.SetLayoutFlags(labelWorldTime, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(labelWorldTime, new Rectangle(posX, 270, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Child positions are absolute within this inner layout, so the whole grid moves as
            // one block when LayoutLabels places it. Its height is fixed there at 335.
            var imageGrid = new AbsoluteLayout
            {
                Children = {
                    imgNavi,
                    labelNavi,
                    imgBarometer,
                    labelBarometer,
                    imgSunRise,
                    labelSunRise,
                    imgWorldTime,
                    labelWorldTime
                }
            };
            DetailLayouts()[CateId.Detail].Children.Add(imageGrid);

            var lineGroup2 = CreateLineGroup(App.Model.Navigation.ContentsArea.Width, Resx.AppResources.guide_setting_method, "ATLabel_NavigationTitle2");
            DetailLayouts()[CateId.Detail].Children.Add(lineGroup2);

            // Kept to one line because LayoutLabels advances past it by a fixed 45 while giving it
            // an automatic height.
            var lblAppSetting = new DordarioLabel()
            {
                AutomationId = "ATLabel_AppSetting",
                Text = Resx.AppResources.set_using_the_application,
                FontSize = 15,
                Margin = new Thickness(15, 15, 15, 15),
                MaxLines = 1,
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblAppSetting);

            var btnAppSetting = new GuideButton()
            {
                AutomationId = "ATBtn_AppSetting",
                Text = Resx.AppResources.go_to_dual_task_mode,
                FontSize = 12,
                Spacing = 0,
                Margin = new Thickness(15, 0, 15, 0),
                BackgroundColor = Color.FromRgb(227, 11, 32)
            };
            // Opens the dual task mode settings page.
            btnAppSetting.Clicked += (sender, args)
                => Navigation.Push(new SettingsDualTaskModePage(), true, null, null, false);
            // The connection state is read once, here. Nothing in this class updates IsEnabled
            // later if that state changes.
            btnAppSetting.IsEnabled = App.Model.IsConnected;
            DetailLayouts()[CateId.Detail].Children.Add(btnAppSetting);

            var lblSubTitle1 = new DordarioLabel()
            {
                AutomationId = "ATLabel_LineTitle5",
                Text = Resx.AppResources.set_by_watch_b,
                VerticalTextAlignment = TextAlignment.Center,
                Margin = new Thickness(15, 15, 15, 15),
                FontSize = 15
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblSubTitle1);

            // Four numbered step rows that differ only in image, number, text and automation ids.
            // The first row alone passes true as the seventh argument.
            var lineDescription1 = CreateLineDescription("qx_gx7_guide04_img05",
                                                         App.Model.Navigation.ContentsArea.Width,
                                                         Resx.AppResources.guide_number_1,
                                                         "ATImage_Line1",
                                                         Resx.AppResources.short_press_the_upper_left_button_to_display_the_setting_menu,
                                                         "ATLabel_Line1",
                                                         true,
                                                         true);
            DetailLayouts()[CateId.Detail].Children.Add(lineDescription1);

            var lineDescription2 = CreateLineDescription("qx_gx7_guide04_img06",
                                                         App.Model.Navigation.ContentsArea.Width,
                                                         Resx.AppResources.guide_number_2,
                                                         "ATImage_Line2",
                                                         Resx.AppResources.guide_select_display,
                                                         "ATLabel_Line2",
                                                         false,
                                                         true);
            DetailLayouts()[CateId.Detail].Children.Add(lineDescription2);

            var lineDescription3 = CreateLineDescription("qx_gx7_guide04_img07",
                                                         App.Model.Navigation.ContentsArea.Width,
                                                         Resx.AppResources.guide_number_3,
                                                         "ATImage_Line3",
                                                         Resx.AppResources.guide_select_screen,
                                                         "ATLabel_Line3",
                                                         false,
                                                         true);
            DetailLayouts()[CateId.Detail].Children.Add(lineDescription3);

            var lineDescription4 = CreateLineDescription("qx_gx7_guide04_img08",
                                                         App.Model.Navigation.ContentsArea.Width,
                                                         Resx.AppResources.guide_number_4,
                                                         "ATImage_Line4",
                                                         Resx.AppResources.select_your_preferred_screen_from_the_list,
                                                         "ATLabel_Line4",
                                                         false,
                                                         true);
            DetailLayouts()[CateId.Detail].Children.Add(lineDescription4);


            // Keys match the LabelId members one to one. LayoutLabels casts each value back to the
            // type created here (DordarioImage, DordarioLabel, GuideButton or Layout), so changing
            // a view's type here requires changing the matching cast.
            mDetailLabels.Add(LabelId.ImgBackground,     imgBackGround);
            mDetailLabels.Add(LabelId.LblDescription,    lblDescription);
            mDetailLabels.Add(LabelId.LineGroup1,        lineGroup1);
            mDetailLabels.Add(LabelId.ImageGrid,         imageGrid);
            mDetailLabels.Add(LabelId.LineGroup2,        lineGroup2);
            mDetailLabels.Add(LabelId.LblAppSetting,     lblAppSetting);
            mDetailLabels.Add(LabelId.BtnAppSetting,     btnAppSetting);
            mDetailLabels.Add(LabelId.SubTitle1,         lblSubTitle1);
            mDetailLabels.Add(LabelId.Line1,             lineDescription1);
            mDetailLabels.Add(LabelId.Line2,             lineDescription2);
            mDetailLabels.Add(LabelId.Line3,             lineDescription3);
            mDetailLabels.Add(LabelId.Line4,             lineDescription4);
        }

        /// <summary>
        /// Places every stored view in a single column. pos_y collects the height of each placed
        /// view to give the next view's top.
        /// </summary>
        protected override void LayoutLabels()
        {
            var dependencyUtils = DependencyService.Get<IDependencyUtils>();

            double pos_x = 0, pos_y = 0, height;
            double width;

            var backGround = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBackground);
            // The result's width and height are used for both the background and the description,
            // so the two cover the same area.
            var size320x115 = CalcImageSize(320, 115);
            width = size320x115.Width;
            height = size320x115.Height;
            AbsoluteLayout.SetLayoutFlags(backGround, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(backGround, new Rectangle(pos_x, pos_y, width, height));

            var labelDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
            AbsoluteLayout.SetLayoutFlags(labelDescription, AbsoluteLayoutFlags.None);
            // Same rectangle as the background, so the text overlays the picture. pos_y advances
            // only once for the pair.
            AbsoluteLayout.SetLayoutBounds(labelDescription, new Rectangle(pos_x, pos_y, width, height));
            pos_y += height;

            var lineGroup1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup1);
            height = lineGroup1.HeightRequest;
            // WidthProportional with a width of 1 stretches the view across the full width of the
            // parent. Height stays absolute, taken from the group's HeightRequest.
            AbsoluteLayout.SetLayoutFlags(lineGroup1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineGroup1, new Rectangle(pos_x, pos_y, 1, height));
            pos_y += height;
            
            var imageGrid = (Layout)mDetailLabels.GetValueOrDefault(LabelId.ImageGrid);
            // Fixed height for the picture grid. Its lowest captions start at 270 inside it, which
            // leaves 65 for their text and spacing.
            height = 335;
            AbsoluteLayout.SetLayoutFlags(imageGrid, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(imageGrid, new Rectangle(pos_x, pos_y, 1, height));
            pos_y += height;

            var lineGroup2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.LineGroup2);
            height = lineGroup2.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(lineGroup2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineGroup2, new Rectangle(pos_x, pos_y, 1, height));
            pos_y += height;

            var lblAppSetting = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblAppSetting);
            height = 45;
            AbsoluteLayout.SetLayoutFlags(lblAppSetting, AbsoluteLayoutFlags.WidthProportional);
            // The label's height is automatic, but pos_y advances by the fixed 45 set above. Text
            // taller than that would run into the button.
            AbsoluteLayout.SetLayoutBounds(lblAppSetting, new Rectangle(pos_x, pos_y, 1, AbsoluteLayout.AutoSize));
            pos_y += height;

            var btnAppSetting = (GuideButton)mDetailLabels.GetValueOrDefault(LabelId.BtnAppSetting);
            // The button gets an explicit 40 height, unlike the labels around it.
            height = 40;
            AbsoluteLayout.SetLayoutFlags(btnAppSetting, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(btnAppSetting, new Rectangle(pos_x, pos_y, 1, height));
            pos_y += height;

            var lblSubTitle1 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.SubTitle1);
            // Same fixed 45 advance with automatic height as the app setting label.
            height = 45;
            AbsoluteLayout.SetLayoutFlags(lblSubTitle1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lblSubTitle1, new Rectangle(pos_x, pos_y, 1, AbsoluteLayout.AutoSize));
            pos_y += height;

            var lineDescription1 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line1);
            height = lineDescription1.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(lineDescription1, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineDescription1, new Rectangle(pos_x, pos_y, 1, height));
            pos_y += height;

            var lineDescription2 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line2);
            height = lineDescription2.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(lineDescription2, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineDescription2, new Rectangle(pos_x, pos_y, 1, height));
            pos_y += height;

            var lineDescription3 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line3);
            height = lineDescription3.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(lineDescription3, AbsoluteLayoutFlags.WidthProportional);
            AbsoluteLayout.SetLayoutBounds(lineDescription3, new Rectangle(pos_x, pos_y, 1, height));
            pos_y += height;

            var lineDescription4 = (Layout)mDetailLabels.GetValueOrDefault(LabelId.Line4);
            height = lineDescription4.HeightRequest;
            AbsoluteLayout.SetLayoutFlags(lineDescription4, AbsoluteLayoutFlags.WidthProportional);
            // pos_y is not advanced after the last row; its height is added in the total below
            // instead.
            AbsoluteLayout.SetLayoutBounds(lineDescription4, new Rectangle(pos_x, pos_y, 1, height));

            // Total content height: the last row's top plus its height plus 35 of bottom space.
            // For example, a background of 115, header groups of 40 each and step rows of 80 each
            // give 115 + 40 + 335 + 40 + 45 + 40 + 45 + 80 × 3 = 900 for the last row's top.
            // Adding 80 + 35 gives 1015.
            double posYLast = pos_y + height + 35;

            var detailLabel = DetailLayouts().GetValueOrDefault(CateId.Detail);
            AbsoluteLayout.SetLayoutFlags(detailLabel, AbsoluteLayoutFlags.WidthProportional);
            // Sets the Detail container to full width and to the height just summed, which takes
            // the place of DetailViewHeight's 0.
            AbsoluteLayout.SetLayoutBounds(detailLabel, new Rectangle(0, 0, 1, posYLast));

            // Releases the views stored in the dictionary. LayoutLabels must run only once after
            // each SetLabels, since a second call would find no dictionary.
            mDetailLabels = null;
        }
    }
}
