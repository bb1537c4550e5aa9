/*
 * Builds the category guide screen for the QXGV1 watch on top of GuideCategoryPage. Five
 * categories (time mode, world time, alarm, stopwatch, timer) sit in a two-over-three selector
 * bar, and each one has a background image, a watch view and a set of text balloons, labels and
 * tap areas. InitializeView fills mGuideContent, places mWatchView and creates mDetailLabels.
 * SetLabels then builds every balloon into mDetailLayouts and registers it under a LabelId, and
 * LayoutLabels reads them back, measures them, positions them against one shared vertical
 * reference from CalcWatchTopYpos, selects the first category and drops the dictionary.
 * CategoryBarLayout reads each category's name and font from mGuideContent, so it also needs
 * InitializeView to have run, and the two tap handlers open further guide pages through
 * OnTapAction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

//------------------------------------------------------------------------------------------
// ガイド
//------------------------------------------------------------------------------------------
namespace ObvaLix
{
	// カテゴリごとのガイド画面
	internal sealed class GuideCategoryPageQXGV1 : GuideCategoryPage
	{
		// カテゴリの表示順
		private static readonly List<CateId> mCategories = new List<CateId>()
		{
			CateId.WatchMode, CateId.WorldTime, CateId.Alarm, CateId.StopWatch, CateId.Timer,
		};
		
		// カテゴリと対応するwatchModeのリスト
		private static readonly WatchView.WatchMode[] mWatchModes =
		{
			WatchView.WatchMode.GuideCate_WatchMode,
			WatchView.WatchMode.GuideCate_WorldTime,
			WatchView.WatchMode.GuideCate_Alarm,
			WatchView.WatchMode.GuideCate_StopWatch,
			WatchView.WatchMode.GuideCate_Timer,
		};

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GuideCategoryPageQXGV1(ShowType aShowType) : base(aShowType)
		{
		}

		/// <summary>
		/// カテゴリの表示順の取得
		/// </summary>
		protected override List<CateId> Categories() => mCategories;

		/// <summary>
		/// カテゴリと対応するwatchModeのリストの取得
		/// </summary>
		protected override WatchView.WatchMode[] WatchModes() => mWatchModes;

		/// <summary>
		/// カテゴリバーの表示エリアの高さの計算
		/// </summary>
		protected override double CategoryBarHeight() => 61.5;

		/// <summary>
		/// カテゴリバーの表示エリアの表の列数の取得
		/// </summary>
		protected override int CategoryBarColumn() => 3;

		/// <summary>
		/// カテゴリバーの表示エリアの表の行数の取得
		/// </summary>
		protected override int CategoryBarRow() => 2;

		/// <summary>
		/// カテゴリバーの表示エリアの表のフォントサイズの取得
		/// </summary>
		protected override double CategoryFontSize() => 10;

		/// <summary>
		/// カテゴリバーの表示エリアの表の構成
		/// </summary>
		protected override AbsoluteLayout CategoryBarLayout()
		{
			// With the overrides above, the bar is 61.5 high, the table has 2 rows and the labels
			// use font size 10; every proportional value below is derived from these.
			var layoutHeight = CategoryBarHeight();
			var tableRow = CategoryBarRow();
			// The first-row item count is taken from CategoryBarRow, so with 2 rows the first row
			// holds 2 categories.
			var columnsInFirstRow = tableRow;							// 1行目の列数
			// Whatever remains of Categories() goes to the second row: 5 categories minus 2 gives
			// 3.
			var columnsInSecondRow = Categories().Count - columnsInFirstRow;	// 2行目以下の列数
			// These are proportional widths under AbsoluteLayoutFlags.All: 1/2 of the bar width
			// for each first-row cell and 1/3 for each second-row cell.
			var itemWidth = 1.0 / columnsInFirstRow;					// 1行目のアイテムの横幅
			var itemWidthInSecondRow = 1.0 / columnsInSecondRow;		// 2行目以下のアイテムの横幅
			// There are 2 rows, so each cell gets 1/2 of the bar height as its proportional
			// height.
			var itemHeightDouble = 1.0 / tableRow;						// アイテムの高さ(2倍)
			var fontSize = CategoryFontSize();

			// レイアウトの作成
			var layout = new AbsoluteLayout()
			{
				HeightRequest = layoutHeight,
				HorizontalOptions = LayoutOptions.FillAndExpand,
			};
			// These attached values describe the bar itself and take effect only when the returned
			// layout is placed inside another AbsoluteLayout. There the width is flagged
			// proportional; HeightRequest above asks for the 61.5 height.
			AbsoluteLayout.SetLayoutFlags(layout, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(layout, new Rectangle(0, 0, AbsoluteLayout.AutoSize, 1));

			// カテゴリラベルの表の作成
			var index = 0;
			// Makes one radio-style cell per category in Categories() order, and index tracks the
			// cell's position to choose its row and slot. mGuideContent must hold an entry for
			// every category, which InitializeView provides, or the Text lookup fails. Each label
			// and container is stored in mCategoryLabels and mCategoryItems under its category and
			// added to the bar.
			foreach (var category in Categories())
			{
				// ラベルの作成
				var label = new DordarioLabel
				{
					AutomationId = $"ATLabel_Cate{(int)category}",
					Text = mGuideContent[category].CategoryName,
					NonJapaneseFontFamily = mGuideContent[category].NonJapaneseFontFamilyForCategory,
					VerticalTextAlignment = TextAlignment.Center,
					HorizontalTextAlignment = TextAlignment.Center,
					FontSize = fontSize,
				};
				// Position 0,0 with a proportional size of 1 by 1 makes the label span the full
				// width and height of its container, so the centred text sits in the middle of the
				// cell.
				AbsoluteLayout.SetLayoutFlags(label, AbsoluteLayoutFlags.SizeProportional);
				AbsoluteLayout.SetLayoutBounds(label, new Rectangle(0, 0, 1, 1));

				// カテゴリの作成
				mCategoryLabels.Add(category, label);

				// カテゴリの入れ物の作成
				var item = new DordarioCheckboxContainer()
				{
					AutomationId = $"ATCheckbox_Cate{(int)category}",
					StateMode = CheckBoxMode.RadioButton,
					RadioGroup = this,
				};
				// The label becomes the container's only child. The container uses the page itself
				// as RadioGroup, so all five cells share one group object.
				item.Children.Add(label);

				double x, y;
				// Cells 0 and 1 fill the first row. x = (index % 2) / (2 - 1) gives 0 for index 0
				// and 1 for index 1. With proportional x, 0 pins the half-width cell to the left
				// edge and 1 pins it to the right edge. The formula needs at least two first-row
				// items, because with one item the divisor would be zero.
				if (index < columnsInFirstRow)
				{
					// 表の1行目
					x = (double)(index % columnsInFirstRow) / (columnsInFirstRow - 1);
					// An absolute y of 0 with a proportional height of 1/2 keeps the first row in
					// the top half of the bar.
					y = 0;
					AbsoluteLayout.SetLayoutFlags(item, AbsoluteLayoutFlags.All);
					AbsoluteLayout.SetLayoutBounds(item, new Rectangle(x, y, itemWidth, itemHeightDouble));
				}
				else if (index < Categories().Count)
				{
					// 表の2行目以下
					x = (double)((index + 1) % columnsInSecondRow) / (columnsInSecondRow - 1);
					// In the x line above, cells 2, 3 and 4 map through (index + 1) % 3 to 0, 1
					// and 2, and dividing by 3 - 1 gives x = 0, 0.5 and 1 for left, centre and
					// right. The +1 lines up only because the first row holds 2 items, since
					// (index + 1) and (index - 2) agree modulo 3. A proportional y of 1 with
					// height 1/2 puts this row in the bottom half.
					y = 1;
					AbsoluteLayout.SetLayoutFlags(item, AbsoluteLayoutFlags.All);
					AbsoluteLayout.SetLayoutBounds(item, new Rectangle(x, y, itemWidthInSecondRow, itemHeightDouble));
				}
				else
				{
					// ダミー(NOTE: 通常あり得ない)
					x = 0;
					y = 0;
					item.IsVisible = false;
					AbsoluteLayout.SetLayoutFlags(item, AbsoluteLayoutFlags.All);
					AbsoluteLayout.SetLayoutBounds(item, new Rectangle(x, y, itemWidth, itemHeightDouble));
				}

				// カテゴリの入れ物の作成
				mCategoryItems.Add(category, item);

				// カテゴリの入れ物をレイアウトに配置
				layout.Children.Add(item);

				// index grows once per category, so it always equals the category's position in
				// Categories().
				index++;
			}

			// 縦 1本線を入れる
			for (var i = 1; i < columnsInFirstRow; i++)
			{
				// Vertical dividers for the top row. With 2 items the loop runs once (i = 1, x =
				// 0.5). XProportional centres the 0.5-wide line, and a proportional height of 0.5
				// starting at absolute y 0 makes it span only the top half.
				var sep = new DordarioSeparator();
				var x = (double)i / columnsInFirstRow;
				AbsoluteLayout.SetLayoutFlags(sep, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.HeightProportional);
				AbsoluteLayout.SetLayoutBounds(sep, new Rectangle(x, 0, 0.5, 0.5));
				layout.Children.Add(sep);
			}
			// Dividers for the second row: i = 1 and 2 give x = 1/3 and 2/3. Here y is also
			// proportional, so y 1 pushes each half-height line against the bottom edge, across
			// the second row only.
			for (var i = 1; i < columnsInSecondRow; i++)
			{
				var sep = new DordarioSeparator();
				var x = (double)i / columnsInSecondRow;
				AbsoluteLayout.SetLayoutFlags(sep, AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.HeightProportional);
				AbsoluteLayout.SetLayoutBounds(sep, new Rectangle(x, 1, 0.5, 0.5));
				layout.Children.Add(sep);
			}

			// 横 1本線を入れる
			for (var i = 0; i <= tableRow; i++)
			{
				// Horizontal rules: tableRow + 1 = 3 lines at proportional y 0, 0.5 and 1, which
				// are the top edge, the line between the rows and the bottom edge. Each line has a
				// proportional width of 1 (the full bar) and an absolute height of 0.5.
				var sep = new DordarioSeparator();
				var y = (double)i / tableRow;
				AbsoluteLayout.SetLayoutFlags(sep, AbsoluteLayoutFlags.WidthProportional | AbsoluteLayoutFlags.YProportional);
				AbsoluteLayout.SetLayoutBounds(sep, new Rectangle(0, y, 1, 0.5));
				layout.Children.Add(sep);
			}

			// The cells are added before the separators, and in Xamarin.Forms later children draw
			// on top, so the divider lines stay visible over the cells.
			return layout;
		}
		/// <summary>
		/// カテゴリごとの画像を表示するエリアの表示
		/// </summary>
		protected override double DetailViewHeight() => 432;

		/// <summary>
		/// 各ビューの初期化
		/// </summary>
		protected override void InitializeView()
		{
			// RobotoLight is the non-Japanese font for every category name in the table below.
			// CategoryBarLayout reads it back through NonJapaneseFontFamilyForCategory.
			var useFamily2 = DordarioLabel.DordarioLabelFontFamily.RobotoLight;

			//ガイド画面のコンテンツ
			//　・名称
			//　・使用フォント
			//　・背景に表示する画像（CenterをX=0.5，Y=0.5とした，相対位置。中心点を指定する）
			mGuideContent = new Dictionary<CateId, GuideContent>()
			{
				{ CateId.WatchMode, new GuideContent() {
					CategoryName = AppResources.guide_time_mode,
					NonJapaneseFontFamilyForCategory = useFamily2,
					ImageSourceName = "qx_gv1_guide_line_cate_base",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos(316, 432),
					ImageWidth = 290,
					ImageHeight = 432,
					LayoutFlags = AbsoluteLayoutFlags.XProportional} },
				{ CateId.WorldTime, new GuideContent() {
					CategoryName =  AppResources.guide_world_time,
					NonJapaneseFontFamilyForCategory = useFamily2,
					ImageSourceName = "qx_gv1_guide_line_cate_wt",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos(316, 432),
					ImageWidth = 290,
					ImageHeight = 432,
					LayoutFlags = AbsoluteLayoutFlags.XProportional} },
				{ CateId.Alarm, new GuideContent() {
					CategoryName =  AppResources.guide_alarm,
					NonJapaneseFontFamilyForCategory = useFamily2,
					ImageSourceName = "qx_gv1_guide_line_cate_al",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos(316, 432),
					ImageWidth = 290,
					ImageHeight = 432,
					LayoutFlags = AbsoluteLayoutFlags.XProportional} },
				{ CateId.StopWatch, new GuideContent() {
					CategoryName =  AppResources.guide_stopwatch,
					NonJapaneseFontFamilyForCategory = useFamily2,
					ImageSourceName = "qx_gv1_guide_line_cate_sw",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos(316, 432),
					ImageWidth = 290,
					ImageHeight = 432,
					LayoutFlags = AbsoluteLayoutFlags.XProportional} },
				{ CateId.Timer, new GuideContent() {
					CategoryName =  AppResources.guide_timer,
					NonJapaneseFontFamilyForCategory = useFamily2,
					ImageSourceName = "qx_gv1_guide_line_cate_tr",
					ImagePosX = 0.5,
					ImagePosY = CalcWatchTopYpos(316, 432),
					ImageWidth = 290,
					ImageHeight = 432,
					LayoutFlags = AbsoluteLayoutFlags.XProportional} },
			};

			// 腕時計ビュー
			mWatchView = WatchView.Create(WatchConstants.WatchModel.QXGV1, WatchView.WatchMode.GuideCategory);
			// The watch view is 224 by 424 and flagged XProportional, so x 0.5 centres it
			// horizontally while y stays absolute. CalcWatchTopYpos(316, 424) = 316 - 212 - status
			// bar - navigation bar - 61.5, which is 42.5 minus the two bar heights, so its middle
			// lands on the same reference as the guide images. Those images use height 432 and get
			// 38.5 minus the bar heights.
			AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, CalcWatchTopYpos(316, 424), 224, 424));
			AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);

			// 表示ラベルの初期化
			mDetailLabels = new Dictionary<LabelId, View>();
		}
		
		/// <summary>
		/// 表示するラベルの設定
		/// </summary>
		protected override void SetLabels()
		{
			// Builds the views for every category in the same order as mCategories. Each
			// SetGuideLabels_* method adds its views to that category's entry in mDetailLayouts
			// and records them in mDetailLabels. mDetailLabels must already exist (InitializeView
			// creates it) and must not hold these keys yet, because Dictionary.Add throws on a
			// repeated key.
			SetGuideLabels_WatchMode1();
			SetGuideLabels_WorldTime();
			SetGuideLabels_Alarm();
			SetGuideLabels_StopWatch();
			SetGuideLabels_Timer();
		}
		
		/// <summary>
		/// ラベルのレイアウト
		/// </summary>
		protected override void LayoutLabels()
		{
			// Each LayoutGuideLabels_* method fetches its views from mDetailLabels by LabelId, so
			// SetLabels must already have run; a missing key makes the indexer throw
			// KeyNotFoundException.
			LayoutGuideLabels_WatchMode1();
			LayoutGuideLabels_WorldTime();
			LayoutGuideLabels_Alarm();
			LayoutGuideLabels_StopWatch();
			LayoutGuideLabels_Timer();
			// WatchMode is first in mCategories, so IndexOf returns 0 and the selector starts on
			// the time-mode category. IndexOf would return -1 if WatchMode were taken out of the
			// list.
			SwitchCategorySelector(mCategories.IndexOf(CateId.WatchMode));
			// The LabelId dictionary is needed only between SetLabels and this point; the views
			// themselves stay in mDetailLayouts. After this line, running SetLabels or
			// LayoutLabels again meets a null dictionary unless InitializeView recreates it.
			mDetailLabels = null;
		}

		/// <summary>
		/// ガイドラベルの取得
		/// </summary>
		private void SetGuideLabels_WatchMode1()
		{
			// < 時刻モードのガイド文章 >
			//  短押し
			//  モードの切り替え（大文字の見出し）
			var balnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WatchModeView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_WatchModeView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// Added without attached bounds; LayoutGuideLabels_WatchMode1 gives this balloon its
			// flags and position later.
			mDetailLayouts[CateId.WatchMode].Children.Add(balnMode);

			// 3秒長押し
			// PCとの接続
			var balnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
			{
				Title = AppResources.guide_hold_3s,
				TitleAutomationId = "ATLabel_WatchModeView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_connection,
				DetailAutomationId = "ATLabel_WatchModeView2Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// Placeholder position at the origin with automatic size. LayoutGuideLabels_WatchMode1
			// overwrites both the flags and the bounds once the balloon can be measured.
			AbsoluteLayout.SetLayoutFlags(balnConnect, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			// TitleAndLinkNext marks this as the only time-mode balloon of that window type; the
			// tap area below makes it clickable.
			mDetailLayouts[CateId.WatchMode].Children.Add(balnConnect);

			// タッチエリア
			var balnConnectTapArea = new DordarioCompoundControl() {AutomationId="ATControl_WatchMode1"};
			// The connection tap areas of all five categories share View2TapArea_Clicked, so every
			// one of them opens the same BLE connection guide page.
			balnConnectTapArea.Clicked += View2TapArea_Clicked;
			// The tap area is added after balnConnect, so it draws above the balloon and catches
			// taps once LayoutGuideLabels_WatchMode1 gives both the same bounds.
			mDetailLayouts[CateId.WatchMode].Children.Add(balnConnectTapArea);

			// 短押し
			// 時報 / リマインダー表示
			var balnReminder = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WatchModeView3Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_reminder_display,
				DetailAutomationId = "ATLabel_WatchModeView3Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// A left-side balloon: its title and detail use Start options like the mode and
			// connection balloons. LayoutGuideLabels_WatchMode1 anchors it top-left.
			mDetailLayouts[CateId.WatchMode].Children.Add(balnReminder);

			// 2秒長押し
			// 時報設定
			var balnSet = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_hold_2s,
				TitleAutomationId = "ATLabel_WatchModeView4Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_set,
				DetailAutomationId = "ATLabel_WatchModeView4Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// Placed under the reminder balloon during layout, so it must stay registered as
			// WatchMode_BlnSet for the stacking offset to find it.
			mDetailLayouts[CateId.WatchMode].Children.Add(balnSet);

			// 短押し
			// ライト点灯/夜光(ACブライト)
			var balnLight = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WatchModeView5Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_illumination,
				DetailAutomationId = "ATLabel_WatchModeView5Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// A right-side balloon: End options push its text toward the right, matching its
			// top-right anchor in the layout step.
			mDetailLayouts[CateId.WatchMode].Children.Add(balnLight);

			// 3秒長押し 夜光チャレンジ(AC自動点灯)
			var balnAutoLight = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_hold_3s,
				TitleAutomationId = "ATLabel_WatchModeView6Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.switch_auto_light_2,
				DetailAutomationId = "ATLabel_WatchModeView6Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				DetailHorizontalAlignment = TextAlignment.End,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// In this method only balnAutoLight and balnTimeAdjustment also set
			// DetailHorizontalAlignment to End, so their multi-line text lines up on the right.
			mDetailLayouts[CateId.WatchMode].Children.Add(balnAutoLight);

			// 長押し
			// 時刻調整
			var balnTimeAdjustment = new GuideBalloonView(GuideBalloonView.WinType.NoTitleAndLinkAtBottom)
			{
				Detail = AppResources.guide_time_adjustment + "\n" + AppResources.guide_time_and_place + "\n" + AppResources.guide_phone_finder,
				DetailAutomationId = "ATLabel_WatchModeView7Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				DetailHorizontalAlignment = TextAlignment.End,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// NoTitleAndLinkAtBottom has no title; three resource strings joined by newlines form
			// one three-line detail block.
			mDetailLayouts[CateId.WatchMode].Children.Add(balnTimeAdjustment);

			// タッチエリア
			var balnTimeAdjustmentTapArea = new DordarioCompoundControl() { AutomationId = "ATControl_WatchMode2" };
			// Only the time-mode category has this second tap area. Its handler opens the
			// time-reception guide instead of the connection guide.
			balnTimeAdjustmentTapArea.Clicked += View7TapArea_Clicked;
			// It is added after balnTimeAdjustment for the same reason as the first tap area: it
			// draws above the balloon and receives the taps.
			mDetailLayouts[CateId.WatchMode].Children.Add(balnTimeAdjustmentTapArea);


			// 表示ラベルの管理辞書に加える
			mDetailLabels.Add(LabelId.WatchMode_BlnMode, balnMode);
			// Nine time-mode entries, the two tap areas included. Each key must match what
			// LayoutGuideLabels_WatchMode1 reads, or its lookup throws.
			mDetailLabels.Add(LabelId.WatchMode_BlnConnect, balnConnect);
			mDetailLabels.Add(LabelId.WatchMode_BlnConnectTapArea, balnConnectTapArea);
			mDetailLabels.Add(LabelId.WatchMode_BlnReminder, balnReminder);
			mDetailLabels.Add(LabelId.WatchMode_BlnSet, balnSet);
			mDetailLabels.Add(LabelId.WatchMode_BlnLight, balnLight);
			mDetailLabels.Add(LabelId.WatchMode_BlnAutoLight, balnAutoLight);
			mDetailLabels.Add(LabelId.WatchMode_BlnTimeAdjustment, balnTimeAdjustment);
			mDetailLabels.Add(LabelId.WatchMode_BlnTimeAdjustmentTapArea, balnTimeAdjustmentTapArea);
		}

		/// <summary>
		/// ガイドラベルの取得
		/// </summary>
		private void SetGuideLabels_WorldTime()
		{
			// < ワールドタイムのガイド文章 >
			// 短押し
			// モードの切り替え（大文字の見出し）
			var balnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WorldTimeView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_WorldTimeView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// The world-time set repeats the mode and connection balloons of the time mode with
			// their own automation ids, then adds a city-name balloon, a light balloon and a plain
			// page label.
			mDetailLayouts[CateId.WorldTime].Children.Add(balnMode);

			// 3秒長押し
			// PCとの接続
			var balnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
			{
				Title = AppResources.guide_hold_3s,
				TitleAutomationId = "ATLabel_WorldTimeView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_connection,
				DetailAutomationId = "ATLabel_WorldTimeView2Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// Placeholder bounds again; LayoutGuideLabels_WorldTime replaces them after measuring.
			AbsoluteLayout.SetLayoutFlags(balnConnect, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			mDetailLayouts[CateId.WorldTime].Children.Add(balnConnect);

			// タッチエリア
			var balnConnectTapArea = new DordarioCompoundControl() { AutomationId = "ATControl_WorldTimeDetail1" };
			// This uses the same shared handler as the other connection tap areas.
			balnConnectTapArea.Clicked += View2TapArea_Clicked;
			// The tap area is added after balnConnect so it sits on top of it.
			mDetailLayouts[CateId.WorldTime].Children.Add(balnConnectTapArea);

			// 短押し
			// 都市名表示 / ホームタイム
			var balnCityName = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WorldTimeView3Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_city_name,
				DetailAutomationId = "ATLabel_WorldTimeView3Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// This balloon's width is not measured: LayoutGuideLabels_WorldTime fixes it at 80
			// before reading its height.
			mDetailLayouts[CateId.WorldTime].Children.Add(balnCityName);

			// 短押し
			// ライト点灯/夜光(ACブライト)
			var balnLight = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_WorldTimeView4Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_illumination,
				DetailAutomationId = "ATLabel_WorldTimeView4Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// A right-side balloon with End options; it is anchored top-right during layout.
			mDetailLayouts[CateId.WorldTime].Children.Add(balnLight);

			// ボタン回り
			var lblPagePlus = new DordarioLabel
			{
				Text = AppResources.guide_page,
				AutomationId = "ATLabel_WorldTimeLabel1",
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
			};
			// This is a plain DordarioLabel styled by GuideStyle.GuideLabelStyle(), not a balloon,
			// so the layout step sizes it with GetWidth and mUtil.GetHeight2 instead of the
			// balloon's own GetWidth/GetHeight.
			mDetailLayouts[CateId.WorldTime].Children.Add(lblPagePlus);


			// 表示ラベルの管理辞書に加える
			mDetailLabels.Add(LabelId.WorldTime_BlnMode, balnMode);
			// Six world-time entries. WorldTime_LblPagePlus must be read back as a DordarioLabel,
			// not a GuideBalloonView.
			mDetailLabels.Add(LabelId.WorldTime_BlnConnect, balnConnect);
			mDetailLabels.Add(LabelId.WorldTime_BlnConnectTapArea, balnConnectTapArea);
			mDetailLabels.Add(LabelId.WorldTime_BlnCityName, balnCityName);
			mDetailLabels.Add(LabelId.WorldTime_BlnLight, balnLight);
			mDetailLabels.Add(LabelId.WorldTime_LblPagePlus, lblPagePlus);
		}

		/// <summary>
		/// ガイドラベルの取得
		/// </summary>
		private void SetGuideLabels_Alarm()
		{
			// < アラームモードのガイド文章 >
			// 短押し
			// モードの切り替え（大文字の見出し）
			var balnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_AlarmView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_AlarmView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// The alarm set reuses the mode and connection pattern and then adds three alarm
			// balloons. None of its balloons are plain labels.
			mDetailLayouts[CateId.Alarm].Children.Add(balnMode);

			// 3秒長押し
			// PCとの接続
			var balnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
			{
				Title = AppResources.guide_hold_3s,
				TitleAutomationId = "ATLabel_AlarmView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_connection,
				DetailAutomationId = "ATLabel_AlarmView2Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// Placeholder bounds, overwritten by LayoutGuideLabels_Alarm.
			AbsoluteLayout.SetLayoutFlags(balnConnect, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			mDetailLayouts[CateId.Alarm].Children.Add(balnConnect);

			// タッチエリア
			var balnConnectTapArea = new DordarioCompoundControl() { AutomationId = "ATControl_AlarmDetail1" };
			// This is the same shared connection handler.
			balnConnectTapArea.Clicked += View2TapArea_Clicked;
			// The tap area is added after its balloon so it stays on top.
			mDetailLayouts[CateId.Alarm].Children.Add(balnConnectTapArea);

			// 短押し
			// アラームオンオフ
			var balnOnOff = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_AlarmView3Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.alarm_on_off,
				DetailAutomationId = "ATLabel_AlarmView3Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// A left-side balloon anchored top-left in the layout step.
			mDetailLayouts[CateId.Alarm].Children.Add(balnOnOff);

			// 短押し
			// ページ+
			var balnPagePlus = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_AlarmView4Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_page,
				DetailAutomationId = "ATLabel_AlarmView4Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// A right-side balloon. During layout it is stacked on selectAlarm, so its final
			// position depends on selectAlarm's measured height.
			mDetailLayouts[CateId.Alarm].Children.Add(balnPagePlus);

			// 2秒長押し
			// 複数アラームのオンオフ
			var selectAlarm = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_hold_2s,
				TitleAutomationId = "ATLabel_AlarmView5Title",
				TitleHorizontalOptions = LayoutOptions.End,
				Detail = AppResources.guide_alarm_selection,
				DetailAutomationId = "ATLabel_AlarmView5Detail",
				DetailHorizontalOptions = LayoutOptions.End,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// Right-side with End options; it is anchored bottom-right at the base position, and
			// balnPagePlus is placed relative to it.
			mDetailLayouts[CateId.Alarm].Children.Add(selectAlarm);

			// 表示ラベルの管理辞書に加える
			mDetailLabels.Add(LabelId.Alarm_BlnMode, balnMode);
			// Six alarm entries; LayoutGuideLabels_Alarm casts every one except the tap area to
			// GuideBalloonView.
			mDetailLabels.Add(LabelId.Alarm_BlnConnect, balnConnect);
			mDetailLabels.Add(LabelId.Alarm_BlnConnectTapArea, balnConnectTapArea);
			mDetailLabels.Add(LabelId.Alarm_BlnOnOff, balnOnOff);
			mDetailLabels.Add(LabelId.Alarm_BlnPagePlus, balnPagePlus);
			mDetailLabels.Add(LabelId.Alarm_BlnSelectAlarm, selectAlarm);
		}

		/// <summary>
		/// ガイドラベルの取得
		/// </summary>
		private void SetGuideLabels_StopWatch()
		{
			// < ストップウォッチモードのガイド文章 >
			// 短押し
			// モードの切り替え（大文字の見出し）
			var balnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_StopWatchView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_StopWatchView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// The stopwatch set has the mode and connection balloons plus two plain labels placed
			// around the buttons.
			mDetailLayouts[CateId.StopWatch].Children.Add(balnMode);

			// 3秒長押し
			// PCとの接続
			var balnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
			{
				Title = AppResources.guide_hold_3s,
				TitleAutomationId = "ATLabel_StopWatchView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_connection,
				DetailAutomationId = "ATLabel_StopWatchView2Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// Placeholder bounds, replaced in LayoutGuideLabels_StopWatch.
			AbsoluteLayout.SetLayoutFlags(balnConnect, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			mDetailLayouts[CateId.StopWatch].Children.Add(balnConnect);

			// タッチエリア
			var balnConnectTapArea = new DordarioCompoundControl() { AutomationId = "ATControl_StopWatchDetail1" };
			// This is the same shared connection handler as in the other categories.
			balnConnectTapArea.Clicked += View2TapArea_Clicked;
			// The tap area is added after balnConnect so it is drawn above it.
			mDetailLayouts[CateId.StopWatch].Children.Add(balnConnectTapArea);

			// ボタンまわり
			var lblSplitReset = new DordarioLabel
			{
				Text = AppResources.guide_split_reset,
				AutomationId = "ATLabel_StopWatchLabel1",
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
				NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
			};
			// The left label is start-aligned and anchored top-left during layout.
			mDetailLayouts[CateId.StopWatch].Children.Add(lblSplitReset);

			// The right label is end-aligned and anchored bottom-right. The timer builds a label
			// with the same guide_start_stop_2 text.
			var lblStartStop = new DordarioLabel
			{
				Text = AppResources.guide_start_stop_2,
				AutomationId = "ATLabel_StopWatchLabel3",
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
			};
			mDetailLayouts[CateId.StopWatch].Children.Add(lblStartStop);


			// 表示ラベルの管理辞書に加える
			mDetailLabels.Add(LabelId.StopWatch_BlnMode, balnMode);
			// Five stopwatch entries; the two label keys are cast back to DordarioLabel in the
			// layout step.
			mDetailLabels.Add(LabelId.StopWatch_BlnConnect, balnConnect);
			mDetailLabels.Add(LabelId.StopWatch_BlnConnectTapArea, balnConnectTapArea);
			mDetailLabels.Add(LabelId.StopWatch_LblSplitReset, lblSplitReset);
			mDetailLabels.Add(LabelId.StopWatch_LblStartStop, lblStartStop);
		}

		/// <summary>
		/// ガイドラベルの取得
		/// </summary>
		private void SetGuideLabels_Timer()
		{
			// < タイマーモードのガイド文章 >
			// 短押し
			// モードの切り替え（大文字の見出し）
			var balnMode = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
			{
				Title = AppResources.guide_short_press,
				TitleAutomationId = "ATLabel_TimerView1Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_mode,
				DetailAutomationId = "ATLabel_TimerView1Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// The timer set mirrors the stopwatch: mode and connection balloons, a tap area, a
			// left reset label and a right start/stop label.
			mDetailLayouts[CateId.Timer].Children.Add(balnMode);

			// 3秒長押し
			// PCとの接続
			var balnConnect = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNext)
			{
				Title = AppResources.guide_hold_3s,
				TitleAutomationId = "ATLabel_TimerView2Title",
				TitleHorizontalOptions = LayoutOptions.Start,
				Detail = AppResources.guide_connection,
				DetailAutomationId = "ATLabel_TimerView2Detail",
				DetailHorizontalOptions = LayoutOptions.Start,
				NonJapaneseFontFamilyForTitle = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
				NonJapaneseFontFamilyForDetail = DordarioLabel.DordarioLabelFontFamily.RobotoLight
			};
			// Placeholder bounds, replaced in LayoutGuideLabels_Timer.
			AbsoluteLayout.SetLayoutFlags(balnConnect, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnConnect, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			mDetailLayouts[CateId.Timer].Children.Add(balnConnect);

			// タッチエリア
			var balnConnectTapArea = new DordarioCompoundControl() { AutomationId = "ATControl_TimerDetail1" };
			// This is the same shared connection handler.
			balnConnectTapArea.Clicked += View2TapArea_Clicked;
			// The tap area is added after its balloon so it stays on top.
			mDetailLayouts[CateId.Timer].Children.Add(balnConnectTapArea);


			// ボタンまわり
			var lblReset = new DordarioLabel
			{
				Text = AppResources.guide_reset,
				AutomationId = "ATLabel_TimerLabel1",
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
				NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
			};
			// The left label is start-aligned and anchored top-left in the layout step.
			mDetailLayouts[CateId.Timer].Children.Add(lblReset);

			// The right label is end-aligned and anchored bottom-right in the layout step.
			var lblStartStop = new DordarioLabel
			{
				Text = AppResources.guide_start_stop_2,
				AutomationId = "ATLabel_TimerLabel3",
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				NonJapaneseFontFamily = DordarioLabel.DordarioLabelFontFamily.RobotoLight,
			};
			// All timer views go into mDetailLayouts[CateId.Timer], so they show only with that
			// category's detail layout.
			mDetailLayouts[CateId.Timer].Children.Add(lblStartStop);


			// 表示ラベルの管理辞書に加える
			mDetailLabels.Add(LabelId.Timer_BlnMode, balnMode);
			// Five timer entries, matching the keys LayoutGuideLabels_Timer reads.
			mDetailLabels.Add(LabelId.Timer_BlnConnect, balnConnect);
			mDetailLabels.Add(LabelId.Timer_BlnConnectTapArea, balnConnectTapArea);
			mDetailLabels.Add(LabelId.Timer_LblReset, lblReset);
			mDetailLabels.Add(LabelId.Timer_LblStartStop, lblStartStop);
		}

		/// <summary>
		/// 時計の上端のY座標の計算
		/// </summary>
		private static double CalcWatchTopYpos(double aCenterY, double aHeight) =>
			// NOTE: カテゴリバーに被らないように，カテゴリバーの高さ分ずらす
			aCenterY - (aHeight / 2.0) - DordarioViewConstants.STATUS_BAR_HEIGHT - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - 61.5;
		
		/// <summary>
		/// ラベルの画面への表示
		/// </summary>
		private void LayoutGuideLabels_WatchMode1()
		{
			// 時計の表示エリアのy。この座標を基準に気球ビューを表示する
			var electricityAreaY = CalcWatchTopYpos(316, 0);
			// electricityAreaY = CalcWatchTopYpos(316, 0) = 316 - status bar - navigation bar -
			// 61.5, which is 254.5 minus the two bar heights: the watch's centre line moved into
			// detail-area coordinates. Every positioning call in this method gets this value and
			// 140, plus an anchor derived from 171 or 157.
			Point newPosition;

			// < 時刻モードのガイド文章の表示 > (左から右への順に表記する)
			// PCとの接続
			var balnConnect = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnConnect];
			// The measured size is reused three times: for the helper, for the tap area's size and
			// for the stacking offset of balnMode. That is why this balloon is measured first.
			var balnConnectWidth = balnConnect.GetWidth();
			var balnConnectHeight = balnConnect.GetHeight();
			// Bottom-left anchor at 171. The returned point becomes the balloon's absolute X and Y
			// below.
			newPosition = ToScreenPositonBottomLeft(electricityAreaY, 140, 171, balnConnectWidth, balnConnectHeight);
			// With flags None, X, Y, width and height are all absolute. AutoSize lets the balloon
			// keep its own size at the computed position.
			AbsoluteLayout.SetLayoutFlags(balnConnect, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnConnect, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// タッチエリアを重ねる
			var tapArea2 = mDetailLabels[LabelId.WatchMode_BlnConnectTapArea];
			// The tap area copies the balloon's X and Y and takes its measured width and height,
			// so it covers exactly the balloon's area.
			AbsoluteLayout.SetLayoutFlags(tapArea2, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(tapArea2, new Rectangle(newPosition.X, newPosition.Y, balnConnectWidth, balnConnectHeight));

			// ボタン 上 モードの切り替え（大文字の見出し）
			var balnMode = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnMode];
			var balnModeWidth = balnMode.GetWidth();
			var balnModeHeight = balnMode.GetHeight();

			// Stacked off the connect balloon with a 3-unit gap: 171 - balnConnectHeight - 3. For
			// example, a connect balloon 40 high gives an anchor value of 128.
			newPosition = ToScreenPositonBottomLeft(electricityAreaY, 140, 171 - balnConnectHeight - 3, balnModeWidth, balnModeHeight);
			AbsoluteLayout.SetLayoutFlags(balnMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnMode, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時報のリマインダー
			var balnReminder = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnReminder];
			var balnReminderWidth = balnReminder.GetWidth();
			var balnReminderHeight = balnReminder.GetHeight();

			// The top-left anchor uses 157, the value the left-side balloons in the upper group
			// start from.
			newPosition = ToScreenPositonTopLeft(electricityAreaY, 140, 157, balnReminderWidth, balnReminderHeight);
			AbsoluteLayout.SetLayoutFlags(balnReminder, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnReminder, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時報設定
			var balnSet = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnSet];
			var balnSetWidth = balnSet.GetWidth();
			var balnSetHeight = balnSet.GetHeight();

			// 157 - balnReminderHeight - 5 stacks balnSet off the reminder with a 5-unit gap; a
			// reminder 30 high gives 122. The reminder must be measured first.
			newPosition = ToScreenPositonTopLeft(electricityAreaY, 140, 157 - balnReminderHeight - 5, balnSetWidth, balnSetHeight);
			AbsoluteLayout.SetLayoutFlags(balnSet, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnSet, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// ライトON / 夜光
			var balnLight = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnLight];
			var balnLightWidth = balnLight.GetWidth();
			var balnLightHeight = balnLight.GetHeight();

			// The top-right anchor at 157 mirrors the reminder's top-left anchor on the other
			// side.
			newPosition = ToScreenPositonTopRight(electricityAreaY, 140, 157, balnLightWidth, balnLightHeight);
			AbsoluteLayout.SetLayoutFlags(balnLight, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnLight, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// AC自動点灯
			var balnAutoLight = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnAutoLight];
			// Stacked off balnLight with the same 5-unit gap, 157 - balnLightHeight - 5. The
			// measured width is padded by 2 units before it goes to the helper.
			var balnAutoLightWidth = balnAutoLight.GetWidth() + 2;
			var balnAutoLightHeight = balnAutoLight.GetHeight();

			newPosition = ToScreenPositonTopRight(electricityAreaY, 140, 157 - balnLightHeight - 5, balnAutoLightWidth, balnAutoLightWidth);	// 余裕を持たせる
			AbsoluteLayout.SetLayoutFlags(balnAutoLight, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnAutoLight, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 時刻調整
			var balnTimeAdjustment = (GuideBalloonView)mDetailLabels[LabelId.WatchMode_BlnTimeAdjustment];
			var balnTimeAdjustmentWidth = balnTimeAdjustment.GetWidth();
			var balnTimeAdjustmentHeight = balnTimeAdjustment.GetHeight();
			// Bottom-right anchor at 171 with the width padded by 3 for the helper. The tap area
			// below keeps the unpadded measured width.
			newPosition = ToScreenPositonBottomRight(electricityAreaY, 140, 171, balnTimeAdjustmentWidth + 3, balnTimeAdjustmentHeight);
			AbsoluteLayout.SetLayoutFlags(balnTimeAdjustment, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnTimeAdjustment, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// タッチエリアを重ねる
			var tapArea7 = mDetailLabels[LabelId.WatchMode_BlnTimeAdjustmentTapArea];
			// The tap area shares the balloon's X and Y and takes its measured size, so taps over
			// the time-adjustment text reach View7TapArea_Clicked.
			AbsoluteLayout.SetLayoutFlags(tapArea7, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(tapArea7, new Rectangle(newPosition.X, newPosition.Y, balnTimeAdjustmentWidth, balnTimeAdjustmentHeight));

			// ガイド時計のBG箇所を表示状態に
			var balnModeBG = mDetailBackground[CateId.WatchMode];
			// With its balloons placed, the category's background view in mDetailBackground is
			// made visible.
			balnModeBG.IsVisible = true;
		}

		/// <summary>
		/// ラベルの画面への表示
		/// </summary>
		private void LayoutGuideLabels_WorldTime()
		{
			// This is the same reference value as the time mode: 254.5 minus the status and
			// navigation bar heights.
			var electricityAreaY = CalcWatchTopYpos(316, 0);
			Point newPosition;

			// < ワールドタイムモードのガイド文章の表示 > (左から右への順に表記する)
			// PCとの接続
			var balnConnect = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnConnect];
			var balnConnectWidth = balnConnect.GetWidth();
			var balnConnectHeight = balnConnect.GetHeight();
			// The connection balloon is measured and anchored bottom-left at 171, as in every
			// category.
			newPosition = ToScreenPositonBottomLeft(electricityAreaY, 140, 171, balnConnectWidth, balnConnectHeight);
			AbsoluteLayout.SetLayoutFlags(balnConnect, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnConnect, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// タッチエリアを重ねる
			var tapArea2 = mDetailLabels[LabelId.WorldTime_BlnConnectTapArea];
			AbsoluteLayout.SetLayoutFlags(tapArea2, AbsoluteLayoutFlags.None);
			// The tap area is sized from the balloon's measured size, not from AutoSize, so it has
			// a definite hit area.
			AbsoluteLayout.SetLayoutBounds(tapArea2, new Rectangle(newPosition.X, newPosition.Y, balnConnectWidth, balnConnectHeight));

			// ボタン 上 モードの切り替え（大文字の見出し）
			var balnMode = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnMode];
			var balnModeWidth = balnMode.GetWidth();
			var balnModeHeight = balnMode.GetHeight();

			// The mode balloon sits 3 units from the connection balloon; changing balnConnect's
			// text changes this offset.
			newPosition = ToScreenPositonBottomLeft(electricityAreaY, 140, 171 - balnConnectHeight - 3, balnModeWidth, balnModeHeight);
			AbsoluteLayout.SetLayoutFlags(balnMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnMode, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 都市名表示
			var balnCityName = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnCityName];
			const double balnCityNameWidth = 80;
			// The width is fixed at 80 before the height is read, and the same 80 goes to the
			// helper in place of a measured width.
			balnCityName.SetWidth(balnCityNameWidth);
			var balnCityNameHeight = balnCityName.GetHeight();

			newPosition = ToScreenPositonTopLeft(electricityAreaY, 140, 157, balnCityNameWidth, balnCityNameHeight);
			AbsoluteLayout.SetLayoutFlags(balnCityName, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnCityName, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// ライトON / 夜光
			var balnLight = (GuideBalloonView)mDetailLabels[LabelId.WorldTime_BlnLight];
			var balnLightWidth = balnLight.GetWidth();
			var balnLightHeight = balnLight.GetHeight();

			// Top-right anchor at 157 for the light balloon.
			newPosition = ToScreenPositonTopRight(electricityAreaY, 140, 157, balnLightWidth, balnLightHeight);
			AbsoluteLayout.SetLayoutFlags(balnLight, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnLight, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			
			// ページ回り
			var lblPagePlus = (DordarioLabel)mDetailLabels[LabelId.WorldTime_LblPagePlus];
			// GetWidth measures the label, and one extra unit is added. The height is then asked
			// from mUtil at that padded width, so both helper inputs describe the same padded box.
			var lblPagePlusWidth = GetWidth(lblPagePlus) + 1.0; // 余裕を見る
			var lblPagePlusHeight = mUtil.GetHeight2(lblPagePlus, lblPagePlusWidth);

			// Bottom-right anchor at 171, the slot the time mode uses for its time-adjustment
			// balloon.
			newPosition = ToScreenPositonBottomRight(electricityAreaY, 140, 171, lblPagePlusWidth, lblPagePlusHeight);
			AbsoluteLayout.SetLayoutFlags(lblPagePlus, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblPagePlus, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			
			// ガイド時計のBG箇所を表示状態に
			var balnModeBG = mDetailBackground[CateId.WorldTime];
			// The world-time background view is made visible after its views are positioned.
			balnModeBG.IsVisible = true;
		}

		/// <summary>
		/// ラベルの画面への表示
		/// </summary>
		private void LayoutGuideLabels_Alarm()
		{
			// This is the same centre-line reference as the other categories.
			var electricityAreaY = CalcWatchTopYpos(316, 0);
			Point newPosition;

			// < アラームモードのガイド文章の表示 > (左から右への順に表記する)
			// PCとの接続
			var balnConnect = (GuideBalloonView)mDetailLabels[LabelId.Alarm_BlnConnect];
			var balnConnectWidth = balnConnect.GetWidth();
			var balnConnectHeight = balnConnect.GetHeight();
			// The connection balloon is anchored bottom-left at 171, with its measured size kept
			// for the tap area and for stacking.
			newPosition = ToScreenPositonBottomLeft(electricityAreaY, 140, 171, balnConnectWidth, balnConnectHeight);
			AbsoluteLayout.SetLayoutFlags(balnConnect, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnConnect, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// タッチエリアを重ねる
			var tapArea2 = mDetailLabels[LabelId.Alarm_BlnConnectTapArea];
			AbsoluteLayout.SetLayoutFlags(tapArea2, AbsoluteLayoutFlags.None);
			// The tap area takes the balloon's X, Y and measured size.
			AbsoluteLayout.SetLayoutBounds(tapArea2, new Rectangle(newPosition.X, newPosition.Y, balnConnectWidth, balnConnectHeight));

			// ボタン 上 モードの切り替え
			// モード 左下
			var balnMode = (GuideBalloonView)mDetailLabels[LabelId.Alarm_BlnMode];
			var balnModeWidth = balnMode.GetWidth();
			var balnModeHeight = balnMode.GetHeight();

			// The mode balloon is stacked off the connection balloon with a 3-unit gap.
			newPosition = ToScreenPositonBottomLeft(electricityAreaY, 140, 171 - balnConnectHeight - 3, balnModeWidth, balnModeHeight);
			AbsoluteLayout.SetLayoutFlags(balnMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnMode, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			
			// アラームON/Off
			var balnOnOff = (GuideBalloonView)mDetailLabels[LabelId.Alarm_BlnOnOff];
			var balnOnOffWidth = balnOnOff.GetWidth();
			var balnOnOffHeight = balnOnOff.GetHeight();
			
			// Alarm on/off goes top-left at 157.
			newPosition = ToScreenPositonTopLeft(electricityAreaY, 140, 157, balnOnOffWidth, balnOnOffHeight);
			AbsoluteLayout.SetLayoutFlags(balnOnOff, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnOnOff, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 複数アラームのオンオフ
			var selectAlarm = (GuideBalloonView)mDetailLabels[LabelId.Alarm_BlnSelectAlarm];
			var selectAlarmWidth = selectAlarm.GetWidth();
			var selectAlarmHeight = selectAlarm.GetHeight();
			
			// selectAlarm takes the base bottom-right slot at 171 and must be measured before
			// balnPagePlus.
			newPosition = ToScreenPositonBottomRight(electricityAreaY, 140, 171, selectAlarmWidth, selectAlarmHeight);
			AbsoluteLayout.SetLayoutFlags(selectAlarm, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(selectAlarm, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// ページ 右下
			var balnPagePlus = (GuideBalloonView)mDetailLabels[LabelId.Alarm_BlnPagePlus];
			var balnPagePlusWidth = balnPagePlus.GetWidth();
			var balnPagePlusHeight = balnPagePlus.GetHeight();
			
			// 171 - selectAlarmHeight - 5 stacks the page balloon off selectAlarm with a 5-unit
			// gap; a selectAlarm 36 high gives 130.
			newPosition = ToScreenPositonBottomRight(electricityAreaY, 140, 171 - selectAlarmHeight - 5, balnPagePlusWidth, balnPagePlusHeight);
			AbsoluteLayout.SetLayoutFlags(balnPagePlus, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnPagePlus, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// ガイド時計のBG箇所を表示状態に
			var balnModeBG = mDetailBackground[CateId.Alarm];
			// The alarm background view becomes visible once its balloons are placed.
			balnModeBG.IsVisible = true;
		}

		/// <summary>
		/// ラベルの画面への表示
		/// </summary>
		private void LayoutGuideLabels_StopWatch()
		{
			// This is the same centre-line reference value as the other categories.
			var electricityAreaY = CalcWatchTopYpos(316, 0);
			Point newPosition;

			// < ストップウォッチモードのガイド文章の表示 > (左から右への順に表記する)
			// PCとの接続
			var balnConnect = (GuideBalloonView)mDetailLabels[LabelId.StopWatch_BlnConnect];
			var balnConnectWidth = balnConnect.GetWidth();
			var balnConnectHeight = balnConnect.GetHeight();
			// The connection balloon is anchored bottom-left at 171.
			newPosition = ToScreenPositonBottomLeft(electricityAreaY, 140, 171, balnConnectWidth, balnConnectHeight);
			AbsoluteLayout.SetLayoutFlags(balnConnect, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnConnect, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// タッチエリアを重ねる
			var tapArea2 = mDetailLabels[LabelId.StopWatch_BlnConnectTapArea];
			AbsoluteLayout.SetLayoutFlags(tapArea2, AbsoluteLayoutFlags.None);
			// The tap area gets the balloon's position and measured size.
			AbsoluteLayout.SetLayoutBounds(tapArea2, new Rectangle(newPosition.X, newPosition.Y, balnConnectWidth, balnConnectHeight));

			// ボタン 上 モードの切り替え（大文字の見出し）
			var balnMode = (GuideBalloonView)mDetailLabels[LabelId.StopWatch_BlnMode];
			var balnModeWidth = balnMode.GetWidth();
			var balnModeHeight = balnMode.GetHeight();

			// The mode balloon is stacked 3 units off the connection balloon.
			newPosition = ToScreenPositonBottomLeft(electricityAreaY, 140, 171 - balnConnectHeight - 3, balnModeWidth, balnModeHeight);
			AbsoluteLayout.SetLayoutFlags(balnMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnMode, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// ラベル
			// ボタン回り以外
			var lblSplitReset = (DordarioLabel)mDetailLabels[LabelId.StopWatch_LblSplitReset];
			// The plain label is measured by the page's GetWidth, and its height comes from mUtil
			// at that exact width.
			var lblSplitResetWidth = GetWidth(lblSplitReset);
			var lblSplitResetHeight = mUtil.GetHeight2(lblSplitReset, lblSplitResetWidth);

			// Top-left anchor at 157.
			newPosition = ToScreenPositonTopLeft(electricityAreaY, 140, 157, lblSplitResetWidth, lblSplitResetHeight);
			AbsoluteLayout.SetLayoutFlags(lblSplitReset, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblSplitReset, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			

			// ボタン回り
			var lblStartStop = (DordarioLabel)mDetailLabels[LabelId.StopWatch_LblStartStop];
			var lblStartStopWidth = GetWidth(lblStartStop);
			var lblStartStopHeight = mUtil.GetHeight2(lblStartStop, lblStartStopWidth);
			
			// Bottom-right anchor at 171, measured the same way as the split/reset label.
			newPosition = ToScreenPositonBottomRight(electricityAreaY, 140, 171, lblStartStopWidth, lblStartStopHeight);
			AbsoluteLayout.SetLayoutFlags(lblStartStop, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblStartStop, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


			// ガイド時計のBG箇所を表示状態に
			var balnModeBG = mDetailBackground[CateId.StopWatch];
			// The stopwatch background view is made visible after layout.
			balnModeBG.IsVisible = true;
		}

		/// <summary>
		/// ラベルの画面への表示
		/// </summary>
		private void LayoutGuideLabels_Timer()
		{
			// This is the same centre-line reference as the other categories.
			var electricityAreaY = CalcWatchTopYpos(316, 0);
			Point newPosition;

			// < タイマーモードのガイド文章の表示 > (左から右への順に表記する)
			// PCとの接続
			var balnConnect = (GuideBalloonView)mDetailLabels[LabelId.Timer_BlnConnect];
			var balnConnectWidth = balnConnect.GetWidth();
			var balnConnectHeight = balnConnect.GetHeight();
			// The connection balloon is anchored bottom-left at 171, and its size is reused below.
			newPosition = ToScreenPositonBottomLeft(electricityAreaY, 140, 171, balnConnectWidth, balnConnectHeight);
			AbsoluteLayout.SetLayoutFlags(balnConnect, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnConnect, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// タッチエリアを重ねる
			var tapArea2 = mDetailLabels[LabelId.Timer_BlnConnectTapArea];
			AbsoluteLayout.SetLayoutFlags(tapArea2, AbsoluteLayoutFlags.None);
			// The tap area takes the balloon's position and measured size.
			AbsoluteLayout.SetLayoutBounds(tapArea2, new Rectangle(newPosition.X, newPosition.Y, balnConnectWidth, balnConnectHeight));

			// ボタン 上 モードの切り替え（大文字の見出し）
			var balnMode = (GuideBalloonView)mDetailLabels[LabelId.Timer_BlnMode];
			var balnModeWidth = balnMode.GetWidth();
			var balnModeHeight = balnMode.GetHeight();

			// The mode balloon is stacked 3 units off the connection balloon.
			newPosition = ToScreenPositonBottomLeft(electricityAreaY, 140, 171 - balnConnectHeight - 3, balnModeWidth, balnModeHeight);
			AbsoluteLayout.SetLayoutFlags(balnMode, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(balnMode, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			

			// ラベル
			// ボタン回り以外
			var lblReset = (DordarioLabel)mDetailLabels[LabelId.Timer_LblReset];
			// The reset label is measured with GetWidth, with its height from mUtil at that width
			// and no padding added.
			var lblResetWidth = GetWidth(lblReset);
			var lblResetHeight = mUtil.GetHeight2(lblReset, lblResetWidth);

			// Top-left anchor at 157.
			newPosition = ToScreenPositonTopLeft(electricityAreaY, 140, 157, lblResetWidth, lblResetHeight);
			AbsoluteLayout.SetLayoutFlags(lblReset, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblReset, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			

			// ボタン回り
			var lblStartStop = (DordarioLabel)mDetailLabels[LabelId.Timer_LblStartStop];
			var lblStartStopWidth = GetWidth(lblStartStop);
			var lblStartStopHeight = mUtil.GetHeight2(lblStartStop, lblStartStopWidth);
			
			// Bottom-right anchor at 171.
			newPosition = ToScreenPositonBottomRight(electricityAreaY, 140, 171, lblStartStopWidth, lblStartStopHeight);
			AbsoluteLayout.SetLayoutFlags(lblStartStop, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lblStartStop, new Rectangle(newPosition.X, newPosition.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


			// ガイド時計のBG箇所を表示状態に
			var balnModeBG = mDetailBackground[CateId.Timer];
			// The timer background view is made visible once its labels are placed.
			balnModeBG.IsVisible = true;
		}
		
		/// <summary>
		/// PCとの接続のタッチエリアがタップされたときの処理
		/// </summary>
		private void View2TapArea_Clicked(object aSender, EventArgs aArg)
		{
			// All five connection tap areas subscribe here. The cast holds because only
			// DordarioCompoundControl instances are wired to this handler. Each tap builds a new
			// GuideBLEConnectionPageQXGV1 and hands it to OnTapAction together with the tapped
			// control.
			OnTapAction((DordarioCompoundControl)aSender, new GuideBLEConnectionPageQXGV1());
		}

		/// <summary>
		/// 時刻調整のタッチエリアがタップされたときの処理
		/// </summary>
		private void View7TapArea_Clicked(object aSender, EventArgs aArg)
		{
			// Only the time-mode tap area ATControl_WatchMode2 is wired here. Each tap builds a
			// new GuideTimeReceptionPageQXGV1 for OnTapAction.
			OnTapAction((DordarioCompoundControl)aSender, new GuideTimeReceptionPageQXGV1());
		}

		// GuideCategoryPageで使っているラベルに識別子を振る（Disctionaryのキーに使うため）
		private enum LabelId
		{
			/// <summary>
			/// Keys for mDetailLabels, grouped by category: 9 time-mode, 6 world-time, 6 alarm, 5
			/// stopwatch and 5 timer entries, 31 in all. Each key is added once by a
			/// SetGuideLabels_* method and read back by the matching LayoutGuideLabels_* method.
			/// </summary>
			WatchMode_BlnMode,
			WatchMode_BlnConnect,
			WatchMode_BlnConnectTapArea,
			WatchMode_BlnReminder,
			WatchMode_BlnSet,
			WatchMode_BlnLight,
			WatchMode_BlnAutoLight,
			WatchMode_BlnTimeAdjustment,
			WatchMode_BlnTimeAdjustmentTapArea,

			/// <summary>
			/// World-time keys; LblPagePlus is a plain label rather than a balloon.
			/// </summary>
			WorldTime_BlnMode,
			WorldTime_BlnConnect,
			WorldTime_BlnConnectTapArea,
			WorldTime_BlnCityName,
			WorldTime_BlnLight,
			WorldTime_LblPagePlus,

			/// <summary>
			/// Alarm keys; BlnSelectAlarm must be laid out before BlnPagePlus, which stacks on it.
			/// </summary>
			Alarm_BlnMode,
			Alarm_BlnConnect,
			Alarm_BlnConnectTapArea,
			Alarm_BlnOnOff,
			Alarm_BlnPagePlus,
			Alarm_BlnSelectAlarm,

			/// <summary>
			/// Stopwatch keys; the two Lbl entries are DordarioLabel views.
			/// </summary>
			StopWatch_BlnMode,
			StopWatch_BlnConnect,
			StopWatch_BlnConnectTapArea,
			StopWatch_LblSplitReset,
			StopWatch_LblStartStop,

			/// <summary>
			/// Timer keys, in the same shape as the stopwatch group.
			/// </summary>
			Timer_BlnMode,
			Timer_BlnConnect,
			Timer_BlnConnectTapArea,
			Timer_LblReset,
			Timer_LblStartStop,
		}
		// 各要素
		private Dictionary<LabelId, View> mDetailLabels;
		
		// プラットフォームごとのユーティリティ
		private readonly IDependencyUtils mUtil = DependencyService.Get<IDependencyUtils>();
	}
}
