/*
 * Builds a guide screen that explains the watch's time-reception button. It shows one guide image,
 * a watch drawing and three text balloons, all placed by absolute coordinates worked out from one
 * shared watch centre point. InitializeView creates the image, the watch view and an empty label
 * dictionary. SetLabels then creates the balloons, adds them to the Detail layout and records them
 * in that dictionary. LayoutLabels positions each recorded balloon and drops the dictionary, so
 * the three overrides depend on running in that order.
 */
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using System.Collections.Generic;
using Xamarin.Forms;
using Rectangle = Xamarin.Forms.Rectangle;
using Point = Xamarin.Forms.Point;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
	/// <summary>
	/// 通信機能パートの詳細説明画面
	/// </summary>
	internal class GuideTimeReceptionPageQXGV3 : GuideSubPage
	{
		/// <summary>
		/// Only the Detail category exists, so the Detail layout used by SetLabels must come from
		/// this list.
		/// </summary>
		private static readonly List<CateId> mCategories = new List<CateId>
		{
			CateId.Detail
		};
		protected override List<CateId> Categories() => mCategories;


		protected override double DetailViewHeight() => 365;

		protected override string ScreenNameForAnalytics => AppResources.guide_time_adjustment;

		private double WatchCenterX => 60;//XD上の中央の白丸の座標
		/// <summary>
		/// STATUS_BAR_HEIGHT is subtracted here and added back in CalcWatchTopYpos, so it cancels
		/// out in every position computed from both.
		/// </summary>
		private double WatchCenterY => 108 - DordarioViewConstants.STATUS_BAR_HEIGHT + 182.5;
		/// <summary>
		/// Turns a vertical centre and a height into a top edge. For example, with height 365 the
		/// result is 108 + 182.5 − 182.5 = 108, and with height 424 it is 290.5 − 212 = 78.5.
		/// </summary>
		private static double CalcWatchTopYpos( double aCenterY, double aHeight ) => aCenterY - aHeight / 2 + DordarioViewConstants.STATUS_BAR_HEIGHT;


		protected override void InitializeView()
		{
			ExpandContentToNavigationBar = true;  // ナビゲーションバーも隠す対象にする
			Title = AppResources.guide_time_adjustment;

			var guideWidget = new Dictionary<CateId, GuideContent>
				{
					{ CateId.Detail, new GuideContent
						{
							CategoryName = "",
							ImageSourceName = "qx_gv1_guide_line_detail_adjust",
							ImagePosX = WatchCenterX,
							ImagePosY = CalcWatchTopYpos( WatchCenterY, 365 ),
							ImageWidth = 234,
							ImageHeight = 365,
							LayoutFlags = AbsoluteLayoutFlags.None,
						}
					},
				};
			SetGuideContent( guideWidget );

			var watchView = WatchView.Create( WatchConstants.WatchModel.QXGV3, WatchView.WatchMode.GuideDetail_TimeRecept );
			{
				// A left edge of 60 − 112 = −52 with width 224 puts the watch drawing's horizontal
				// centre at x = 60.
				double watchPosX = WatchCenterX - 112;
				double watchPosY = CalcWatchTopYpos( WatchCenterY, 424 );
				AbsoluteLayout.SetLayoutFlags( watchView, AbsoluteLayoutFlags.None );
				AbsoluteLayout.SetLayoutBounds( watchView, new Rectangle(
					watchPosX, watchPosY, 224, 424 ) );
			}
			SetWatchView( watchView );

			// Must exist before SetLabels adds to it; LayoutLabels sets it back to null.
			mDetailLabels = new Dictionary<LabelId, Xamarin.Forms.View>();
		}

		protected override void SetLabels()
		{
			//ここでテキストの内容だけ設定して、LayoutLabels()でレイアウトと画面への追加を行う
			var blnTimeAdjustment = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone )
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_DetailView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_time_adjustment + "\n" + AppResources.guide_smertphone + "\n" + AppResources.guide_time_and_place,
				DetailAutomationId = "ATLabel_DetailView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.Roboto,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.Roboto,
			};
			// The indexer throws if the Detail layout is missing.
			mDetailLayouts[CateId.Detail].Children.Add( blnTimeAdjustment );

			var blnTimeAndPlace = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone )
			{
				Title = AppResources.guide_hold_2s,
				TitleAutomationId = "ATLabel_DetailView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_time_adjustment + "\n" + AppResources.guide_radio_signal_system,
				DetailAutomationId = "ATLabel_DetailView2Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.Roboto,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.Roboto,
			};
			mDetailLayouts[CateId.Detail].Children.Add( blnTimeAndPlace );

			var blnFindCellphone = new GuideBalloonView( GuideBalloonView.WinType.TitleAndLinkNone )
			{
				Title = AppResources.guide_hold_5s,
				TitleAutomationId = "ATLabel_DetailView3Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_phone_finder,
				DetailAutomationId = "ATLabel_DetailView3Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.Roboto,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.Roboto,
			};
			mDetailLayouts[CateId.Detail].Children.Add( blnFindCellphone );

			// Dictionary.Add throws on a duplicate key, so these entries can be added only once
			// per dictionary.
			mDetailLabels.Add( LabelId.BlnTimeAdjustment, blnTimeAdjustment );
			mDetailLabels.Add( LabelId.BlnTimeAndPlace, blnTimeAndPlace );
			mDetailLabels.Add( LabelId.BlnFindCellphone, blnFindCellphone );
		}

		protected override void LayoutLabels()
		{
			IDependencyUtils service = Xamarin.Forms.DependencyService.Get<IDependencyUtils>();

			//XD上の中央の白丸の右横にバルーンの左端を合わせる（白丸半径：117　＋　14px）
			double blnX = WatchCenterX + 117 + 14;//WatchCenterX = 60

			//モデル画像の上端座標
			double blnImageTopY = CalcWatchTopYpos( WatchCenterY, 365 );

			//ガイドの説明バルーン最初のY座標
			double blnFirstY = blnImageTopY - 1;
			{
				var label = (GuideBalloonView)mDetailLabels.GetValueOrDefault( LabelId.BlnTimeAdjustment );
				AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None );
				var pos = new Point( blnX, blnFirstY );
				// AutoSize lets each balloon take its own measured size, so only the top-left
				// point is fixed.
				AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos, new Xamarin.Forms.Size( AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) );
			}
			{
				var label = (GuideBalloonView)mDetailLabels.GetValueOrDefault( LabelId.BlnTimeAndPlace );
				AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None );
				//247 = 各ガイドラベル間の標準の間隔246 + 情報ボタンで1px大きい分
				var pos = new Point( blnX, blnFirstY + 247 - 108 );
				AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos, new Xamarin.Forms.Size( AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) );
			}
			{
				var label = (GuideBalloonView)mDetailLabels.GetValueOrDefault( LabelId.BlnFindCellphone );
				AbsoluteLayout.SetLayoutFlags( label, AbsoluteLayoutFlags.None );
				// Gives 107 + 377 − 108 = 376, so each balloon's top is fixed and does not depend
				// on the height of the one above.
				var pos = new Point( blnX, blnFirstY + 377 - 108 );
				AbsoluteLayout.SetLayoutBounds( label, new Rectangle( pos, new Xamarin.Forms.Size( AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize ) ) );
			}

			//LayoutLabels()は1回しか呼ばれないのでここでDictionaryを開放
			mDetailLabels = null;
		}

		/// <summary>
		/// Used only as dictionary keys, so the order of the members has no effect on layout.
		/// </summary>
		public enum LabelId
		{
			BlnTimeAndPlace,
			BlnTimeAdjustment,
			BlnFindCellphone,
		}
		/// <summary>
		/// Holds the balloons between SetLabels and LayoutLabels, and is null after layout.
		/// </summary>
		private Dictionary<LabelId, Xamarin.Forms.View> mDetailLabels;
	}
}
