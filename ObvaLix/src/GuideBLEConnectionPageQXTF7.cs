/*
 * Builds a guide page that explains the QXTF7's Bluetooth connection states in one Detail
 * category, with a guide image, a watch view and five callouts. InitializeView sets up the content
 * map and the watch view, and creates an empty label dictionary. SetLabels builds the callouts,
 * adds them to the Detail layout and records each one under a LabelId. LayoutLabels then places
 * each callout from its measured size and clears the dictionary. Because of this, the three
 * methods must run in that order, and LayoutLabels can run only once per InitializeView. Every
 * vertical offset is measured from CalcWatchTopYpos(192, 0), which is 192.
 */
using System.Collections.Generic;

using Xamarin.Forms;

using BraroVex;
using ObvaLix.Resx;
using DORDARIO_Lib;

namespace ObvaLix
{
	class GuideBLEConnectionPageQXTF7 : GuideSubPage
	{
		protected override string ScreenNameForAnalytics => ScreenNameResources.guide_connection;
		/// <summary>
		/// Only the Detail category is used, and Categories returns this one shared static list.
		/// </summary>
		private static readonly List<GuideCategoryPage.CateId> mCategories
									 = new List<GuideCategoryPage.CateId>() {
											 GuideCategoryPage.CateId.Detail
											 };
		private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();
		/// <summary>
		/// Filled by SetLabels, read by LayoutLabels, and set to null once LayoutLabels has
		/// finished.
		/// </summary>
		private Dictionary<LabelId, View> mDetailLabels;
		/// <summary>
		/// Gives the top Y of an item of the given height centred on aCenterY. For example, a
		/// centre of 192 and a height of 490 give 192 - 245 = -53, and a height of 0 gives 192
		/// itself.
		/// </summary>
		private static double CalcWatchTopYpos(double aCenterY, double aHeight) => aCenterY - (aHeight / 2.0);

