/*
 * Builds the QXSL9 guide page: a two-row bar of five category checkboxes, a watch view centered
 * horizontally, and for each category a layer of balloons and plain labels placed around the watch
 * center. InitializeView fills the per-category image data, creates the watch view and an empty
 * mDetailLabels map. SetLabels then creates every view, adds it to its category's detail layout
 * and records it in that map under a LabelId. LayoutLabels reads the map to size and place each
 * view, then drops it, so the three must run in that order. In every category the time-adjustment
 * balloon is covered by a tap control, and a click on it passes a new GuideTimeReceptionPageQXSL9
 * to OnTapAction.
 */
using BraroVex;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using ObvaLix.Resx;
using System.Linq;

namespace ObvaLix
{
	/// <summary>
	/// Sealed page that returns the QXSL9-specific values and views through the overridden hooks of
	/// GuideCategoryPage, and owns the LabelId-keyed map that lives only between SetLabels and
	/// LayoutLabels.
	/// </summary>
	internal sealed class GuideCategoryPageQXSL9 : GuideCategoryPage
	{
		/// <summary>
		/// Platform service resolved through DependencyService when the page is constructed. The
		/// layout methods use its GetHeight2 to measure a plain label's height at a given width,
		/// because each label's placement depends on its measured size.
		/// </summary>
		private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();

		/// <summary>
		/// Keys for mDetailLabels, grouped by category prefix. Bln keys hold balloons or their tap
		/// areas and Lbl keys hold plain labels, as the casts in the layout methods show. Each key
		/// a SetGuideLabels_ method uses is added once; adding one again would make Dictionary.Add
		/// throw.
		/// </summary>
		private enum LabelId
		{
			WatchMode_BlnMode,
			WatchMode_BlnSelectView,
			WatchMode_BlnTimeAdjustment,
			WatchMode_BlnTimeAdjustmentTapArea,
			WatchMode_BlnPhoneFinder,
			WatchMode_BlnConfirmName,
			WatchMode_BlnLight,
			WatchMode_LblBatteryIndicator,
			WatchMode_LblDate,
			WorldTime_BlnMode,
			WorldTime_BlnCityName,
			WorldTime_BlnTimeAdjustment,
			WorldTime_BlnTimeAdjustmentTapArea,
			WorldTime_BlnCityPlusFF,
			WorldTime_BlnCityPlus,
			WorldTime_LblWorldTimeMode,
			WorldTime_LblWorldTime,
			StopWatch_BlnMode,
			StopWatch_BlnSplitReset,
			StopWatch_BlnTimeAdjustment,
			StopWatch_BlnTimeAdjustmentTapArea,
			StopWatch_BlnStartStop,
			StopWatch_LblMode,
			StopWatch_LblStopWatch,
			Timer_BlnMode,
			Timer_BlnReset,
			Timer_BlnTimeAdjustment,
			Timer_BlnTimeAdjustmentTapArea,
			Timer_BlnStartStop,
			Timer_LblTimerMode,
			Timer_LblTimer,
			Alarm_BlnMode,
			Alarm_BlnSwapOnOff,
			Alarm_BlnTimeAdjustment,
			Alarm_BlnTimeAdjustmentTapArea,
			Alarm_BlnSelect,
			Alarm_LblAlarmMode,
			Alarm_LblAlarm,
			DataRecall_BlnMode,
			DataRecall_BlnSelectNumber,
			DataRecall_LblDataSearchPlus,
			DataRecall_LblDataSearchMinus,
			DataRecall_LblDataRecallNumber
		}

		/// <summary>
		/// The five categories in bar order. CategoryBarLayout walks this list and the position
		/// picks the cell: the first two fill the upper row and the next three the lower row. The
		/// list is static, so all instances share it.
		/// </summary>
		private static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>() { GuideCategoryPage.CateId.WatchMode, CateId.WorldTime, CateId.StopWatch, CateId.Timer, CateId.Alarm };
		/// <summary>
		/// Watch modes for the same five categories, listed in the same order as mCategories and
		/// returned by WatchModes.
		/// </summary>
		private static readonly WatchView.WatchMode[] mWatchModes = new WatchView.WatchMode[] { WatchView.WatchMode.GuideCate_WatchMode, WatchView.WatchMode.GuideCate_WorldTime, WatchView.WatchMode.GuideCate_StopWatch, WatchView.WatchMode.GuideCate_Timer, WatchView.WatchMode.GuideCate_Alarm };

		/// <summary>
		/// Created empty in InitializeView, filled by SetLabels, then read and set to null by
		/// LayoutLabels, so it exists for one create-and-place pass only.
		/// </summary>
		private Dictionary<LabelId, View> mDetailLabels;

		/// <summary>
		/// Converts a watch-relative Y into this page's layout coordinates by subtracting half the
		/// height, the status and navigation bar heights and 61.5, the same value CategoryBarHeight
		/// returns. With aCenterY 316 and aHeight 504 the result is 2.5 minus both bar heights, the
		/// watch view's top. With aHeight 0 it is 254.5 minus both bars, the watch center, which
		/// every layout method uses as baseTop.
		/// </summary>
		private static double CalcWatchTopYpos(double aCenterY, double aHeight)
		{
			return aCenterY - aHeight / 2 - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5;
		}

		/// <summary>
		/// No view is built here; the overridden hooks below create them.
		/// </summary>
		public GuideCategoryPageQXSL9(ShowType aShowType) : base(aShowType)
		{
		}

