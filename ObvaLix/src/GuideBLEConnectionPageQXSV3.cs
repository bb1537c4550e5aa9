/*
 * Builds a single-category connection guide page that shows a QXSV3 watch picture with a
 * disconnect balloon, a tappable area over that balloon, a description and a connected label.
 * InitializeView sets up the guide content, the watch view and an empty label dictionary.
 * SetLabels then creates the label views, adds them to the Detail layout and records them in that
 * dictionary. LayoutLabels reads them back to position them, so it must run after SetLabels, and
 * it clears the dictionary when it finishes.
 */
using System;
using System.Collections.Generic;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
	class GuideBLEConnectionPageQXSV3 : GuideSubPage
	{
		/// <summary>
		/// Static and shared by every instance; Categories returns this same list, which holds only
		/// Detail.
		/// </summary>
		static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId>
		{
			GuideCategoryPage.CateId.Detail
		};

		enum LabelId
		{
			BlnDisconnect,
			BlnDisconnectTapArea,
			LblDescription,
			LblConnecting,
		}

		/// <summary>
		/// Created empty in InitializeView and filled by SetLabels; Dictionary.Add throws on a
		/// duplicate key, so SetLabels can fill it only once.
		/// </summary>
		Dictionary<LabelId, View> mDetailLabels;

		protected override string ScreenNameForAnalytics
		{
			get { return AppResources.guide_connection; }
		}

		/// <summary>
		/// Turns a watch centre Y and height into a top Y below the status and navigation bars,
		/// e.g. centre 316 and height 380 give 316 - 190 = 126, minus both bar heights.
		/// </summary>
		static double CalcWatchTopYpos(double aCenterY, double aHeight)
		{
			return aCenterY - aHeight / 2 - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT;
		}

		public GuideBLEConnectionPageQXSV3() : base()
		{

		}

		protected override List<GuideCategoryPage.CateId> Categories()
		{
			return mCategories;
		}

		/// <summary>
		/// A fixed height for the detail area; the label offsets below are absolute values inside
		/// it.
		/// </summary>
		protected override double DetailViewHeight()
		{
			return 550;
		}

		protected override void InitializeView()
		{
			Title = AppResources.guide_connection;

			mGuideContent = new Dictionary<GuideCategoryPage.CateId, GuideContent>
			{
				{ GuideCategoryPage.CateId.Detail, new GuideContent
					                                   {
						                                   CategoryName = "",
						                                   ImageSourceName = "qx_sv3_guide_line_detail_connect",
						                                   ImagePosX = 0.5,
						                                   ImagePosY = CalcWatchTopYpos(316, 380),
						                                   ImageWidth = 290,
						                                   ImageHeight = 380,
						                                   LayoutFlags = AbsoluteLayoutFlags.XProportional
					                                   }
				}
			};

			mWatchView = WatchView.Create(DORDARIO_Lib.WatchConstants.WatchModel.QXSV3, WatchView.WatchMode.GuideDetail_Connect);
			{
				// A height of 500 gives 316 - 250 = 66 before the bar heights are subtracted, so
				// this view shares its centre line with the 380-high image.
				var wTopY = CalcWatchTopYpos(316, 500);
				AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
				// Only X is proportional, so 0.5 centres the view and the Y, width and height are
				// absolute.
				AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, wTopY, 266, 500));
			}

			mDetailLabels = new Dictionary<LabelId, View>();
		}

		protected override void SetLabels()
		{
			var wBlnDisconnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkBack)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_DetailView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_disconnect,
				DetailAutomationId = "ATLabel_DetailView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start
			};
			// Each view is added to the Detail layout here but positioned later in LayoutLabels.
			mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(wBlnDisconnect);

			var wBlnDisconnectTapArea = new DordarioCompoundControl
			{
				AutomationId = "ATControl_Detail1"
			};
			// The tap area exists only to catch taps; LayoutLabels later gives it the balloon's
			// exact bounds.
			wBlnDisconnectTapArea.Clicked += View1TapArea_Clicked;
			mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(wBlnDisconnectTapArea);

			var wLblDescription = new DordarioLabel
			{
				AutomationId = "ATLabel_DetailLabel1",
				Text = ReplaceLineCode(AppResources.guide_connected_pointing_at_position_bluetooth),
				Style = GuideStyle.GuideDescriptionStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
			};
			mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(wLblDescription);

			var wLblConnecting = new DordarioLabel
			{
				AutomationId = "ATLabel_DetailLabel2",
				Text = AppResources.guide_connected,
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start
			};
			mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(wLblConnecting);

			mDetailLabels.Add(LabelId.BlnDisconnect, wBlnDisconnect);
			mDetailLabels.Add(LabelId.BlnDisconnectTapArea, wBlnDisconnectTapArea);
			mDetailLabels.Add(LabelId.LblDescription, wLblDescription);
			mDetailLabels.Add(LabelId.LblConnecting, wLblConnecting);
		}

		protected override void LayoutLabels()
		{
			var wUtils = DependencyService.Get<IDependencyUtils>();

			// A height of 0 leaves the centre Y of 316 minus the bar heights, which is used as the
			// reference line for the labels.
			var wWatchTopY = CalcWatchTopYpos(316, 0);
			Point wPoint;

			//	切断バルーン
			var wBlnDisconnect = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnDisconnect);
			var wBlnDisconnectSize = new Size()
			{
				Width = wBlnDisconnect.GetWidth(),
				Height = wBlnDisconnect.GetHeight()
			};
			// The balloon's own width and height are measured first because the base helper needs
			// them, and the tap area reuses the same size.
			wPoint = ToScreenPositonBottomLeft(wWatchTopY, 140, 190, wBlnDisconnectSize.Width, wBlnDisconnectSize.Height);
			AbsoluteLayout.SetLayoutFlags(wBlnDisconnect, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wBlnDisconnect, new Rectangle(wPoint.X, wPoint.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			//	切断バルーンのタップ領域
			var wBlnDisconnectTapArea = mDetailLabels.GetValueOrDefault(LabelId.BlnDisconnectTapArea);
			AbsoluteLayout.SetLayoutFlags(wBlnDisconnectTapArea, AbsoluteLayoutFlags.None);
			// This has to run before wPoint is reassigned for the connected label, because the tap
			// area reuses the balloon's point.
			AbsoluteLayout.SetLayoutBounds(wBlnDisconnectTapArea, new Rectangle(wPoint.X, wPoint.Y, wBlnDisconnectSize.Width, wBlnDisconnectSize.Height));

			//	説明
			var wLblDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
			AbsoluteLayout.SetLayoutFlags(wLblDescription, AbsoluteLayoutFlags.WidthProportional);
			// WidthProportional with width 1 stretches the description across the full layout
			// width, starting at x 0 and absolute y 45.
			AbsoluteLayout.SetLayoutBounds(wLblDescription, new Rectangle(0, 45, 1, AbsoluteLayout.AutoSize));

			//	接続中
			var wLblConnecting = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblConnecting);
			var wLblConnectingWidth = wUtils.GetMeasureText(wLblConnecting);
			// The height is measured at the measured text width, so it matches how the label will
			// wrap.
			var wLblConnectingHeight = wUtils.GetHeight2(wLblConnecting, wLblConnectingWidth);
			wPoint = ToScreenPositonTopLeft(wWatchTopY, 140, 166, wLblConnectingWidth, wLblConnectingHeight);
			AbsoluteLayout.SetLayoutFlags(wLblConnecting, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(wLblConnecting, new Rectangle(wPoint.X, wPoint.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// After this, LayoutLabels cannot be called again without SetLabels first running on a
			// fresh dictionary.
			mDetailLabels = null;
		}

		void View1TapArea_Clicked(object aSender, EventArgs aArg)
		{
			// Passes the tap area to the base tap handler with no second argument.
			OnTapAction((DordarioCompoundControl)aSender, null);
		}
	}
}
