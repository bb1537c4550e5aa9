/*
 * Builds a guide page that lays labels and a background image over a watch view of the QXSB1 model
 * to explain the display position of home time. The constructor first creates the three
 * dictionaries and then calls InitializeContentLayout, which creates the watch view and the Detail
 * category layout with its hidden image and calls SetGuideLabels for the hidden labels.
 * LayoutGuideLabels then measures the labels and moves them to computed positions, and only after
 * that makes them and the image visible. The label dictionary is cleared at the end, so that order
 * must hold and runs once.
 */
using Xamarin.Forms;
using System.Collections.Generic;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
	/// <summary>
	/// QXSB1にてディスプレイの表示が切り替わる時のポジションについて説明する為のガイドページ
	/// </summary>
	public class GuideDisplayHTPositionPageQXSB1 : GarrezoAppPage
	{
		// 画像位置
		private class WatchTopYpos
		{
			private double mAbsoluteY;
			public double y { get { return mAbsoluteY; } }

			/// <summary>
			/// Turns a center y and a height into a top y in content coordinates. For y=316 and
			/// height=420 it starts at 316-210=106, then subtracts the navigation bar height, and
			/// on iOS a further 20.
			/// </summary>
			public WatchTopYpos(double y, double height)
			{
				// Device.OnPlatform takes iOS, Android and Windows values in that order, so only
				// iOS loses the extra 20.
				mAbsoluteY = y - height / 2 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - Device.OnPlatform<int>(20, 0, 0);
			}
		}
		
		// 操作ガイドに表示するカテゴリーのリスト
		private static readonly List<GuideCategoryPage.CateId> mCategories =
			new List<GuideCategoryPage.CateId>() {
				GuideCategoryPage.CateId.Detail,
			};
		
		// 操作ガイドのコンテンツ情報
		private readonly Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent> mGuideContent
			= new Dictionary<GuideCategoryPage.CateId, GuideCategoryPage.GuideContent>(){
			{
				GuideCategoryPage.CateId.Detail,
				new GuideCategoryPage.GuideContent(){
					ImageSourceName = "qx_sb1_guide_line_detai_lat",
					ImagePosX = 0.5,
					ImagePosY = new WatchTopYpos(316d, 420).y,
					ImageWidth = 290d,
					ImageHeight = 420d,
					LayoutFlags = AbsoluteLayoutFlags.XProportional
				}
			}
		};

		/// <summary>
		/// Created in InitializeContentLayout and added as the first child, so it is drawn below
		/// the category layout.
		/// </summary>
		private WatchView mWatchView;	// 時計ビュー
		private Layout mBaseLayout;		// 最上位のレイアウト
		
		// カテゴリー別のAbsoluteLayout
		private Dictionary<GuideCategoryPage.CateId, AbsoluteLayout> mDetailLayouts;
		
		// ラベル
		public enum LabelId{
			HtPs_LblLatitude,
			HtPs_LblLongitude,
			HtPs_LblTimeZone,
			HtPs_LblDescription
		}
		/// <summary>
		/// Set to null at the end of the constructor, so LayoutGuideLabels works only during
		/// construction.
		/// </summary>
		private Dictionary<LabelId, View> mDetailLabels;
		
		// 各ページの背景
		private Dictionary<GuideCategoryPage.CateId, View> mDetailBackground;

		/// <summary>
		/// アナリティクスの画面名
		/// </summary>
		/// <value>The screen name for analytics.</value>
		protected override string ScreenNameForAnalytics {
			get {
				// An empty name is returned for this page.
				return string.Empty;
			}
		}

		public GuideDisplayHTPositionPageQXSB1 ()
		{			
			Title = AppResources.guide_display_home_time_position;
			// These must exist before InitializeContentLayout, which fills the layout and
			// background dictionaries.
			mDetailLayouts = new Dictionary<GuideCategoryPage.CateId, AbsoluteLayout>();
			mDetailLabels = new Dictionary<LabelId, View>();
			mDetailBackground = new Dictionary<GuideCategoryPage.CateId, View>();
			
			mBaseLayout = InitializeContentLayout();
			Content = mBaseLayout;
			
			// Needs mBaseLayout and the labels from SetGuideLabels, so it must run after
			// InitializeContentLayout.
			LayoutGuideLabels();

			mDetailLabels = null;
		}


		/// <summary>
		/// コンテンツレイアウトの初期化
		/// </summary>
		private Layout InitializeContentLayout()
		{
			mWatchView = WatchView.Create(WatchConstants.WatchModel.QXSB1, WatchView.WatchMode.GuideDetail_DispHomeTimePos);
			// The x of 0.5 is proportional and centers the 292-wide watch. The y is absolute:
			// 316-240=76, less the navigation bar and the iOS offset, so the center lines up with
			// the 420-high image on the same 316 center.
			AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, new WatchTopYpos(316, 480).y, 292, 480));
			AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
			
			
			// カテゴリ毎のコンテンツパーツ作成
			foreach (var cate in mCategories)
			{				
				// カテゴリー別のAbsoluteLayoutを作成
				var layout = new AbsoluteLayout();
				// Add throws on a duplicate key, so each category in mCategories must appear only
				// once.
				mDetailLayouts.Add(cate, layout);
				
				// コンテンツ情報の取得
				var content = mGuideContent.GetValueOrDefault(cate);

				// 背景画像を追加
				var img = new DordarioImage()
				{
					Source = content.ImageSourceName,
					IsVisible = false,
				};

				// Uses the position, size and flags from mGuideContent. With XProportional only X
				// (0.5) is a fraction, so the image is centered and its y is absolute.
				AbsoluteLayout.SetLayoutBounds(img, new Rectangle(content.ImagePosX, content.ImagePosY, content.ImageWidth, content.ImageHeight));
				AbsoluteLayout.SetLayoutFlags(img, content.LayoutFlags);
				layout.Children.Add(img);
				mDetailBackground.Add(cate, img);
				
				// カテゴリー別のAbsoluteLayoutの位置・サイズ指定
				AbsoluteLayout.SetLayoutBounds(layout, new Rectangle(0, 0, 1, 480));//プロポーショナルを指定するとMeasureが呼ばれないみたいなので480で指定しとく
				// The position is proportional at 0,0 and the width is proportional at 1 for full
				// width, but the height stays absolute.
				AbsoluteLayout.SetLayoutFlags(layout, AbsoluteLayoutFlags.PositionProportional | AbsoluteLayoutFlags.WidthProportional);
			}

			// Reads mDetailLayouts[Detail], so it must come after the loop that adds it.
			SetGuideLabels();
			
			// 時計ビューとコンテンツのレイアウトを合体
			var contentLayout = new AbsoluteLayout
			{
				Children =
				{
					mWatchView,					
					mDetailLayouts[GuideCategoryPage.CateId.Detail],					
				},
			};
			
			var result = new ScrollView{ Content = contentLayout };
			return result;
		}


		/// <summary>
		/// ガイド用のラベルの生成
		/// </summary>
		private void SetGuideLabels()
		{
			var description = new DordarioLabel()
			{
				Text = AppResources.guide_display_the_timezone_of_the_home_time_and_latitude_longitude,
				AutomationId = "ATLabel_DetailLabel1",
				Style = GuideStyle.GuideDescriptionStyle(),
			};

			// The description sits 45 units from the top, spans the full width and gets its height
			// from its text.
			AbsoluteLayout.SetLayoutBounds(description, new Rectangle(0, 45, 1, AbsoluteLayout.AutoSize));
			AbsoluteLayout.SetLayoutFlags(description, AbsoluteLayoutFlags.WidthProportional);
			description.IsVisible = false;
			mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(description);

			var lat = new DordarioLabel()
			{
				Text = AppResources.guide_latitude,
				AutomationId = "ATLabel_DetailLabel2",
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
			};			
			AbsoluteLayout.SetLayoutFlags(lat, AbsoluteLayoutFlags.None);
			// 0,0 is only a placeholder; LayoutGuideLabels sets the real position after measuring
			// the text.
			AbsoluteLayout.SetLayoutBounds(lat, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			lat.IsVisible = false;
			mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lat);

			var lng = new DordarioLabel()
			{
				Text = AppResources.guide_longitude,
				AutomationId = "ATLabel_DetailLabel3",
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
			};			
			AbsoluteLayout.SetLayoutFlags(lng, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(lng, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			lng.IsVisible = false;
			mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(lng);

			var tz = new DordarioLabel()
			{
				Text = AppResources.guide_timezone,
				AutomationId = "ATLabel_DetailLabel4",
				Style = GuideStyle.GuideLabelStyle(),
				HorizontalTextAlignment = TextAlignment.Start,
			};			
			AbsoluteLayout.SetLayoutFlags(tz, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(tz, new Rectangle(0, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			tz.IsVisible = false;
			mDetailLayouts[GuideCategoryPage.CateId.Detail].Children.Add(tz);

			// Add throws on a duplicate key, so this method must run only once per page.
			mDetailLabels.Add(LabelId.HtPs_LblDescription, description);
			mDetailLabels.Add(LabelId.HtPs_LblLatitude, lat);
			mDetailLabels.Add(LabelId.HtPs_LblLongitude, lng);
			mDetailLabels.Add(LabelId.HtPs_LblTimeZone, tz);
		}

		/// <summary>
		/// ガイド用のラベルのレイアウト
		/// </summary>
		private void LayoutGuideLabels()
		{
			var depsUtil = DependencyService.Get<IDependencyUtils>();
			// The same arithmetic as WatchTopYpos with a height of zero, giving the watch's 316
			// center in content coordinates. Each label's placement helper is computed from it.
			var displayHeight = 316 - DordarioViewConstants.NAVIGATION_BAR_HEIGHT - Device.OnPlatform<int>(20, 0, 0);


			var latitude = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.HtPs_LblLatitude);
			// The text is measured natively through the dependency service because the label is
			// not laid out yet; its height is measured at that width.
			double latWidth = depsUtil.GetMeasureText(latitude);
			double latHeight = depsUtil.GetHeight(latitude, latWidth);
			
			// The measured width and height are passed with the fixed coordinates, and the
			// returned point becomes the label's absolute top-left. The size stays AutoSize.
			var latPos = GuideCategoryPage.ToScreenPositonTopLeft(displayHeight, 140, 144, latWidth, latHeight);
			AbsoluteLayout.SetLayoutBounds(latitude, new Rectangle(latPos.X, latPos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


			var longitude = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.HtPs_LblLongitude);
			double logWidth = depsUtil.GetMeasureText(longitude);
			double logHeight = depsUtil.GetHeight(longitude, logWidth);

			var logPos = GuideCategoryPage.ToScreenPositonBottomLeft(displayHeight, 26, 143, logWidth, logHeight);
			AbsoluteLayout.SetLayoutBounds(longitude, new Rectangle(logPos.X, logPos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));


			var timezone = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.HtPs_LblTimeZone);
			double tzWidth = depsUtil.GetMeasureText(timezone);
			double tzHeight = depsUtil.GetHeight(timezone, tzWidth);

			var tzPos = GuideCategoryPage.ToScreenPositonTopRight(displayHeight, 140, 144, tzWidth, tzHeight);			
			AbsoluteLayout.SetLayoutBounds(timezone, new Rectangle(tzPos.X, tzPos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			var layout = (AbsoluteLayout)mDetailLayouts.GetValueOrDefault(GuideCategoryPage.CateId.Detail);
			// Lays out the category layout again with its current bounds so the new label
			// positions take effect.
			layout.Layout(layout.Bounds);

			// Adds 30 units of space below the scrolled content.
			mBaseLayout.Margin = new Thickness(0, 0, 0, 30);
			
			var description = mDetailLabels.GetValueOrDefault(LabelId.HtPs_LblDescription);
			// The labels become visible only now, so they never show at the 0,0 placeholder.
			description.IsVisible = true;
			latitude.IsVisible = true;
			longitude.IsVisible = true;
			timezone.IsVisible = true;

			var bg = mDetailBackground.GetValueOrDefault(GuideCategoryPage.CateId.Detail);
			// The background image, hidden since its creation, is shown together with the labels.
			bg.IsVisible = true;
		}
		
	}
}