		/// <summary>
		/// Builds the category bar as an AbsoluteLayout of checkboxes in a two-over-three grid,
		/// then adds the divider and border lines. Each checkbox and its label are also stored in
		/// mCategoryItems and mCategoryLabels keyed by category, so they can be looked up by
		/// category later.
		/// </summary>
		protected override AbsoluteLayout CategoryBarLayout()
		{
			double barheight = CategoryBarHeight();
			// The grid shape is held in these locals, not read from CategoryBarColumn and
			// CategoryBarRow, so a change to the bar's shape has to be made in both places.
			var upperColumn = 2;
			var lowerColumn = 3;
			var row = 2;
			var count = 5;
			// Cell sizes are proportional fractions of the bar: 0.5 wide in the upper row, about
			// 0.333 wide in the lower row, and 0.5 of the 61.5 height, which is 30.75, for each
			// row.
			var upperWidth = 1.0 / upperColumn;
			var lowerWidth = 1.0 / lowerColumn;
			var itemHeight = 1.0 / row;
			var fontSize = CategoryFontSize();
			AbsoluteLayout result = new AbsoluteLayout
			{
				HeightRequest = barheight,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};
			AbsoluteLayout.SetLayoutFlags(result, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(result, new Rectangle(0, 0, AbsoluteLayout.AutoSize, 1));
			// idx is the position in Categories(), which decides the grid cell. The separator
			// loops below reuse it as their counter.
			var idx = 0;
			foreach (var cate in Categories())
			{
				// The automation ids embed the numeric CateId value, so renumbering the enum
				// changes the ids.
				var label = new DordarioLabel
				{
					AutomationId = "ATLabel_Cate" + ((int)cate),
					Text = mGuideContent[cate].CategoryName,
					NonJapaneseFontFamily = mGuideContent[cate].NonJapaneseFontFamilyForCategory,
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = fontSize
				};
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.SizeProportional);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(0, 0, 1, 1));
				mCategoryLabels.Add(cate, label);
				var checkbox = new DordarioCheckboxContainer
				{
					AutomationId = "ATCheckbox_Cate" + ((int)cate),
					StateMode = CheckBoxMode.RadioButton,
					RadioGroup = this
				};
				checkbox.Children.Add(label);
				// Indices 0 and 1 go to the upper row. x is idx mod 2 divided by 1, giving 0 and
				// 1, which under proportional flags means left-aligned and right-aligned. y is 0
				// for both because idx / 2 is integer division.
				if (idx < 2)
				{
					var x = (double)(idx % upperColumn) / (upperColumn - 1);
					var y = (double)(idx / upperColumn) * (row - 1);
					AbsoluteLayout.SetLayoutFlags(checkbox, AbsoluteLayoutFlags.All);
					AbsoluteLayout.SetLayoutBounds(checkbox, new Rectangle(x, y, upperWidth, itemHeight));
				}
				else if (idx < count)
				{
					// The lower row shifts idx by one so its first item lands in column 0. Indices
					// 2, 3 and 4 give (3 mod 3)/2 = 0, (4 mod 3)/2 = 0.5 and (5 mod 3)/2 = 1, that
					// is left, center and right. A proportional y of 1 pins the row to the bottom
					// of the bar.
					var x = (double)((idx + 1) % lowerColumn) / (lowerColumn - 1);
					var y = (row - 1);
					AbsoluteLayout.SetLayoutFlags(checkbox, AbsoluteLayoutFlags.All);
					AbsoluteLayout.SetLayoutBounds(checkbox, new Rectangle(x, y, lowerWidth, itemHeight));
				}
				else
				{
					checkbox.IsVisible = false;
					AbsoluteLayout.SetLayoutFlags(checkbox, AbsoluteLayoutFlags.All);
					AbsoluteLayout.SetLayoutBounds(checkbox, new Rectangle(0, 0, upperWidth, itemHeight));
				}
				mCategoryItems.Add(cate, checkbox);
				result.Children.Add(checkbox);
				++idx;
			}
			// TapAreaの枠線
			for (idx = 1; idx < upperColumn; ++idx)
			{
				var sep = new DordarioSeparator();
				// Upper-row divider: one vertical line at proportional x 1/2, starting at y 0,
				// with an absolute width of 0.5 and a proportional height of 0.5, so it spans only
				// the top row.
				var x = (double)idx / upperColumn;
				AbsoluteLayout.SetLayoutFlags(sep, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.HeightProportional);
				AbsoluteLayout.SetLayoutBounds(sep, new Rectangle(x, 0, 0.5, 0.5));
				result.Children.Add(sep);
			}
			for (idx = 1; idx < lowerColumn; ++idx)
			{
				var sep = new DordarioSeparator();
				// Lower-row dividers at x 1/3 and 2/3. The proportional Y of 1 aligns each
				// half-height line to the bottom, so it covers only the lower row.
				var x = (double)idx / lowerColumn;
				AbsoluteLayout.SetLayoutFlags(sep, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.HeightProportional);
				AbsoluteLayout.SetLayoutBounds(sep, new Rectangle(x, 1, 0.5, 0.5));
				result.Children.Add(sep);
			}
			// 枠外線
			for (idx = 0; idx <= row; ++idx)
			{
				var sep = new DordarioSeparator();
				// Horizontal lines at y 0, 0.5 and 1 of the bar height, running the full width
				// with an absolute thickness of 0.5. The loop runs row + 1 times, which gives the
				// top, middle and bottom borders.
				var y = (double)idx / row;
				AbsoluteLayout.SetLayoutFlags(sep, AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
				AbsoluteLayout.SetLayoutBounds(sep, new Rectangle(0, y, 1, 0.5));
				result.Children.Add(sep);
			}
			return result;
		}

		/// <summary>
		/// Returns the static list instance itself, not a copy.
		/// </summary>
		protected override List<GuideCategoryPage.CateId> Categories()
		{
			return mCategories;
		}

		protected override WatchView.WatchMode[] WatchModes()
		{
			return mWatchModes;
		}

		/// <summary>
		/// Height of the detail area. It equals the 356 ImageHeight of each guide image and the
		/// span from 166 above to 190 below the watch center used by the layouts.
		/// </summary>
		protected override double DetailViewHeight()
		{
			return 356;
		}

		/// <summary>
		/// Returns 61.5, the same figure written as a separate literal in CalcWatchTopYpos.
		/// Changing only this value does not move anything that CalcWatchTopYpos positions.
		/// </summary>
		protected override double CategoryBarHeight()
		{
			return 61.5;
		}

		/// <summary>
		/// Three columns and two rows describe the lower, wider row; CategoryBarLayout does not
		/// read these values.
		/// </summary>
		protected override int CategoryBarColumn()
		{
			return 3;
		}