		public GuideBLEConnectionPageQXTF7() : base() { }
		protected override List<GuideCategoryPage.CateId> Categories() { return mCategories; }
		/// <summary>
		/// 192 + 166 + 170 = 528.
		/// </summary>
		protected override double DetailViewHeight() { return CalcWatchTopYpos(192.0, 0.0) + 166.0 + 170.0; }
		protected override void InitializeView()
		{
			Title = AppResources.guide_connection;
			// The image top is 192 - 166 = 26. XProportional makes ImagePosX 0.5 a fraction of the
			// width, which centres the image, while the Y value stays absolute.
			mGuideContent
			= new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>() {
				{ GuideCategoryPage.CateId.Detail,
					new GuideCategoryPage.GuideContent()
					{
						CategoryName = "",
						ImageSourceName = "qx_tf7_guide_connect",
						ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(192.0, 0.0) + -166.0,
						ImageWidth = 330.0, ImageHeight  = 476.0,
						LayoutFlags = AbsoluteLayoutFlags.XProportional
					}
				},
			};
			mWatchView = WatchView.Create(WatchConstants.WatchModel.QXTF7, WatchView.WatchMode.GuideDetail_Connect);
			// The 270x490 view is centred on Y 192, so its top is at -53, and the proportional X
			// of 0.5 centres it horizontally.
			AbsoluteLayout.SetLayoutBounds(mWatchView,
				new Rectangle(0.5, CalcWatchTopYpos(192.0, 490.0), 270.0, 490.0));
			AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
			// Created empty here because SetLabels adds to it.
			mDetailLabels = new Dictionary<LabelId, View>();
		}
		protected override void SetLabels()
		{
			var titleLabel = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkBack)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_DetailView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = GarrezoAppPage.ReplaceLineCode(AppResources.guide_disconnect),
				DetailAutomationId = "ATLabel_DetailView1Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				DetailHorizontalAlignment = TextAlignment.Start
			};
			mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(titleLabel);
			// Added after the balloon, and given the same bounds in LayoutLabels, so a tap on the
			// balloon area calls OnTapAction with this control and null.
			var descLabel = new DordarioCompoundControl { AutomationId = "ATControl_Detail1" };
			descLabel.Clicked += (sender, e) => OnTapAction((DordarioCompoundControl)sender, null);
			mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(descLabel);
			var btMarkLabel = new DordarioLabel
			{
				Text = AppResources.the_bluetooth_mark,
				AutomationId = "ATLabel_DetailLabel1",
				Style = GuideStyle.GuideDescriptionStyle(),
				Margin = new Thickness(0.0)
			};
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(btMarkLabel);
			var connectingLabel = new DordarioLabel
			{
				Text = AppResources.guide_1_connecting + "\n" + AppResources.guide_cnct_display_blinks_at_1second_intervals,
				AutomationId = "ATLabel_DetailLabel1",
				Style = GuideStyle.GuideDescriptionStyle(),
				Margin = new Thickness(0.0)
			};
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(connectingLabel);
			var connectedLabel = new DordarioLabel
			{
				Text = AppResources.guide_2_connected + "\n" + AppResources.the_display_of_cnct_will_be_fixed,
				AutomationId = "ATLabel_DetailLabel1",
				Style = GuideStyle.GuideDescriptionStyle(),
				Margin = new Thickness(0.0)
			};
			DetailLayouts()[GuideCategoryPage.CateId.Detail].Children.Add(connectedLabel);
			// Dictionary.Add throws on a key that is already present, so SetLabels can fill each
			// new dictionary only once.
			mDetailLabels.Add(LabelId.LblDisconnected, titleLabel);
			mDetailLabels.Add(LabelId.LblDisconnectTapArea, descLabel);
			mDetailLabels.Add(LabelId.LblBluetoothMark, btMarkLabel);
			mDetailLabels.Add(LabelId.LblConnecting, connectingLabel);
			mDetailLabels.Add(LabelId.LblConnected, connectedLabel);
		}
		protected override void LayoutLabels()
		{
			// Height 0 returns the centre, so 192 is the reference line for every callout.
			var labelTopYpos = CalcWatchTopYpos(192.0, 0.0);
			Point pos;
			GuideBalloonView label;
			double w, h;
			// DISCONNECTED
			label = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.LblDisconnected);
			w = label.GetWidth();
			h = label.GetHeight();
			// Flags None makes the computed X and Y absolute, so the point is used exactly as
			// returned.
			pos = GuideCategoryPage.ToScreenPositonTopLeft(labelTopYpos, 140.0, 166.0, w, h);
			AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			// taparea
			View descLabel = mDetailLabels.GetValueOrDefault(LabelId.LblDisconnectTapArea);
			AbsoluteLayout.SetLayoutFlags(descLabel, AbsoluteLayoutFlags.None);
			// Unlike the balloon's AutoSize, the tap area takes the balloon's measured width and
			// height, so the two cover the same rectangle.
			AbsoluteLayout.SetLayoutBounds(descLabel, new Rectangle(pos.X, pos.Y, w, h));
			// BLUETOOTH LOGO
			var btLabel = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblBluetoothMark);
			// Adds 2 units to the measured text width, then measures the height at that width.
			w = mUtil.GetMeasureText(btLabel) + 2.0;
			h = mUtil.GetHeight2(btLabel, w);
			pos = GuideCategoryPage.ToScreenPositonTopLeft(labelTopYpos, 108.0, 108.0, w, h);
			AbsoluteLayout.SetLayoutFlags(btLabel, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(btLabel, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			// CONNECTING
			var cnctLabel = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblConnecting);
			w = mUtil.GetMeasureText(cnctLabel) + 2.0;
			h = mUtil.GetHeight2(cnctLabel, w);
			// Connecting and Connected use the bottom-left variant, with offsets 155 and 260.
			pos = GuideCategoryPage.ToScreenPositonBottomLeft(labelTopYpos, 140.0, 155.0, w, h);
			AbsoluteLayout.SetLayoutFlags(cnctLabel, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(cnctLabel, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			// CONNECTED
			var cndLabel = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblConnected);
			w = mUtil.GetMeasureText(cndLabel) + 2.0;
			h = mUtil.GetHeight2(cndLabel, w);
			pos = GuideCategoryPage.ToScreenPositonBottomLeft(labelTopYpos, 140.0, 260.0, w, h);
			AbsoluteLayout.SetLayoutFlags(cndLabel, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(cndLabel, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			// After this, the labels can be placed again only once InitializeView and SetLabels
			// have rebuilt the dictionary.
			mDetailLabels = null;
		}
		/// <summary>
		/// Keys into mDetailLabels; LblDisconnectTapArea shares the bounds of LblDisconnected.
		/// </summary>
		enum LabelId
		{
			LblDisconnected,
			LblDisconnectTapArea,
			LblBluetoothMark,
			LblConnecting,
			LblConnected,
		}
	}
}
