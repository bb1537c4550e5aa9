/*
 * Builds the QXSV3 time-reception guide screen: one Detail category with a 290×110 guide image, a
 * watch drawing, and four description balloons stacked under the image. InitializeView fills
 * mGuideContent, positions mWatchView and creates the empty mDetailLabels dictionary. SetLabels
 * adds the four balloons to the Detail layout and records them by LabelId. LayoutLabels reads them
 * back to place them and then drops the dictionary. Each step uses what the previous one created,
 * so the three must run in that order. Every vertical position comes from CalcWatchTopYpos with a
 * centre of 180.
 */
using DORDARIO_Lib;
using BraroVex;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ObvaLix {
	/// <summary>
	/// Guide画面　時刻受信
	/// </summary>
	class GuideTimeReceptionPageQXSV3 : GuideSubPage {
		/// <summary>
		/// Keys linking each balloon created in SetLabels to its place in LayoutLabels.
		/// </summary>
		enum LabelId { BlnShortPress, BlnHold05, BlnHold15, BlnHold45 }

		private static readonly List<GuideCategoryPage.CateId> mCategories = new List<GuideCategoryPage.CateId> {
			GuideCategoryPage.CateId.Detail
		};

		private Dictionary<LabelId, View> mDetailLabels;

		/// <summary>
		/// Turns a centre Y and a height into a top Y by subtracting half the height and both bar
		/// heights; e.g. (180, 500) gives -70 minus the status and navigation bar heights, and
		/// (180, 0) gives 180 minus them.
		/// </summary>
		static double CalcWatchTopYpos(double aCenterY, double aHeight) {
			return aCenterY - aHeight / 2 - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT;
		}

		protected override string ScreenNameForAnalytics => Resx.AppResources.guide_time_adjustment;

		public GuideTimeReceptionPageQXSV3() : base() { }

		protected override List<GuideCategoryPage.CateId> Categories() {
			return mCategories;
		}

		/// <summary>詳細表示領域の高さを取得する</summary>
		/// <returns>詳細表示領域の高さ</returns>
		protected override double DetailViewHeight() {
			return 550;
		}

		/// <summary>Viewを初期化する</summary>
		protected override void InitializeView() {
			Title = Resx.AppResources.guide_time_adjustment;

			// The image top is 53 below the height-0 centre line, and its X of 0.5 is a fraction
			// of the width because only X is proportional.
			mGuideContent = new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent> {
				{ GuideCategoryPage.CateId.Detail, new GuideCategoryPage.GuideContent() {
					CategoryName = "",
					ImageSourceName = "qx_sv3_guide_line_detail_jikoku",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos(180, 0) + 53,
					ImageWidth = 290,
					ImageHeight = 110,
					LayoutFlags = AbsoluteLayoutFlags.XProportional,
				} }
			};

			mWatchView = WatchView.Create(WatchConstants.WatchModel.QXSV3, WatchView.WatchMode.GuideDetail_TimeRecept);
			var watchTopY = CalcWatchTopYpos(180, 500);
			AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
			// The 266×500 watch is centred horizontally (proportional X 0.5), and its top is 250
			// above the 180 centre line after the bar offsets.
			AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, watchTopY, 266, 500));

			mDetailLabels = new Dictionary<LabelId, View>();
		}

		/// <summary>ラベルを設定する</summary>
		protected override void SetLabels() {
			var layout = mDetailLayouts[GuideCategoryPage.CateId.Detail];
			var lb1 = new GuideDescriptionLabelQXSV3 {
				Title = Resx.AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_DetailView1Title",
				Detail = Resx.AppResources.guide_the_most_recently_time_adjust_result,
				DetailAutomationId = "ATLabel_DetailView1Detail"
			};
			layout.Children.Add(lb1);
			var lb2 = new GuideDescriptionLabelQXSV3 {
				Title = Resx.AppResources.guide_hold_0_5s_b,
				TitleAutomationId = "ATLabel_DetailView2Title",
				Detail = Resx.AppResources.guide_smartphone_time_position,
				DetailAutomationId = "ATLabel_DetailView2Detail"
			};
			layout.Children.Add(lb2);
			var lb3 = new GuideDescriptionLabelQXSV3 {
				Title = Resx.AppResources.guide_hold_1_5s_c,
				TitleAutomationId = "ATLabel_DetailView3Title",
				Detail = Resx.AppResources.guide_radio_signal,
				DetailAutomationId = "ATLabel_DetailView3Detail"
			};
			layout.Children.Add(lb3);
			var lb4 = new GuideDescriptionLabelQXSV3 {
				Title = Resx.AppResources.guide_hold_4_5s_b,
				TitleAutomationId = "ATLabel_DetailView4Title",
				Detail = Resx.AppResources.guide_phone_finder,
				DetailAutomationId = "ATLabel_DetailView4Detail"
			};
			layout.Children.Add(lb4);

			mDetailLabels.Add(LabelId.BlnShortPress, lb1);
			mDetailLabels.Add(LabelId.BlnHold05, lb2);
			mDetailLabels.Add(LabelId.BlnHold15, lb3);
			mDetailLabels.Add(LabelId.BlnHold45, lb4);
		}

		/// <summary>ラベル要素を並べる</summary>
		protected override void LayoutLabels() {
			var dependencyUtils = DependencyService.Get<IDependencyUtils>();

			var watchTopY = CalcWatchTopYpos(180, 0);
			// Left edge of a 290-wide column centred like the image; e.g. a content width of 375
			// gives 42.5.
			var x = App.Model.Navigation.ContentsArea.Width / 2 - 145;
			// Starts just below the image: the image top plus its 110 height.
			var y = watchTopY + 53 + 110;
			{
				var lb = (GuideDescriptionLabelQXSV3)mDetailLabels.GetValueOrDefault(LabelId.BlnShortPress);
				var width = App.Model.Navigation.ContentsArea.Width - 30;
				// Only this first balloon gets an explicit width (content width minus 30) before
				// its height is read.
				lb.SetWidth(width);
				var height = lb.GetHeight();
				y += 10;
				AbsoluteLayout.SetLayoutFlags(lb, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(
					lb, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize)
				);
				// Advances by the balloon height plus a 20 gap so the next balloon stacks below
				// it.
				y += height + 20;
			}
			{
				var lb = (GuideDescriptionLabelQXSV3)mDetailLabels.GetValueOrDefault(LabelId.BlnHold05);
				var height = lb.GetHeight();
				AbsoluteLayout.SetLayoutFlags(lb, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(
					lb, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize)
				);
				y += height + 20;
			}
			{
				var lb = (GuideDescriptionLabelQXSV3)mDetailLabels.GetValueOrDefault(LabelId.BlnHold15);
				var height = lb.GetHeight();
				AbsoluteLayout.SetLayoutFlags(lb, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(
					lb, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize)
				);
				y += height + 20;
			}
			{
				var lb = (GuideDescriptionLabelQXSV3)mDetailLabels.GetValueOrDefault(LabelId.BlnHold45);
				var height = lb.GetHeight();
				AbsoluteLayout.SetLayoutFlags(lb, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(
					lb, new Rectangle(x, y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize)
				);
			}

			// The dictionary is dropped after layout, so calling LayoutLabels again without
			// InitializeView and SetLabels would read a null dictionary.
			mDetailLabels = null;
		}
	}
}