		protected override int CategoryBarRow()
		{
			return 2;
		}

		protected override double CategoryFontSize()
		{
			return 10;
		}

		/// <summary>
		/// Sets up the per-category guide data and the watch view, and creates the empty
		/// mDetailLabels that SetLabels needs before it can add entries.
		/// </summary>
		protected override void InitializeView()
		{
			// All five entries share one geometry: a 290 x 356 image centered by ImagePosX 0.5
			// with XProportional, and an absolute ImagePosY of CalcWatchTopYpos(316, 0) - 166, the
			// watch center minus 166, which is 88.5 minus both bar heights. Each image therefore
			// spans from 166 above to 190 below the watch center.
			mGuideContent = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>
			{
				{ CateId.WatchMode, new GuideContent{
					CategoryName = AppResources.guide_time_mode,
					ImageSourceName = "qx_sl9_guide_tm",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos(316, 0) - 166,
					ImageWidth = 290,
					ImageHeight = 356,
					LayoutFlags = AbsoluteLayoutFlags.XProportional
				} },
				{ CateId.WorldTime, new GuideContent{
					CategoryName = AppResources.guide_world_time,
					ImageSourceName = "qx_sl9_guide_wt",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos(316, 0) - 166,
					ImageWidth = 290,
					ImageHeight = 356,
					LayoutFlags = AbsoluteLayoutFlags.XProportional
				} },
				{ CateId.StopWatch, new GuideContent{
					CategoryName = AppResources.guide_stopwatch,
					ImageSourceName = "qx_sl9_guide_sw",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos(316, 0) - 166,
					ImageWidth = 290,
					ImageHeight = 356,
					LayoutFlags = AbsoluteLayoutFlags.XProportional
				} },
				{ CateId.Timer, new GuideContent{
					CategoryName = AppResources.guide_timer,
					ImageSourceName = "qx_sl9_guide_timer",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos(316, 0) - 166,
					ImageWidth = 290,
					ImageHeight = 356,
					LayoutFlags = AbsoluteLayoutFlags.XProportional
				} },
				{ CateId.Alarm, new GuideContent{
					CategoryName = AppResources.guide_alarm,
					ImageSourceName = "qx_sl9_guide_al",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos(316, 0) - 166,
					ImageWidth = 290,
					ImageHeight = 356,
					LayoutFlags = AbsoluteLayoutFlags.XProportional
				} }
			};
			// Creates the QXSL9 watch view in GuideCategory mode. The per-category modes in
			// mWatchModes are separate values.
			mWatchView = WatchView.Create(DORDARIO_Lib.WatchConstants.WatchModel.QXSL9, WatchView.WatchMode.GuideCategory);

			// The watch view is 290 wide and 504 high, centered horizontally by XProportional 0.5,
			// with its top at CalcWatchTopYpos(316, 504). Its vertical center, 2.5 + 252 = 254.5
			// minus both bars, is the same baseTop the labels are placed around.
			AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, CalcWatchTopYpos(316, 504), 290, 504));
			AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
			mDetailLabels = new Dictionary<LabelId, View>();
		}

		/// <summary>
		/// Creates the views for all five categories. Each call adds its own LabelId keys, so
		/// running this twice without a fresh InitializeView would repeat keys in Dictionary.Add.
		/// </summary>
		protected override void SetLabels()
		{
			SetGuideLabels_WatchMode();
			SetGuideLabels_WorldTime();
			SetGuideLabels_StopWatch();
			SetGuideLabels_Timer();
			SetGuideLabels_Alarm();
		}

		/// <summary>
		/// Places every view that SetLabels recorded, then calls SwitchCategorySelector with 0 and
		/// drops the map. Every key must already be present: a missing one gives null from
		/// GetValueOrDefault, and the GetWidth call that follows fails.
		/// </summary>
		protected override void LayoutLabels()
		{
			LayoutGuideLabels_WatchMode();
			LayoutGuideLabels_WorldTime();
			LayoutGuideLabels_StopWatch();
			LayoutGuideLabels_Timer();
			LayoutGuideLabels_Alarm();
			SwitchCategorySelector(0);
			// The views stay reachable through their category detail layouts. Another LayoutLabels
			// call would need a new InitializeView and SetLabels first, because the map is gone.
			mDetailLabels = null;
		}

		/// <summary>
		/// Builds the watch-mode layer: six balloons, one tap control and two plain labels, added
		/// in this order to the category's detail layout, then recorded under their LabelIds for
		/// LayoutGuideLabels_WatchMode.
		/// </summary>
		private void SetGuideLabels_WatchMode()
		{
			// Balloons on the left use Start options and those on the right use End, matching the
			// Left and Right corner helpers the layout method uses for each of them.
			var label1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WatchModeView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_WatchModeView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
			};
			mDetailLayouts[CateId.WatchMode].Children.Add(label1);
			// The detail joins two resource strings with a newline before ReplaceLineCode
			// processes the combined text.
			var label2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WatchModeView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = ReplaceLineCode(AppResources.guide_switch_display + "\n" + AppResources.guide_date_time),
				DetailAutomationId = "ATLabel_WatchModeView2Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
			};
			mDetailLayouts[CateId.WatchMode].Children.Add(label2);
			// The time-adjustment balloon has no title, uses NoTitleAndLinkAtBottom and
			// right-aligns its detail text. It is the balloon the tap control below covers.
			var label3 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail = ReplaceLineCode(AppResources.guide_time_adjustment + "\n" + AppResources.guide_connection),
				DetailAutomationId = "ATLabel_WatchModeView3Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				DetailHorizontalAlignment = TextAlignment.End
			};
			mDetailLayouts[CateId.WatchMode].Children.Add(label3);
			// The tap control is added right after label3, so it comes later among the children
			// and is drawn above the balloon, where it receives the taps. The layout method gives
			// it label3's bounds.
			var tap3 = new DordarioCompoundControl
			{
				AutomationId = "ATControl_Detail1"
			};
			// The five categories all attach this same handler, so every tap area opens the same
			// page.
			tap3.Clicked += View3TapArea_Clicked;
			mDetailLayouts[CateId.WatchMode].Children.Add(tap3);
			var label4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_hold_1_5s,
				TitleAutomationId = "ATLabel_WatchModeView4Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_phone_finder,
				DetailAutomationId = "ATLabel_WatchModeView4Detail",
				DetailHorizontalOptions = LayoutOptions.End,
			};
			mDetailLayouts[CateId.WatchMode].Children.Add(label4);
			var label5 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WatchModeView5Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_home_time_name_confirmation_2,
				DetailAutomationId = "ATLabel_WatchModeView5Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				DetailHorizontalAlignment = TextAlignment.End
			};
			mDetailLayouts[CateId.WatchMode].Children.Add(label5);
			var label6 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WatchModeView6Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_illumination,
				DetailAutomationId = "ATLabel_WatchModeView6Detail",
				DetailHorizontalOptions = LayoutOptions.End,
			};
			mDetailLayouts[CateId.WatchMode].Children.Add(label6);
			// Plain labels use the shared guide style. At layout time their size is measured
			// through the base GetWidth and mUtil, not through the balloon's own GetWidth and
			// GetHeight.
			var label7 = new DordarioLabel() { Text = ReplaceLineCode(AppResources.guide_battery_indictor), AutomationId = "ATLabel_WatchModeLabel1", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
			mDetailLayouts[CateId.WatchMode].Children.Add(label7);
			var label8 = new DordarioLabel() { Text = AppResources.guide_date, AutomationId = "ATLabel_WatchModeLabel2", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
			mDetailLayouts[CateId.WatchMode].Children.Add(label8);

			// Records each view under its key so the layout pass can find it without scanning the
			// children.
			mDetailLabels.Add(LabelId.WatchMode_BlnMode, label1);
			mDetailLabels.Add(LabelId.WatchMode_BlnSelectView, label2);
			mDetailLabels.Add(LabelId.WatchMode_BlnTimeAdjustment, label3);
			mDetailLabels.Add(LabelId.WatchMode_BlnTimeAdjustmentTapArea, tap3);
			mDetailLabels.Add(LabelId.WatchMode_BlnPhoneFinder, label4);
			mDetailLabels.Add(LabelId.WatchMode_BlnConfirmName, label5);
			mDetailLabels.Add(LabelId.WatchMode_BlnLight, label6);
			mDetailLabels.Add(LabelId.WatchMode_LblBatteryIndicator, label7);
			mDetailLabels.Add(LabelId.WatchMode_LblDate, label8);
		}

		/// <summary>
		/// World-time layer, built the same way as the watch-mode one: five balloons, a tap control
		/// over the time-adjustment balloon and two labels, the first right-aligned and the second
		/// left-aligned.
		/// </summary>
		private void SetGuideLabels_WorldTime()
		{
			var label1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WorldTimeView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_WorldTimeView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(label1);
			var label2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WorldTimeView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_city_name,
				DetailAutomationId = "ATLabel_WorldTimeView2Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(label2);
			var label3 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail = ReplaceLineCode(AppResources.guide_time_adjustment + "\n" + AppResources.guide_connection),
				DetailAutomationId = "ATLabel_WorldTimeView3Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				DetailHorizontalAlignment = TextAlignment.End
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(label3);
			var tap3 = new DordarioCompoundControl
			{
				AutomationId = "ATControl_Detail2"
			};
			tap3.Clicked += View3TapArea_Clicked;
			mDetailLayouts[CateId.WorldTime].Children.Add(tap3);
			var label4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_hold_1_5s,
				TitleAutomationId = "ATLabel_WorldTimeView4Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_city_plus_fast,
				DetailAutomationId = "ATLabel_WorldTimeView4Detail",
				DetailHorizontalOptions = LayoutOptions.End,
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(label4);
			var label5 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WorldTimeView5Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_city_plus,
				DetailAutomationId = "ATLabel_WorldTimeView5Detail",
				DetailHorizontalOptions = LayoutOptions.End,
			};
			mDetailLayouts[CateId.WorldTime].Children.Add(label5);
			var label6 = new DordarioLabel() { Text = ReplaceLineCode(AppResources.guide_world_time_mode_2), AutomationId = "ATLabel_WorldTimeLabel1", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.End };
			mDetailLayouts[CateId.WorldTime].Children.Add(label6);
			var label7 = new DordarioLabel() { Text = AppResources.guide_world_time, AutomationId = "ATLabel_WorldTimeLabel2", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
			mDetailLayouts[CateId.WorldTime].Children.Add(label7);

			mDetailLabels.Add(LabelId.WorldTime_BlnMode, label1);
			mDetailLabels.Add(LabelId.WorldTime_BlnCityName, label2);
			mDetailLabels.Add(LabelId.WorldTime_BlnTimeAdjustment, label3);
			mDetailLabels.Add(LabelId.WorldTime_BlnTimeAdjustmentTapArea, tap3);
			mDetailLabels.Add(LabelId.WorldTime_BlnCityPlusFF, label4);
			mDetailLabels.Add(LabelId.WorldTime_BlnCityPlus, label5);
			mDetailLabels.Add(LabelId.WorldTime_LblWorldTimeMode, label6);
			mDetailLabels.Add(LabelId.WorldTime_LblWorldTime, label7);
		}

		/// <summary>
		/// Stopwatch layer: four balloons, the tap control and two labels. label2 sets an explicit
		/// Start detail alignment, which label2 in the watch-mode and world-time layers leaves
		/// unset.
		/// </summary>
		private void SetGuideLabels_StopWatch()
		{
			var label1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_StopWatchView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_StopWatchView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
			};
			mDetailLayouts[CateId.StopWatch].Children.Add(label1);
			var label2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_StopWatchView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_split_reset,
				DetailAutomationId = "ATLabel_StopWatchView2Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				DetailHorizontalAlignment = TextAlignment.Start
			};
			mDetailLayouts[CateId.StopWatch].Children.Add(label2);
			var label3 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail = ReplaceLineCode(AppResources.guide_time_adjustment + "\n" + AppResources.guide_connection),
				DetailAutomationId = "ATLabel_StopWatchView3Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				DetailHorizontalAlignment = TextAlignment.End
			};
			mDetailLayouts[CateId.StopWatch].Children.Add(label3);
			var tap3= new DordarioCompoundControl
			{
				AutomationId = "ATControl_Detail3"
			};
			tap3.Clicked += View3TapArea_Clicked;
			mDetailLayouts[CateId.StopWatch].Children.Add(tap3);
			var label4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_StopWatchView4Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_start_stop,
				DetailAutomationId = "ATLabel_StopWatchView4Detail",
				DetailHorizontalOptions = LayoutOptions.End,
			};
			mDetailLayouts[CateId.StopWatch].Children.Add(label4);
			var label5 = new DordarioLabel() { Text = ReplaceLineCode(AppResources.guide_stopwatch_mode), AutomationId = "ATLabel_StopWatchLabel1", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.End };
			mDetailLayouts[CateId.StopWatch].Children.Add(label5);
			var label6 = new DordarioLabel() { Text = ReplaceLineCode(AppResources.guide_stopwatch_min_s_1_10_1_1000), AutomationId = "ATLabel_StopWatchLabel2", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
			mDetailLayouts[CateId.StopWatch].Children.Add(label6);

			mDetailLabels.Add(LabelId.StopWatch_BlnMode, label1);
			mDetailLabels.Add(LabelId.StopWatch_BlnSplitReset, label2);
			mDetailLabels.Add(LabelId.StopWatch_BlnTimeAdjustment, label3);
			mDetailLabels.Add(LabelId.StopWatch_BlnTimeAdjustmentTapArea, tap3);
			mDetailLabels.Add(LabelId.StopWatch_BlnStartStop, label4);
			mDetailLabels.Add(LabelId.StopWatch_LblMode, label5);
			mDetailLabels.Add(LabelId.StopWatch_LblStopWatch, label6);
		}

		/// <summary>
		/// Timer layer, built like the stopwatch one. label5 sets no HorizontalTextAlignment, so
		/// its alignment comes from the guide style or the label default.
		/// </summary>
		private void SetGuideLabels_Timer()
		{
			var label1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_TimerView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_TimerView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
			};
			mDetailLayouts[CateId.Timer].Children.Add(label1);
			var label2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_TimerView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_reset,
				DetailAutomationId = "ATLabel_TimerView2Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
			};
			mDetailLayouts[CateId.Timer].Children.Add(label2);
			var label3 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail = ReplaceLineCode(AppResources.guide_time_adjustment + "\n" + AppResources.guide_connection),
				DetailAutomationId = "ATLabel_TimerView3Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				DetailHorizontalAlignment = TextAlignment.End
			};
			mDetailLayouts[CateId.Timer].Children.Add(label3);
			var tap3 = new DordarioCompoundControl
			{
				AutomationId = "ATControl_Detail4"
			};
			tap3.Clicked += View3TapArea_Clicked;
			mDetailLayouts[CateId.Timer].Children.Add(tap3);
			var label4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_TimerView4Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_start_stop,
				DetailAutomationId = "ATLabel_TimerView4Detail",
				DetailHorizontalOptions = LayoutOptions.End,
			};
			mDetailLayouts[CateId.Timer].Children.Add(label4);
			var label5 = new DordarioLabel() { Text = AppResources.guide_timer_mode, AutomationId = "ATLabel_TimerLabel1", Style = GuideStyle.GuideLabelStyle() };
			mDetailLayouts[CateId.Timer].Children.Add(label5);
			var label6 = new DordarioLabel() { Text = ReplaceLineCode(AppResources.guide_timer_h_min_s_1_10), AutomationId = "ATLabel_TimerLabel2", Style = GuideStyle.GuideLabelStyle() , HorizontalTextAlignment = TextAlignment.Start };
			mDetailLayouts[CateId.Timer].Children.Add(label6);

			mDetailLabels.Add(LabelId.Timer_BlnMode, label1);
			mDetailLabels.Add(LabelId.Timer_BlnReset, label2);
			mDetailLabels.Add(LabelId.Timer_BlnTimeAdjustment, label3);
			mDetailLabels.Add(LabelId.Timer_BlnTimeAdjustmentTapArea, tap3);
			mDetailLabels.Add(LabelId.Timer_BlnStartStop, label4);
			mDetailLabels.Add(LabelId.Timer_LblTimerMode, label5);
			mDetailLabels.Add(LabelId.Timer_LblTimer, label6);
		}

		/// <summary>
		/// Alarm layer, built like the timer one: four balloons, the tap control and two labels,
		/// with label5 again left to the style's alignment.
		/// </summary>
		private void SetGuideLabels_Alarm()
		{
			var label1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_AlarmView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_AlarmView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
			};
			mDetailLayouts[CateId.Alarm].Children.Add(label1);
			var label2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_AlarmView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_alarm_on_off,
				DetailAutomationId = "ATLabel_AlarmView2Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				DetailHorizontalAlignment = TextAlignment.Start
			};
			mDetailLayouts[CateId.Alarm].Children.Add(label2);
			var label3 = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail = ReplaceLineCode(AppResources.guide_time_adjustment + "\n" + AppResources.guide_connection),
				DetailAutomationId = "ATLabel_AlarmView3Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				DetailHorizontalAlignment = TextAlignment.End
			};
			mDetailLayouts[CateId.Alarm].Children.Add(label3);
			var tap3 = new DordarioCompoundControl
			{
				AutomationId = "ATControl_Detail5"
			};
			tap3.Clicked += View3TapArea_Clicked;
			mDetailLayouts[CateId.Alarm].Children.Add(tap3);
			var label4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_AlarmView4Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_alarm_selection,
				DetailAutomationId = "ATLabel_AlarmView4Detail",
				DetailHorizontalOptions = LayoutOptions.End,
			};
			mDetailLayouts[CateId.Alarm].Children.Add(label4);
			var label5 = new DordarioLabel() { Text = AppResources.guide_alarm_mode, AutomationId = "ATLabel_AlarmLabel1", Style = GuideStyle.GuideLabelStyle() };
			mDetailLayouts[CateId.Alarm].Children.Add(label5);
			var label6 = new DordarioLabel() { Text = AppResources.guide_alarm_time, AutomationId = "ATLabel_AlarmLabel2", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.Start };
			mDetailLayouts[CateId.Alarm].Children.Add(label6);

			mDetailLabels.Add(LabelId.Alarm_BlnMode, label1);
			mDetailLabels.Add(LabelId.Alarm_BlnSwapOnOff, label2);
			mDetailLabels.Add(LabelId.Alarm_BlnTimeAdjustment, label3);
			mDetailLabels.Add(LabelId.Alarm_BlnTimeAdjustmentTapArea, tap3);
			mDetailLabels.Add(LabelId.Alarm_BlnSelect, label4);
			mDetailLabels.Add(LabelId.Alarm_LblAlarmMode, label5);
			mDetailLabels.Add(LabelId.Alarm_LblAlarm, label6);
		}

		/// <summary>
		/// Positions the watch-mode views around baseTop. Each ToScreenPositon helper receives
		/// baseTop, two offsets and the view's measured size, and its result becomes the view's
		/// absolute top-left X and Y. Width and height stay AutoSize so each view keeps its natural
		/// size.
		/// </summary>
		private void LayoutGuideLabels_WatchMode()
		{
			// baseTop is 254.5 minus the two bar heights; if the bars summed to 64, it would be
			// 190.5.
			var baseTop = CalcWatchTopYpos(316, 0);
			// 大バルーン
			var label1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode_BlnMode); 
			var l1Width = label1.GetWidth();
			var l1Height = label1.GetHeight();
			// The helper gets the balloon's measured size along with the offsets, because the
			// point it returns is used as the top-left of a view anchored by another corner.
			var l1Pos = ToScreenPositonBottomLeft(baseTop, 140, 190, l1Width, l1Height);
			AbsoluteLayout.SetLayoutFlags(label1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label1, new Rectangle(l1Pos.X, l1Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode_BlnSelectView);
			var l2Width = label2.GetWidth();
			var l2Height = label2.GetHeight();
			var l2Pos = ToScreenPositonTopLeft(baseTop, 140, 166, l2Width, l2Height);
			AbsoluteLayout.SetLayoutFlags(label2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label2, new Rectangle(l2Pos.X, l2Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode_BlnTimeAdjustment);
			// The extra 1 on label3's width goes into both its placement and the tap area's width,
			// so the tap control is one unit wider than the measured balloon.
			var l3Width = label3.GetWidth() + 1;
			var l3Height = label3.GetHeight();
			var l3Pos = ToScreenPositonTopRight(baseTop, 137, 166, l3Width, l3Height);
			AbsoluteLayout.SetLayoutFlags(label3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label3, new Rectangle(l3Pos.X, l3Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var tap3 = mDetailLabels.GetValueOrDefault(LabelId.WatchMode_BlnTimeAdjustmentTapArea);
			AbsoluteLayout.SetLayoutFlags(tap3, AbsoluteLayoutFlags.None);
			// Unlike the balloons, the tap area gets an explicit size, label3's adjusted width and
			// measured height, at label3's position, so it covers the balloon.
			AbsoluteLayout.SetLayoutBounds(tap3, new Rectangle(l3Pos.X, l3Pos.Y, l3Width, l3Height));
			var label4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode_BlnPhoneFinder);
			var l4Width = label4.GetWidth();
			var l4Height = label4.GetHeight();
			var l4Pos = ToScreenPositonBottomRight(baseTop, 137, 190, l4Width, l4Height);
			AbsoluteLayout.SetLayoutFlags(label4, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label4, new Rectangle(l4Pos.X, l4Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label5 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode_BlnConfirmName);
			var l5Width = label5.GetWidth() + 1;
			var l5Height = label5.GetHeight();
			// label5's vertical offset is 190 minus label4's height minus a 5-unit gap, so its
			// position depends on label4's measured height. If label4 measures 40, label5 uses 145
			// with the same 137 offset and BottomRight corner.
			var l5Pos = ToScreenPositonBottomRight(baseTop, 137, 190 - l4Height - 5, l5Width, l5Height);
			AbsoluteLayout.SetLayoutFlags(label5, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label5, new Rectangle(l5Pos.X, l5Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label6 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WatchMode_BlnLight);
			var l6Width = label6.GetWidth();
			var l6Height = label6.GetHeight();
			var l6Pos = ToScreenPositonTopRight(baseTop, 93, 100, l6Width, l6Height);
			AbsoluteLayout.SetLayoutFlags(label6, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label6, new Rectangle(l6Pos.X, l6Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label7 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WatchMode_LblBatteryIndicator);
			// The plain label's width is the base GetWidth plus 2, and GetHeight2 measures the
			// height at that padded width, not the unpadded one.
			var l7Width = GetWidth(label7) + 2;
			var l7Height = mUtil.GetHeight2(label7, l7Width);
			var l7Pos = ToScreenPositonBottomLeft(baseTop, 27, 124, l7Width, l7Height);
			AbsoluteLayout.SetLayoutFlags(label7, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label7, new Rectangle(l7Pos.X, l7Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label8 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WatchMode_LblDate);
			var l8Width = GetWidth(label8);
			var l8Height = mUtil.GetHeight2(label8, l8Width);
			var l8Pos = ToScreenPositonTopLeft(baseTop, 46, 100, l8Width, l8Height);
			AbsoluteLayout.SetLayoutFlags(label8, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label8, new Rectangle(l8Pos.X, l8Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			// The category's background is made visible once its views are placed. LayoutLabels
			// does this for all five categories through their layout methods.
			var bl = mDetailBackground.GetValueOrDefault(CateId.WatchMode);
			bl.IsVisible = true;
		}

		/// <summary>
		/// Places the five balloons and the tap area exactly as the watch-mode layout does. Only
		/// the plain labels differ: label6 goes to the BottomRight corner at offsets 24 and 124,
		/// with 1 added to its width.
		/// </summary>
		private void LayoutGuideLabels_WorldTime()
		{
			var baseTop = CalcWatchTopYpos(316, 0);
			// 大バルーン
			var label1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnMode);
			var l1Width = label1.GetWidth();
			var l1Height = label1.GetHeight();
			var l1Pos = ToScreenPositonBottomLeft(baseTop, 140, 190, l1Width, l1Height);
			AbsoluteLayout.SetLayoutFlags(label1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label1, new Rectangle(l1Pos.X, l1Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnCityName);
			var l2Width = label2.GetWidth();
			var l2Height = label2.GetHeight();
			var l2Pos = ToScreenPositonTopLeft(baseTop, 140, 166, l2Width, l2Height);
			AbsoluteLayout.SetLayoutFlags(label2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label2, new Rectangle(l2Pos.X, l2Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnTimeAdjustment);
			var l3Width = label3.GetWidth() + 1;
			var l3Height = label3.GetHeight();
			var l3Pos = ToScreenPositonTopRight(baseTop, 137, 166, l3Width, l3Height);
			AbsoluteLayout.SetLayoutFlags(label3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label3, new Rectangle(l3Pos.X, l3Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var tap3 = mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnTimeAdjustmentTapArea);
			AbsoluteLayout.SetLayoutFlags(tap3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(tap3, new Rectangle(l3Pos.X, l3Pos.Y, l3Width, l3Height));
			var label4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnCityPlusFF);
			var l4Width = label4.GetWidth();
			var l4Height = label4.GetHeight();
			var l4Pos = ToScreenPositonBottomRight(baseTop, 137, 190, l4Width, l4Height);
			AbsoluteLayout.SetLayoutFlags(label4, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label4, new Rectangle(l4Pos.X, l4Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label5 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_BlnCityPlus);
			var l5Width = label5.GetWidth();
			var l5Height = label5.GetHeight();
			// label5 is stacked from label4 as in the watch-mode layout, but without the extra 1
			// on its width.
			var l5Pos = ToScreenPositonBottomRight(baseTop, 137, 190 - l4Height - 5, l5Width, l5Height);
			AbsoluteLayout.SetLayoutFlags(label5, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label5, new Rectangle(l5Pos.X, l5Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label6 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_LblWorldTimeMode);
			var l6Width = GetWidth(label6) + 1;
			var l6Height = mUtil.GetHeight2(label6, l6Width);
			var l6Pos = ToScreenPositonBottomRight(baseTop, 24, 124, l6Width, l6Height);
			AbsoluteLayout.SetLayoutFlags(label6, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label6, new Rectangle(l6Pos.X, l6Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label7 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.WorldTime_LblWorldTime);
			var l7Width = GetWidth(label7);
			var l7Height = mUtil.GetHeight2(label7, l7Width);
			var l7Pos = ToScreenPositonTopLeft(baseTop, 46, 100, l7Width, l7Height);
			AbsoluteLayout.SetLayoutFlags(label7, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label7, new Rectangle(l7Pos.X, l7Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var bl = mDetailBackground.GetValueOrDefault(CateId.WorldTime);
			bl.IsVisible = true;
		}

		/// <summary>
		/// Stopwatch placement: the four balloons and the tap area use the same corners and offsets
		/// as the other layouts. There is no fifth balloon, so nothing is stacked on label4.
		/// </summary>
		private void LayoutGuideLabels_StopWatch()
		{
			var baseTop = CalcWatchTopYpos(316, 0);
			// 大バルーン
			var label1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnMode);
			var l1Width = label1.GetWidth();
			var l1Height = label1.GetHeight();
			var l1Pos = ToScreenPositonBottomLeft(baseTop, 140, 190, l1Width, l1Height);
			AbsoluteLayout.SetLayoutFlags(label1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label1, new Rectangle(l1Pos.X, l1Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnSplitReset);
			var l2Width = label2.GetWidth();
			var l2Height = label2.GetHeight();
			var l2Pos = ToScreenPositonTopLeft(baseTop, 140, 166, l2Width, l2Height);
			AbsoluteLayout.SetLayoutFlags(label2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label2, new Rectangle(l2Pos.X, l2Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnTimeAdjustment);
			var l3Width = label3.GetWidth() + 1;
			var l3Height = label3.GetHeight();
			var l3Pos = ToScreenPositonTopRight(baseTop, 137, 166, l3Width, l3Height);
			AbsoluteLayout.SetLayoutFlags(label3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label3, new Rectangle(l3Pos.X, l3Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var tap3 = mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnTimeAdjustmentTapArea);
			AbsoluteLayout.SetLayoutFlags(tap3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(tap3, new Rectangle(l3Pos.X, l3Pos.Y, l3Width, l3Height));
			var label4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_BlnStartStop);
			var l4Width = label4.GetWidth();
			var l4Height = label4.GetHeight();
			var l4Pos = ToScreenPositonBottomRight(baseTop, 137, 190, l4Width, l4Height);
			AbsoluteLayout.SetLayoutFlags(label4, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label4, new Rectangle(l4Pos.X, l4Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblMode);
			var l5Width = GetWidth(label5);
			var l5Height = mUtil.GetHeight2(label5, l5Width);
			// The mode label is placed at the BottomRight corner at offset 30, while the time
			// label uses TopLeft at 46 and 100, as in every category.
			var l5Pos = ToScreenPositonBottomRight(baseTop, 30, 124, l5Width, l5Height);
			AbsoluteLayout.SetLayoutFlags(label5, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label5, new Rectangle(l5Pos.X, l5Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label6 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.StopWatch_LblStopWatch);
			var l6Width = GetWidth(label6);
			var l6Height = mUtil.GetHeight2(label6, l6Width);
			var l6Pos = ToScreenPositonTopLeft(baseTop, 46, 100, l6Width, l6Height);
			AbsoluteLayout.SetLayoutFlags(label6, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label6, new Rectangle(l6Pos.X, l6Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var bl = mDetailBackground.GetValueOrDefault(CateId.StopWatch);
			bl.IsVisible = true;
		}

		/// <summary>
		/// Timer placement, identical to the stopwatch one except that the mode label's width gets
		/// 2 added before its height is measured.
		/// </summary>
		private void LayoutGuideLabels_Timer()
		{
			var baseTop = CalcWatchTopYpos(316, 0);
			// 大バルーン
			var label1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnMode);
			var l1Width = label1.GetWidth();
			var l1Height = label1.GetHeight();
			var l1Pos = ToScreenPositonBottomLeft(baseTop, 140, 190, l1Width, l1Height);
			AbsoluteLayout.SetLayoutFlags(label1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label1, new Rectangle(l1Pos.X, l1Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnReset);
			var l2Width = label2.GetWidth();
			var l2Height = label2.GetHeight();
			var l2Pos = ToScreenPositonTopLeft(baseTop, 140, 166, l2Width, l2Height);
			AbsoluteLayout.SetLayoutFlags(label2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label2, new Rectangle(l2Pos.X, l2Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnTimeAdjustment);
			var l3Width = label3.GetWidth() + 1;
			var l3Height = label3.GetHeight();
			var l3Pos = ToScreenPositonTopRight(baseTop, 137, 166, l3Width, l3Height);
			AbsoluteLayout.SetLayoutFlags(label3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label3, new Rectangle(l3Pos.X, l3Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var tap3 = mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnTimeAdjustmentTapArea);
			AbsoluteLayout.SetLayoutFlags(tap3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(tap3, new Rectangle(l3Pos.X, l3Pos.Y, l3Width, l3Height));
			var label4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Timer_BlnStartStop);
			var l4Width = label4.GetWidth();
			var l4Height = label4.GetHeight();
			var l4Pos = ToScreenPositonBottomRight(baseTop, 137, 190, l4Width, l4Height);
			AbsoluteLayout.SetLayoutFlags(label4, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label4, new Rectangle(l4Pos.X, l4Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblTimerMode);
			var l5Width = GetWidth(label5) + 2;
			var l5Height = mUtil.GetHeight2(label5, l5Width);
			var l5Pos = ToScreenPositonBottomRight(baseTop, 30, 124, l5Width, l5Height);
			AbsoluteLayout.SetLayoutFlags(label5, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label5, new Rectangle(l5Pos.X, l5Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label6 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Timer_LblTimer);
			var l6Width = GetWidth(label6);
			var l6Height = mUtil.GetHeight2(label6, l6Width);
			var l6Pos = ToScreenPositonTopLeft(baseTop, 46, 100, l6Width, l6Height);
			AbsoluteLayout.SetLayoutFlags(label6, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label6, new Rectangle(l6Pos.X, l6Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var bl = mDetailBackground.GetValueOrDefault(CateId.Timer);
			bl.IsVisible = true;
		}

		/// <summary>
		/// Alarm placement, identical to the timer one except that the mode label's width gets 1
		/// added instead of 2.
		/// </summary>
		private void LayoutGuideLabels_Alarm()
		{
			var baseTop = CalcWatchTopYpos(316, 0);
			// 大バルーン
			var label1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnMode);
			var l1Width = label1.GetWidth();
			var l1Height = label1.GetHeight();
			var l1Pos = ToScreenPositonBottomLeft(baseTop, 140, 190, l1Width, l1Height);
			AbsoluteLayout.SetLayoutFlags(label1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label1, new Rectangle(l1Pos.X, l1Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnSwapOnOff);
			var l2Width = label2.GetWidth();
			var l2Height = label2.GetHeight();
			var l2Pos = ToScreenPositonTopLeft(baseTop, 140, 166, l2Width, l2Height);
			AbsoluteLayout.SetLayoutFlags(label2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label2, new Rectangle(l2Pos.X, l2Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnTimeAdjustment);
			var l3Width = label3.GetWidth() + 1;
			var l3Height = label3.GetHeight();
			var l3Pos = ToScreenPositonTopRight(baseTop, 137, 166, l3Width, l3Height);
			AbsoluteLayout.SetLayoutFlags(label3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label3, new Rectangle(l3Pos.X, l3Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var tap3 = mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnTimeAdjustmentTapArea);
			AbsoluteLayout.SetLayoutFlags(tap3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(tap3, new Rectangle(l3Pos.X, l3Pos.Y, l3Width, l3Height));
			var label4 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.Alarm_BlnSelect);
			var l4Width = label4.GetWidth();
			var l4Height = label4.GetHeight();
			var l4Pos = ToScreenPositonBottomRight(baseTop, 137, 190, l4Width, l4Height);
			AbsoluteLayout.SetLayoutFlags(label4, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label4, new Rectangle(l4Pos.X, l4Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label5 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblAlarmMode);
			var l5Width = GetWidth(label5) + 1;
			var l5Height = mUtil.GetHeight2(label5, l5Width);
			var l5Pos = ToScreenPositonBottomRight(baseTop, 30, 124, l5Width, l5Height);
			AbsoluteLayout.SetLayoutFlags(label5, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label5, new Rectangle(l5Pos.X, l5Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var label6 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.Alarm_LblAlarm);
			var l6Width = GetWidth(label6);
			var l6Height = mUtil.GetHeight2(label6, l6Width);
			var l6Pos = ToScreenPositonTopLeft(baseTop, 46, 100, l6Width, l6Height);
			AbsoluteLayout.SetLayoutFlags(label6, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label6, new Rectangle(l6Pos.X, l6Pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			var bl = mDetailBackground.GetValueOrDefault(CateId.Alarm);
			bl.IsVisible = true;
		}

		/// <summary>
		/// Shared click handler for the five tap areas. aSender must be the DordarioCompoundControl
		/// the handler was attached to, because the cast throws InvalidCastException for any other
		/// type.
		/// </summary>
		private void View3TapArea_Clicked(object aSender, EventArgs aArg)
		{
			// Each tap creates a new GuideTimeReceptionPageQXSL9 and hands it to OnTapAction
			// together with the tapped control.
			OnTapAction((DordarioCompoundControl)aSender, new GuideTimeReceptionPageQXSL9());
		}
	}
}
