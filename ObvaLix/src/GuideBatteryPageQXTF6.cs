/*
 * Builds a guide detail page for the QXTF6 watch model that explains its battery indicator, using
 * a single Detail category. InitializeView sets the title, a background guide image and a watch
 * view placed with absolute layout bounds. SetLabels then creates a description label, three dial
 * images and three indicator labels (F, a dash, E), adds them to the Detail layout and records
 * them in mDetailLabels by LabelId. LayoutLabels reads that map to place each view at absolute
 * coordinates, derived from the contents area width and a fixed top offset of 187, and then drops
 * the map. InitializeView must run before SetLabels because it creates the dictionary, and
 * SetLabels must run before LayoutLabels because it fills it.
 */
using System.Collections.Generic;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
	/// <summary>
	/// Overrides hooks of GuideSubPage; the base class decides when they run.
	/// </summary>
	class GuideBatteryPageQXTF6 : GuideSubPage
	{
		/// <summary>
		/// Shared by all instances and holds only the Detail category, so only that key is used in
		/// mGuideContent and DetailLayouts().
		/// </summary>
		private static readonly List<CateId> mCategories
			= new List<CateId> { CateId.Detail };

		/// <summary>
		/// Keys for mDetailLabels; the Img members map to DordarioImage views and the Lbl members
		/// to DordarioLabel views, which LayoutLabels relies on when it casts.
		/// </summary>
		enum LabelId
		{
			LblBattery,
			ImgBattery1,
			ImgBattery2,
			ImgBattery3,
			LblBatteryIndicator1,
			LblBatteryIndicator2,
			LblBatteryIndicator3,
		}

		/// <summary>
		/// Created in InitializeView, filled in SetLabels and set to null at the end of
		/// LayoutLabels.
		/// </summary>
		Dictionary<LabelId, View> mDetailLabels;

		// 一時的な座標計算用のメソッド
		static double CalcWatchTopYpos(double aCenterY, double aHeight) {
			// Returns the top edge of a box of height aHeight centred on aCenterY, e.g. (187, 0)
			// gives 187 unchanged and (187, 504) gives 187 - 252 = -65.
			return aCenterY - (aHeight / 2);
		}

		// ====================

		public GuideBatteryPageQXTF6()
		{
		}

		//
		// GuideSubPage: overrides
		//
		protected override string ScreenNameForAnalytics {
			get { return ScreenNameResources.guide_time_adjustment; }
		}

		//
		// GuideCategoryPage: overrides
		//
		protected override List<GuideCategoryPage.CateId> Categories() {
			// Returns the shared static list itself, not a copy.
			return mCategories;
		}

		// 一時的な座標計算用のメソッド。
		protected override double DetailViewHeight() {
			var topYpos = CalcWatchTopYpos(187, 0);
			// 187 + 148 + 122 = 457; the 148 matches the offset LayoutLabels adds to place the
			// description label.
			return topYpos + 148 + 122;
		}

		protected override void InitializeView() {
			Title = AppResources.guide_battery_indictor_2;

			// ImagePosY works out to 187 - 142 = 45; with XProportional, the X of 0.5 centres the
			// 290-wide image horizontally while Y stays absolute.
			mGuideContent = new Dictionary<CateId, GuideContent>() {
				{
					CateId.Detail, new GuideContent() {
						CategoryName         = "",
						ImageSourceName      = "qx_tf6_guide_battery",
						ImagePosX            = 0.5,
						ImagePosY            = CalcWatchTopYpos(187, 0) + (-142),
						ImageWidth           = 290,
						ImageHeight          = 356,
						LayoutFlags          = AbsoluteLayoutFlags.XProportional,
					}
				}
			};
			mWatchView = WatchView.Create(WatchConstants.WatchModel.QXTF6,
										  WatchView.WatchMode.GuideDetail_DispBattery);
			var watchTopYpos = CalcWatchTopYpos(187, 504);
			AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
			// A proportional X of 0.5 centres the 290 by 300 watch view; its Y of -65 is absolute,
			// so its top sits above the layout origin.
			AbsoluteLayout.SetLayoutBounds(mWatchView,
					new Rectangle(0.5, watchTopYpos, 290, 300));

			// Created empty here so SetLabels can add to it; each LabelId can be added only once,
			// since Dictionary.Add throws on a duplicate key.
			mDetailLabels = new Dictionary<LabelId, View> ();
		}

		protected override void SetLabels() {
			// Label(現在の電池残量表示)の作成
			var label1 = new DordarioLabel {
				AutomationId = "ATLabel_DetailLabel1",
				Text  = AppResources.display_current_batterys,
				Style = GuideStyle.GuideDescriptionStyle(),
				Margin = new Thickness(0)
			};
			
			// 文字盤の部品の作成
			var imgBiten = new DordarioImage {
				Source  = ImageSource.FromFile("qx_tf6_guide_battery_face1")
			};
			
			// 文字盤の部品
			var imgBikou1 = new DordarioImage {
				Source = ImageSource.FromFile("qx_tf6_guide_battery_face2")
			};
			// 文字盤の部品
			var imgBikou2 = new DordarioImage {
				Source = ImageSource.FromFile("qx_tf6_guide_battery_face3")
			};

			// F
			var labelLe = new DordarioLabel {
				AutomationId = "ATLabel_DetailLabel1",
				Text  = "F",
				Style = GuideStyle.GuideDescriptionStyle(),
				Margin = new Thickness(0)
			};

			// [—]
			var labelLeLow = new DordarioLabel {
				AutomationId = "ATLabel_DetailLabel1",
				Text  = "ー",
				Style = GuideStyle.GuideDescriptionStyle(),
				Margin = new Thickness(0)
			};
			// E
			var labelEmp = new DordarioLabel {
				AutomationId = "ATLabel_DetailLabel1",
				Text  = "E",
				Style = GuideStyle.GuideDescriptionStyle(),
				Margin = new Thickness(0)
			};

			// 各項目をListに格納
			DetailLayouts()[CateId.Detail].Children.Add(label1);
			// The order of these calls sets the order of children in the Detail layout;
			// LayoutLabels finds the views through the map below, not by index.
			DetailLayouts()[CateId.Detail].Children.Add(imgBiten);
			DetailLayouts()[CateId.Detail].Children.Add(imgBikou1);
			DetailLayouts()[CateId.Detail].Children.Add(imgBikou2);
			DetailLayouts()[CateId.Detail].Children.Add(labelLe);
			DetailLayouts()[CateId.Detail].Children.Add(labelLeLow);
			DetailLayouts()[CateId.Detail].Children.Add(labelEmp);
			
			// レイアウト時に使うのでメンバに持っておく
			mDetailLabels.Add (LabelId.LblBattery,  label1);
			mDetailLabels.Add (LabelId.ImgBattery1, imgBiten);
			mDetailLabels.Add (LabelId.ImgBattery2, imgBikou1);
			mDetailLabels.Add (LabelId.ImgBattery3, imgBikou2);
			mDetailLabels.Add (LabelId.LblBatteryIndicator1, labelLe);
			mDetailLabels.Add (LabelId.LblBatteryIndicator2, labelLeLow);
			mDetailLabels.Add (LabelId.LblBatteryIndicator3, labelEmp);
		}

		/// <summary>
		/// Every position here is absolute (LayoutFlags None) and worked out from
		/// contentsArea.Width. The map is set to null at the end, so another run needs SetLabels to
		/// fill a new one first.
		/// </summary>
		protected override void LayoutLabels() {
			// Resolves the platform implementation through DependencyService; it is used only to
			// measure the description label.
			var depUtils = DependencyService.Get<IDependencyUtils>();
			
			// ----------------------------------------------------------

			var topYpos = CalcWatchTopYpos(187, 0);

			Rectangle contentsArea = App.Model.Navigation.ContentsArea;
			Log.Debug("", "GuideBatteryPageQXTF6.LayoutLabels(): Client.Width={0}, Client.Height={1}",
							contentsArea.Width, contentsArea.Height);

			// 内容レベルの電池残量表示の説明を表示準備
			var xpos = (contentsArea.Width / 2) - 93 - 30;
			// xpos is half the width minus 123, e.g. 57 for a width of 360; ypos starts at 187,
			// and the += 148 below puts the label at 335.
			var ypos = topYpos;
			var labWatchAdjust = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblBattery);
			var labWatchAdjustWidth = depUtils.GetMeasureText(labWatchAdjust);
			// The measured height pushes the dial images down so that they start 12 units below
			// the label's bottom edge.
			var labWatchAdjustHeight = depUtils.GetHeight2(labWatchAdjust, labWatchAdjustWidth);
			ypos += 148;

			AbsoluteLayout.SetLayoutFlags(labWatchAdjust, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(labWatchAdjust,
			                               new Rectangle(xpos,
			                                             ypos,
			                                             AbsoluteLayout.AutoSize,
			                                             AbsoluteLayout.AutoSize));
			
			
			//文字盤	
			var imgWatchBiten = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBattery1);
			var imgWatchBikou1 = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBattery2);
			var imgWatchBikou2 = (DordarioImage)mDetailLabels.GetValueOrDefault(LabelId.ImgBattery3);

			var imgWatchBitenWidth = 75;
			var imgWatchBitenWidthHeight = 75;
			// Puts the first 75-wide image one image width plus an 18 gap left of the centred
			// slot: for width 360, (360 - 75) / 2 = 142.5, and minus 93 gives 49.5.
			var imgWatchBitenXpos = (contentsArea.Width - imgWatchBitenWidth) / 2 - 18 - imgWatchBitenWidth;
			var imgWatchBitenYpos = ypos + 12 + labWatchAdjustHeight;

			AbsoluteLayout.SetLayoutFlags(imgWatchBiten, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(imgWatchBiten, new Rectangle(imgWatchBitenXpos, 
															 imgWatchBitenYpos,
			                                                 imgWatchBitenWidth,
			                                                 imgWatchBitenWidthHeight));
			// The indicator labels go at 335 + 110 = 445, a fixed offset that does not depend on
			// the measured label height, whereas the images do.
			ypos += 110;	

			var labBatteryIndicatorL = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblBatteryIndicator1);
			AbsoluteLayout.SetLayoutFlags(labBatteryIndicatorL, AbsoluteLayoutFlags.None);
			// Offsets from each image's left edge are fixed: 34 here, 32 for the middle label and
			// 34 for the right one.
			AbsoluteLayout.SetLayoutBounds(labBatteryIndicatorL,
			                               new Rectangle(imgWatchBitenXpos + 34,
			                                             ypos,
			                                             AbsoluteLayout.AutoSize,
			                                             AbsoluteLayout.AutoSize));

			var imgWatchBikou1Width = 75;
			var imgWatchBikou1WidthHeight = 75;
			// imgWatchBitenXpos now serves as a running X, and each step adds 93 (18 gap plus 75
			// width). For width 360 the middle image lands at 142.5, exactly centred, and the
			// right one at 235.5.
			imgWatchBitenXpos += 18 + imgWatchBikou1Width;

			AbsoluteLayout.SetLayoutFlags(imgWatchBikou1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(imgWatchBikou1, new Rectangle(imgWatchBitenXpos, 
															 imgWatchBitenYpos,
			                                                 imgWatchBikou1Width,
			                                                 imgWatchBikou1WidthHeight));	

			// Uses the middle image's X, so this dash label stays aligned with the middle image.
			var labBatteryIndicatorM = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblBatteryIndicator2);
			AbsoluteLayout.SetLayoutFlags(labBatteryIndicatorM, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(labBatteryIndicatorM,
			                               new Rectangle(imgWatchBitenXpos + 32,
			                                             ypos,
			                                             AbsoluteLayout.AutoSize,
			                                             AbsoluteLayout.AutoSize));

			var imgWatchBikou2Width = 75;
			var imgWatchBikou2WidthHeight = 75;
			// The same 93 step again; the variable now holds the right image's X, which the E
			// label below also uses.
			imgWatchBitenXpos += 18 + imgWatchBikou2Width;

			AbsoluteLayout.SetLayoutFlags(imgWatchBikou2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(imgWatchBikou2, new Rectangle(imgWatchBitenXpos, 
															 imgWatchBitenYpos,
			                                                 imgWatchBikou2Width,
			                                                 imgWatchBikou2WidthHeight));								 

			var labBatteryIndicatorH = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblBatteryIndicator3);
			AbsoluteLayout.SetLayoutFlags(labBatteryIndicatorH, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(labBatteryIndicatorH,
			                               new Rectangle(imgWatchBitenXpos + 34,
			                                             ypos,
			                                             AbsoluteLayout.AutoSize,
			                                             AbsoluteLayout.AutoSize));					 

			// ----------------------------------------------------------

			mDetailLabels = null;
		}
	}
}
