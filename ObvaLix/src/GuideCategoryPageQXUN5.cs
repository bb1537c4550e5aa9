/*
 * Builds a single-category guide screen for one watch model: a centered watch image, six caption
 * labels placed around it, three row buttons that push further guide pages, and a button that
 * opens a web page after the user confirms. The overrides supply the category, the watch mode and
 * fixed sizes. InitializeView, SetLabels and LayoutLabels must run in that order: the first
 * creates mDetailLabels, the second creates each view, adds it to mDetailLayouts and registers it
 * under a LabelId, and the third reads the views back by key to set their absolute bounds, then
 * clears the dictionary.
 */
using System;
using System.Collections.Generic;
using DordarioEventLogger;
using Xamarin.Essentials;
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;
using static DORDARIO_Lib.WatchConstants;
using static ObvaLix.GarrezoAppPage;

namespace ObvaLix
{
internal sealed class GuideCategoryPageQXUN5 : GuideCategoryPage
{
	/// <summary>
	/// Each of these two static arrays holds one entry, so the page has one category, WorldTime,
	/// with one matching watch mode.
	/// </summary>
	private static readonly List<CateId> mCategories = new List<CateId>{
		CateId.WorldTime,
	};
	private static readonly WatchView.WatchMode[] mWatchModes = new WatchView.WatchMode[]{
		WatchView.WatchMode.GuideCate_WorldTime,
	};

	/// <summary>
	/// Keys that link a view created in SetGuideLabels_Top to its placement in
	/// LayoutGuideLabels_Top. Values start at 0, but the code here uses them only as dictionary
	/// keys.
	/// </summary>
	public	enum LabelId
	{
		Top_DisplaySwitching = 0,
		Top_AzimuthMeasurement,
		Top_Connection,
		Top_ModeSwitching,
		Top_AltitudeMeasurement,
		Top_Light,
		Top_Button1,
		Top_Button2,
		Top_Button3,
		Top_Button4,
	}

	/// <summary>
	/// Lives only between InitializeView and the end of LayoutLabels. Adding to it after
	/// LayoutLabels has nulled it throws NullReferenceException. Calling SetLabels twice without a
	/// fresh InitializeView throws ArgumentException, because Dictionary.Add rejects duplicate
	/// keys.
	/// </summary>
	private Dictionary<LabelId, Xamarin.Forms.View> mDetailLabels;


	public GuideCategoryPageQXUN5(ShowType show_type)
		: base(show_type)
	{
	}

	override protected List<CateId> Categories()
	{
		return mCategories;
	}

	override protected WatchView.WatchMode[] WatchModes()
	{
		return mWatchModes;
	}

	override protected double DetailViewHeight()
	{
		// Fixed total height of the detail area, 797.
		return (792.0+5.0);
	}

	override protected double CategoryBarHeight()
	{
		// With a single category, the category bar gets zero height, font size and grid position.
		return 0.0;
	}

	override protected int CategoryBarColumn()
	{
		return 0;
	}

	override protected int CategoryBarRow()
	{
		return 0;
	}

	override protected double CategoryFontSize()
	{
		return 0.0;
	}

	override protected void InitializeView()
	{
		double guide_text_ymin = 0.0;
		// The single content entry places the 320x362 watch image at y 0. With XProportional, the
		// x of 0.5 centers it horizontally instead of being read as half a unit.
		mGuideContent = new Dictionary<CateId, GuideCategoryPage.GuideContent> {
			{ CateId.WorldTime	
				, new GuideCategoryPage.GuideContent {
						CategoryName = "Top",
						ImageSourceName = "qx_un5_guide_watch_base",
						ImagePosX = 0.5,
						ImagePosY = guide_text_ymin,
						ImageWidth = 320.0,
						ImageHeight = 362.0,
						LayoutFlags = AbsoluteLayoutFlags.XProportional
					}
			},
		};

			mDetailLabels = new Dictionary<LabelId, Xamarin.Forms.View> {
		};
	}

	override protected void SetLabels()
	{
		SetGuideLabels_Top();
	}

