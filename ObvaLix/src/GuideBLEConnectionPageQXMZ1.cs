/*
 * Builds a connection guide page with one Detail category: a watch image and a watch view centered
 * horizontally near the top, four balloons and a note label stacked down the left, and a caption
 * label placed relative to the watch. InitializeView creates the image entry, the watch view and
 * the label dictionary. SetLabels adds the views to the Detail layout and records them by id.
 * LayoutLabels places them in one downward pass and then drops the dictionary. DetailViewHeight
 * gives a fixed total of 644 units.
 */
using System.Collections.Generic;

using Xamarin.Forms;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
	class GuideBLEConnectionPageQXMZ1 : GuideSubPage
	{
		private enum LabelId{ BlnShortPress, BlnHold05, BlnHold25, BlnHold5, BlnHold55, LblDisconnect };
		private static readonly List<CateId> mCategories
			= new List<CateId>(){ CateId.Detail};
		private Dictionary<LabelId, View> mDetailLabels;

		protected override string ScreenNameForAnalytics
		{
			get
			{
				return ScreenNameResources.guide_connection;
			}
		}
		/// <summary>
		/// 時計の上端位置を計算する（ボール位置ではない）.
		/// </summary>
		/// <returns>時計の上端位置.</returns>
		private static double CalcWatchTopYpos(double aCenterY, double aHeight)
		{
			// Gives the top edge of an item of the given height centered on aCenterY; center 120
			// with height 470 gives 120 - 235 = -115, so the image starts above the layout top.
			return aCenterY - (aHeight / 2);
		}
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public GuideBLEConnectionPageQXMZ1()
		{
		}
		/// <summary>
		/// オーバライドメソッド.
		/// </summary>
		protected override List<CateId> Categories()
		{
			return mCategories;
		}
		/// <summary>
		/// オーバライドメソッド.
		/// 詳細画面の全画面の高さ.
		/// </summary>
		protected override double DetailViewHeight()
		{
			// CalcWatchTopYpos(120, 0) is 120, the same base y that LayoutLabels uses; the first
			// balloon starts 124 below it at 244, and 400 more is allowed for the rest, giving
			// 644.
			return CalcWatchTopYpos(120, 0) + 124 + 400;
		}
		/// <summary>
		/// ビュー要素初期化.
		/// </summary>
		protected override void InitializeView()
		{
			Title = AppResources.guide_connection;
			mGuideContent = new Dictionary<CateId, GuideContent>()
            {
                { CateId.Detail, new GuideContent(){CategoryName = "", ImageSourceName = "qx_mz1_guide_jikoku", ImagePosX = 0.5, ImagePosY = CalcWatchTopYpos(120, 470), ImageWidth = 290, ImageHeight = 470, LayoutFlags=AbsoluteLayoutFlags.XProportional }},
            };
			mWatchView = WatchView.Create(WatchConstants.WatchModel.QXMZ1, WatchView.WatchMode.GuideDetail_TimeRecept);
			// DY holds the body width and DX the body height; the bounds below use DY as width and
			// DX as height, so the view keeps its own size.
			double DY = mWatchView.BODY_WIDTH;
			double DX = mWatchView.BODY_HEIGHT;
			AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
			// XProportional 0.5 centers the view horizontally, and the y value centers its body on
			// 120.
			AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, CalcWatchTopYpos(120, DX), DY, DX));

			mDetailLabels = new Dictionary<LabelId, View>();
		}
		/// <summary>
		/// ラベル設定.
		/// </summary>
		protected override void SetLabels()
		{
			// 1つめの項目
			GuideBalloonView line1 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_DetailView1Title",
				Detail = ReplaceLineCode(AppResources.guide_display_connection_status + "\n\n" + AppResources.guide_when_not_paireddisplay_the_most_recent_time_adjustment_result),
				DetailAutomationId = "ATLabel_DetailView1Detail"
			};
			mDetailLayouts[CateId.Detail].Children.Add(line1);

			// 2つめの項目
			GuideBalloonView line2 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_hold_0_5s,
				TitleAutomationId = "ATLabel_DetailView2Title",
				Detail = ReplaceLineCode(AppResources.guide_connection_repairing_position_c + "\n\n" + AppResources.guide_when_not_paired_time_adjustment_position_rc),
				DetailAutomationId = "ATLabel_DetailView2Detail"
			};
			mDetailLayouts[CateId.Detail].Children.Add(line2);
			
			// 3つめの項目
			GuideBalloonView line3 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_hold_2_5s_a,
				TitleAutomationId = "ATLabel_DetailView3Title",
				Detail = AppResources.guide_initial_pairing,
				DetailAutomationId = "ATLabel_DetailView3Detail"
			};
			mDetailLayouts[CateId.Detail].Children.Add(line3);

			// 4つめの項目
			GuideBalloonView line4 = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_hold_5s_a,
				TitleAutomationId = "ATLabel_DetailView4Title",
				Detail = AppResources.guide_phone_finder,
				DetailAutomationId = "ATLabel_DetailView4Detail"
			};
			mDetailLayouts[CateId.Detail].Children.Add(line4);

			// The note is a plain label with font size 11 and the theme's balloon detail color,
			// not a balloon.
			DordarioLabel line5 = new DordarioLabel() {
				Text = AppResources.guide_to_deliberately_cut_off_the_connection_turn_on_the_airplane_mode_of_the_watch + "\r\n\r\n" + AppResources.guide_this_watch_cannot_be_connected_if_there_is_another_watch_displayed_in_the_app_screen,
                AutomationId = "ATLabel_DetailView5Detail",
                FontSize = 11,
                TextColor = App.Model.AppTheme().GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_DETAIL)
            };
			mDetailLayouts[CateId.Detail].Children.Add(line5);

			DordarioLabel label1 = new DordarioLabel(){ Text = AppResources.guide_cancel, AutomationId = "ATLabel_DetailLabel1", Style = GuideStyle.GuideLabelStyle(), HorizontalTextAlignment = TextAlignment.End };
			mDetailLayouts[CateId.Detail].Children.Add(label1);
			
			// These id and type pairs must match the casts in LayoutLabels; line5 is a
			// DordarioLabel stored under BlnHold55.
			mDetailLabels[LabelId.BlnShortPress] = line1;
			mDetailLabels[LabelId.BlnHold05] = line2;
			mDetailLabels[LabelId.BlnHold25] = line3;
			mDetailLabels[LabelId.BlnHold5] = line4;
			mDetailLabels[LabelId.BlnHold55] = line5;

			mDetailLabels[LabelId.LblDisconnect] = label1;
		}

		/// <summary>
		/// レイアウト設定.
		/// </summary>
		protected override void LayoutLabels()
		{
			IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();

			// A zero height returns the center itself, 120, which is the base y for the stack.
			double watchTopPosY = CalcWatchTopYpos(120, 0);
			
			// 左端にそろえる
			double leftPos = 15;

			// 2つめ以降の項目の開始地点
			double nextStartPosY = watchTopPosY;

			// line1
			GuideBalloonView line1 = (GuideBalloonView)mDetailLabels.GetValueOrDefault( LabelId.BlnShortPress );
			double height1 = line1.GetHeight();
			// Worked example: line1 sits at 120 + 124 = 244; if it is 100 high, line2 sits at 244
			// + 100 + 20 = 364, and every later item follows with a 20-unit gap.
			nextStartPosY += 124;
			AbsoluteLayout.SetLayoutFlags(line1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(line1, new Rectangle(leftPos, nextStartPosY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			// line2
			GuideBalloonView line2 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnHold05);
			// Only line2 gets an explicit width, the content width less 15 on each side, and it is
			// set before its height is measured.
			double line2width = App.Model.Navigation.ContentsArea.Width - 30;
			line2.SetWidth(line2width);
			double height2 = line2.GetHeight();
			nextStartPosY += height1 + 20;
			AbsoluteLayout.SetLayoutFlags(line2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(line2, new Rectangle(leftPos, nextStartPosY, line2width, AbsoluteLayout.AutoSize));
			// line3
			GuideBalloonView line3 = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnHold25);
			double height3 = line3.GetHeight();
			nextStartPosY += height2 + 20;
			AbsoluteLayout.SetLayoutFlags(line3, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(line3, new Rectangle(leftPos, nextStartPosY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			// line3.5
			GuideBalloonView line35 = (GuideBalloonView)mDetailLabels.GetValueOrDefault( LabelId.BlnHold5 );
			double height35 = line35.GetHeight();
			nextStartPosY += height3 + 20;
			AbsoluteLayout.SetLayoutFlags(line35, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(line35, new Rectangle(leftPos, nextStartPosY, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			// line4
			DordarioLabel line4 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.BlnHold55);
			nextStartPosY += height35 + 20;
			AbsoluteLayout.SetLayoutFlags(line4, AbsoluteLayoutFlags.None);
			// The note spans the same width as line2 and comes last, so its height is not added to
			// the running y.
			AbsoluteLayout.SetLayoutBounds(line4, new Rectangle(leftPos, nextStartPosY, App.Model.Navigation.ContentsArea.Width-30, AbsoluteLayout.AutoSize));

			DordarioLabel label1 = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDisconnect);
			double width1 = GetWidth(label1);
			// The caption's height is measured at its own measured width, and both values feed the
			// placement below.
			double height4 = utils.GetHeight2(label1, width1);
			
			// The caption is placed relative to the watch top rather than the running stack, using
			// its measured width and height.
			Point screenPos = ToScreenPositonTopRight(watchTopPosY, 140, 100, width1, height4);

			AbsoluteLayout.SetLayoutFlags(label1, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(label1, new Rectangle(screenPos.X, screenPos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// As in the other guide pages, the views stay reachable only through the Detail layout
			// after this.
			mDetailLabels = null;
		}
	}
}
