/*
 * Fills a guide page with two tappable rows, each with an image, a title and a description, added
 * to the Top category layout and stacked from the top. InitializeView creates mDetailLabels,
 * SetLabels fills it and LayoutLabels reads it and then sets it to null, so the three must run in
 * that order, with LayoutLabels once per fill. Tapping a row records an analytics state, then
 * passes the row and a new detail page to OnTapAction.
 */
using System;
using System.Collections.Generic;
using AdobeAnalytics;

using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
	class Guide4PurposePageQXMZ1 : Guide4PurposePage
	{
		private enum LabelId{ Line1, Line2 };
		Dictionary<LabelId, View> mDetailLabels;

		public Guide4PurposePageQXMZ1(ShowType aShowType) : base(aShowType)
		{
		}

		/// <summary>
		/// ビュー要素初期化.
		/// </summary>
		protected override void InitializeView()
		{
			// The Top entry has zero image position and size; SetLabels adds the rows to its
			// layout.
			mGuideContent = new Dictionary<CateId, GuideContent>()
			{
				{ CateId.Top, new GuideContent(){ImageSourceName = "", ImagePosX = 0, ImagePosY = 0, ImageWidth = 0, ImageHeight=0, LayoutFlags=AbsoluteLayoutFlags.None }},
			};
			mDetailLabels = new Dictionary<LabelId, View>();
		}

		/// <summary>
		/// ラベル設定.
		/// </summary>
		protected override void SetLabels()
		{
			DordarioSettingLineButton line1 = CreateLineButton( "qx_mz1_guide_image01", App.Model.Navigation.ContentsArea.Width, AppResources.guide_record_dive, "ATLabel_TitleLabel1", AppResources.guide_record_the_diving_time_and_duration, "ATLabel_DescriptionLabel1" );
			line1.Clicked += Line1_Clicked;
			// Each row is stored by id as well as added to the layout, so LayoutLabels can find it
			// without searching the children.
			mDetailLayouts[CateId.Top].Children.Add(line1);
			DordarioSettingLineButton line2 = CreateLineButton("qx_mz1_guide_image02", App.Model.Navigation.ContentsArea.Width, AppResources.guide_use_tide_graph_mode, "ATLabel_TitleLabel2", AppResources.guide_tide_information_of_harbor_is_indicated_by_a_small_hand, "ATLabel_DescriptionLabel2");
			line2.Clicked += Line2_Clicked;
			mDetailLayouts[CateId.Top].Children.Add(line2);

			mDetailLabels[LabelId.Line1] = line1;
			mDetailLabels[LabelId.Line2] = line2;
		}

		/// <summary>
		/// レイアウト設定.
		/// </summary>
		protected override void LayoutLabels()
		{
			// top
			Point topLeftPos = new Point(0, 0);
			// Worked example: if each row's HeightRequest is 80, line1 sits at 30 and line2 at 30
			// + 80 + 30 = 140, and the Top layout ends up 220 high.
			topLeftPos.Y += 30;		// 四角とラベルの塊の間に30の隙間あける
			double itemHeight;

			// line1
			DordarioSettingLineButton line1 = (DordarioSettingLineButton)mDetailLabels.GetValueOrDefault( LabelId.Line1 );
			itemHeight = line1.HeightRequest;
			// WidthProportional with width 1 makes the row as wide as its parent, while the height
			// stays absolute.
			AbsoluteLayout.SetLayoutFlags(line1, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(line1, new Rectangle(topLeftPos.X, topLeftPos.Y, 1, itemHeight));
			topLeftPos.Y += itemHeight + 30;

			// line2
			DordarioSettingLineButton line2 = (DordarioSettingLineButton)mDetailLabels.GetValueOrDefault(LabelId.Line2);
			itemHeight = line2.HeightRequest;
			AbsoluteLayout.SetLayoutFlags(line2, AbsoluteLayoutFlags.WidthProportional);
			AbsoluteLayout.SetLayoutBounds(line2, new Rectangle(topLeftPos.X, topLeftPos.Y, 1, itemHeight));
			topLeftPos.Y += itemHeight;

			AbsoluteLayout topLayout = mDetailLayouts.GetValueOrDefault(CateId.Top);
			AbsoluteLayout.SetLayoutFlags(topLayout, AbsoluteLayoutFlags.WidthProportional);
			// The Top layout's height is the summed stack height, so it fits its rows exactly.
			AbsoluteLayout.SetLayoutBounds(topLayout, new Rectangle(0, 0, 1, topLeftPos.Y));

			// After this the rows are reachable only through the layout, and calling LayoutLabels
			// again needs a fresh dictionary from InitializeView.
			mDetailLabels = null;
		}

		/// <summary>
		/// 行動履歴をタップ.
		/// </summary>
		/// <param name="aSender">Sender.</param>
		/// <param name="aArg">Argument.</param>
		// 行動履歴
		private void Line1_Clicked(Object aSender, EventArgs aArg)
		{
			AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
			analytics.TrackState(AdobeTrackState.EvolveQXMZ1_GUIDE_USE_LOG, null);

			// The cast holds because this handler is attached only to the rows made in SetLabels.
			this.OnTapAction((DordarioCompoundControl)aSender, new GuideToLogQXMZ1());
		}

		/// <summary>
		/// タイド／気圧表示をタップ.
		/// </summary>
		/// <param name="aSender">Sender.</param>
		/// <param name="aArg">Argument.</param>
		// タイド／気圧表示
		private void Line2_Clicked(Object aSender, EventArgs aArg)
		{
			AdobeMobileAnalytics analytics = AdobeMobileAnalytics.Instance;
			analytics.TrackState(AdobeTrackState.EvolveQXMZ1_GUIDE_USE_TIDE_GRAPH_MODE, null);

			this.OnTapAction((DordarioCompoundControl)aSender, new GuideUseTideGraphModeQXMZ1());

		}
	}
}