	/// <summary>
	/// Evaluates to 158 (80+13+30+35). It is the y reference from which the captions around the
	/// watch are placed.
	/// </summary>
	private readonly double WATCH_CENTER_ABSOLUTE_Y = (80.0+13.0+30.0+35.0);

	override protected void LayoutLabels()
	{
		LayoutGuideLabels_Top();

		// Index 0 is the only entry in mCategories.
		SwitchCategorySelector(0);

		// Dropped once positions are set, so the dictionary keeps no references to the views after
		// layout.
		mDetailLabels = null;
	}

	private void SetGuideLabels_Top()
	{
		{
			// The local variable names do not match the texts they hold. What links each view to
			// its layout is the LabelId it is stored under further down.
			var label_set_time = new DordarioLabel {
				AutomationId = "ATLabel_TopLabel1",
				Text = AppResources.guide_switch_display_2,
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(label_set_time);

			var label_dst_setting = new DordarioLabel {
				AutomationId = "ATLabel_TopLabel2",
				Text = AppResources.guide_heading_measurement,
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(label_dst_setting);

			var label_hands_shift = new DordarioLabel {
				AutomationId = "ATLabel_TopLabel3",
				Text = AppResources.guide_connect_press_and_hold_for_2_seconds,
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
			};
			// This caption is end-aligned, and LayoutGuideLabels_Top gives it a fixed width of 107
			// so the alignment has room to take effect.
			mDetailLayouts[CateId.WorldTime].Children.Add(label_hands_shift);

			var label_multi_city = new DordarioLabel {
				AutomationId = "ATLabel_TopLabel4",
				Text = AppResources.guide_mode_switch,
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(label_multi_city);

			var label_home_non = new DordarioLabel {
				AutomationId = "ATLabel_TopLabel5",
				Text = AppResources.guide_altitude_measurement,
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(label_home_non);

			var label_light = new DordarioLabel {
				AutomationId = "ATLabel_TopLabel6",
				Text = AppResources.guide_light,
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Center,
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(label_light);

			// Each row button spans the full content width. Its lambda pushes a separate guide
			// page only when the row is tapped.
			var label_button1 =	CreateLineButton("qx_un5_guide_image01",
				 App.Model.Navigation.ContentsArea.Width,
				 AppResources.guide_log_data,
				 "ATLabel_TitleLabel1",
				 AppResources.guide_allows_you_to_log_altitude_and_position_information_during_activities,
				 "ATLabel_DescriptionLabel1",
				() => {
					var page = new GuideToLogQXUN5();
					Navigation.Push(page);
				});
			mDetailLayouts[CateId.WorldTime].Children.Add(label_button1);

			var label_button2 =	CreateLineButton("qx_un5_guide_image02",
				 App.Model.Navigation.ContentsArea.Width,
				 AppResources.guide_return_to_registered_location,
				 "ATLabel_TitleLabel2",
				 AppResources.guide_after_registering_a_point_you_have_visited_this_function,
				 "ATLabel_DescriptionLabel2",
				() => {
					var page = new GuideReturnRecordPlaceQXUN5();
					Navigation.Push(page);
				});
			mDetailLayouts[CateId.WorldTime].Children.Add(label_button2);

			var label_button3 =	CreateLineButton("qx_un5_guide_image03",
				 App.Model.Navigation.ContentsArea.Width,
				 AppResources.guide_customizing_the_watch_settings,
				 "ATLabel_TitleLabel3",
				 AppResources.guide_the_mode_and_display_settings_can_be_customized,
				 "ATLabel_DescriptionLabel3",
				() => {
					var page = new GuideCustomizeClockSettingsQXUN5();
					Navigation.Push(page);
				});
			mDetailLayouts[CateId.WorldTime].Children.Add(label_button3);

			// Only this button is wired to OpenSite_Clicked, which is why that handler can cast
			// its sender to OpenWebSiteButton.
			var label_button4 = new OpenWebSiteButton {
				AutomationId = "ATButton_DiveDetail1",
				CaptionAutomationId = "ATLabel_DiveDetail1",
				Module = "5635",
				Model = WatchModel.QXUN5
			};
			label_button4.Clicked += OpenSite_Clicked;
			mDetailLayouts[CateId.WorldTime].Children.Add(label_button4);

			// The key order here must match the casts in LayoutGuideLabels_Top. The first six keys
			// are read back as DordarioLabel, the next three as DordarioSettingLineButton and the
			// last as OpenWebSiteButton, so a different view type under a key throws
			// InvalidCastException.
			mDetailLabels.Add(LabelId.Top_DisplaySwitching, label_set_time);
			mDetailLabels.Add(LabelId.Top_AzimuthMeasurement, label_dst_setting);
			mDetailLabels.Add(LabelId.Top_Connection, label_hands_shift);
			mDetailLabels.Add(LabelId.Top_ModeSwitching, label_multi_city);
			mDetailLabels.Add(LabelId.Top_AltitudeMeasurement, label_home_non);
			mDetailLabels.Add(LabelId.Top_Light, label_light);
			mDetailLabels.Add(LabelId.Top_Button1, label_button1);
			mDetailLabels.Add(LabelId.Top_Button2, label_button2);
			mDetailLabels.Add(LabelId.Top_Button3, label_button3);
			mDetailLabels.Add(LabelId.Top_Button4, label_button4);
		}
	}

	/// <summary>
	/// Records the analytics action before the prompt, so it is counted even if the user cancels. A
	/// false answer from the OK/Cancel alert returns without opening anything.
	/// </summary>
	private async	void	OpenSite_Clicked(object aSender, EventArgs aArg)
	{
		var analytics =	AdobeAnalytics.AdobeMobileAnalytics.Instance;
		analytics.ActionShowWebGuide();

		var answer = await DisplayAlert(null, AppResources.display_dordario_site, AppResources.ok, AppResources.cancel);
		if(answer == false) {
			return;
		}
		var dest = (OpenWebSiteButton) aSender;

		Device.OpenUri(new Uri(dest.Url));
	}

	private double CalcWatchTopYpos(double aCenterY, double aHeight)
	{
		// Top edge from a center and a height. For example, center 158 with height 362 gives 158 −
		// 181 = −23.
		return aCenterY - (aHeight / 2.0);
	}

	private void LayoutGuideLabels_Top()
	{
		var dep_service = DependencyService.Get<IDependencyUtils>();

		// The height passed is 0, so the result equals WATCH_CENTER_ABSOLUTE_Y, 158.
		var watch_top_y = CalcWatchTopYpos(WATCH_CENTER_ABSOLUTE_Y, 0);
		
		var wlt = (DordarioLabel) mDetailLabels.GetValueOrDefault( LabelId.Top_DisplaySwitching);
		// Each caption's height is measured at the same width that is passed to the position
		// helper, so the position accounts for how many lines the text wraps to. The extra 2.0
		// here, and 1.0 below, widen the measured width slightly.
		var wlt_width = GetWidth(wlt) + 2.0;
		var wlt_height = dep_service.GetHeight2(wlt, wlt_width);
		// 134.0*56.0/56.0 evaluates to 134.0.
		var wlt_posi = ToScreenPositonTopLeft(watch_top_y,
 			140.0,
 			134.0*56.0/56.0,
 			wlt_width,
 			wlt_height);
		AbsoluteLayout.SetLayoutFlags(wlt, AbsoluteLayoutFlags.None);
		AbsoluteLayout.SetLayoutBounds( wlt, new Rectangle(
			wlt_posi.X,
			wlt_posi.Y,
			AbsoluteLayout.AutoSize,
			AbsoluteLayout.AutoSize)
		);

		var dst = (DordarioLabel) mDetailLabels.GetValueOrDefault( LabelId.Top_AzimuthMeasurement);
		var dst_width = GetWidth(dst) + 1.0;
		var dst_height = dep_service.GetHeight2(dst, dst_width);
		var dst_posi = ToScreenPositonTopRight(watch_top_y,
			140.0,
			134.0*56.0/56.0,
			dst_width,
			dst_height);
		AbsoluteLayout.SetLayoutFlags(dst, AbsoluteLayoutFlags.None);
		AbsoluteLayout.SetLayoutBounds( dst, new Rectangle(
			dst_posi.X,
			dst_posi.Y,
			AbsoluteLayout.AutoSize,
			AbsoluteLayout.AutoSize)
		);

		var hs = (DordarioLabel) mDetailLabels.GetValueOrDefault( LabelId.Top_Connection);
		// Fixed width of 95+12 = 107. It is also used as the layout width, so the text wraps at
		// the same width it was measured at.
		var hs_width = 95.0+12.0;
		var hs_height = dep_service.GetHeight2(hs, hs_width);
		var hs_posi = ToScreenPositonBottomRight(watch_top_y,
			140.0,
			165.0,
			hs_width,
			hs_height);
		AbsoluteLayout.SetLayoutFlags(hs, AbsoluteLayoutFlags.None);
		AbsoluteLayout.SetLayoutBounds( hs, new Rectangle(
			hs_posi.X,
			hs_posi.Y,
			hs_width,
			AbsoluteLayout.AutoSize)
		);

		var ma = (DordarioLabel) mDetailLabels.GetValueOrDefault( LabelId.Top_ModeSwitching);
		var ma_width = GetWidth(ma);
		var ma_height = dep_service.GetHeight2(ma, ma_width);
		var ma_posi = ToScreenPositonBottomLeft(watch_top_y,
 			140.0,
 			134.0,
 			ma_width,
 			ma_height);
		AbsoluteLayout.SetLayoutFlags(ma, AbsoluteLayoutFlags.None);
		AbsoluteLayout.SetLayoutBounds( ma, new Rectangle(
			ma_posi.X,
			ma_posi.Y,
			AbsoluteLayout.AutoSize,
			AbsoluteLayout.AutoSize)
		);

		var ns = (DordarioLabel) mDetailLabels.GetValueOrDefault( LabelId.Top_AltitudeMeasurement);
		var ns_width = GetWidth(ns);
		var ns_height = dep_service.GetHeight2(ns, ns_width);
		var ns_posi = ToScreenPositonBottomRight(watch_top_y,
			124.0,
			123.0,
			ns_width,
			ns_height);
		AbsoluteLayout.SetLayoutFlags(ns, AbsoluteLayoutFlags.None);
		AbsoluteLayout.SetLayoutBounds( ns, new Rectangle(
			ns_posi.X,
			ns_posi.Y,
			AbsoluteLayout.AutoSize,
			AbsoluteLayout.AutoSize)
		);

		var lt = (DordarioLabel) mDetailLabels.GetValueOrDefault( LabelId.Top_Light);
		// The light caption uses a fixed width of 51, and half of it, 25.5, as the horizontal
		// offset.
		var lt_width = 51.0;
		var lt_height = dep_service.GetHeight2(lt, lt_width);
		var lt_posi = ToScreenPositonBottomLeft(watch_top_y,
			lt_width/2,
			165.0,
			lt_width,
			lt_height);
		AbsoluteLayout.SetLayoutFlags(lt, AbsoluteLayoutFlags.None);
		AbsoluteLayout.SetLayoutBounds( lt, new Rectangle(
			lt_posi.X,
			lt_posi.Y,
			lt_width,
			AbsoluteLayout.AutoSize)
		);

		var op1 = (DordarioSettingLineButton) mDetailLabels.GetValueOrDefault( LabelId.Top_Button1);
		// The three rows are 90 high and stacked 10 apart: y = 366, then 366+90+10 = 466, then
		// 466+90+10 = 566.
		var (wop1, hop1, xop1, yop1) = (
			App.Model.Navigation.ContentsArea.Width,
			90.0,
			0.0,
			350.0+16.0);
		AbsoluteLayout.SetLayoutFlags(op1, AbsoluteLayoutFlags.None);
		AbsoluteLayout.SetLayoutBounds( op1, new Rectangle(
			xop1, yop1,
			wop1, hop1)
		);

		var op2 = (DordarioSettingLineButton) mDetailLabels.GetValueOrDefault( LabelId.Top_Button2);
		var (wop2, hop2, xop2, yop2) = (
			App.Model.Navigation.ContentsArea.Width,
			90.0,
			0.0,
			yop1+hop1+10.0);
		AbsoluteLayout.SetLayoutFlags(op2, AbsoluteLayoutFlags.None);
		AbsoluteLayout.SetLayoutBounds( op2, new Rectangle(
			xop2, yop2,
			wop2, hop2)
		);

		var op3 = (DordarioSettingLineButton) mDetailLabels.GetValueOrDefault( LabelId.Top_Button3);
		var (wop3, hop3, xop3, yop3) = (
			App.Model.Navigation.ContentsArea.Width,
			90.0,
			0.0,
			yop2+hop2+10.0);
		AbsoluteLayout.SetLayoutFlags(op3, AbsoluteLayoutFlags.None);
		AbsoluteLayout.SetLayoutBounds( op3, new Rectangle(
			xop3, yop3,
			wop3, hop3)
		);

		var opm = (OpenWebSiteButton) mDetailLabels.GetValueOrDefault( LabelId.Top_Button4);
		// The web button sits 30 below the last row, at 566+90+30 = 686.
		var (xopm, yopm) = (
			0.0,
			yop3+hop3+30.0);
		// The x of 0.5 is proportional, which centers the button horizontally, while its y stays
		// absolute.
		AbsoluteLayout.SetLayoutFlags(opm, AbsoluteLayoutFlags.XProportional);
		AbsoluteLayout.SetLayoutBounds( opm, new Rectangle(
			0.5, yopm,
			AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

		// The background is made visible only after every child has bounds. GetValueOrDefault
		// returns null for a missing key, so this relies on the base class having created an entry
		// for WorldTime.
		var top_detail = mDetailBackground.GetValueOrDefault(CateId.WorldTime);
		top_detail.IsVisible = true;
	}

	private DordarioSettingLineButton CreateLineButton(string aImage, double aWidth, string aTitle, string aTitleAutomationId, string aDescription, string aDescriptionAutomationId, Action aClicked)
	{
		// The text width is what remains after the 85 left and 15 right margins set on layout_text
		// below. For a width of 360, that leaves 260 for fitting the title and description.
		var text_width = aWidth - 85.0 - 15.0;

		var title = new DordarioLabel {
			AutomationId = aTitleAutomationId,
			Text = aTitle,
			DesignFont = DordarioLabel.HIRA_KAKU_PRO_N_W6,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			FontSize = 13.0
		};
		GuideFitFontSize(title, text_width, 2, 10, true);

		var description = new DordarioLabel {
			AutomationId = aDescriptionAutomationId,
			Text = aDescription,
			HorizontalOptions = LayoutOptions.FillAndExpand,
			FontSize = 12.0,
			LineSpacingExtra = 3.0,
		};
		GuideFitFontSize(description, text_width, 3, 9, true);

		var layout_text = new StackLayout{
			Orientation = StackOrientation.Vertical,
			VerticalOptions = LayoutOptions.Start,
			Margin = new Thickness(85.0, 0.0, 15.0, 0.0),
			Spacing = 10.0,
			Children = { title, description }
		};
		// Proportional bounds make the text block span the button's full width and center it
		// vertically at y 0.5. The margins then keep the text clear of the image on the left.
		AbsoluteLayout.SetLayoutFlags(layout_text, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
		AbsoluteLayout.SetLayoutBounds( layout_text, new Rectangle(0.0, 0.5, 1.0, AbsoluteLayout.AutoSize));

		var	button = new DordarioSettingLineButton {
				HorizontalOptions = LayoutOptions.FillAndExpand,
				Padding = new Thickness (0, 0, 0, 0),
				BackgroundColor = Color.FromRgb(0x20, 0x20, 0x20),
				Children = {
					new DordarioImage {
						Source = aImage,
					},
					layout_text
				}
		};
		button.Clicked += (object s, EventArgs a) => {
			// A null action leaves the button tappable but without effect.
			if(aClicked != null) {
				aClicked();
			}
		};

		return button;
	}
}
}
