/*
 * Lays out a guide popup on an absolute panel: a watch image centred in the popup, a description
 * label in the top-left, and a translucent black box near the bottom-left that holds a title and
 * an instruction line. Every element gets fixed pixel bounds computed from PopupWidth and
 * PopupHeight, so those must already hold the popup size when PopupLayout runs. The two box labels
 * are measured with GetHeight2 before placement, and the leftover box height is split into even
 * gaps.
 */
using Xamarin.Forms;
using BraroVex;
using DordarioEventLogger;
using ObvaLix.Resx;

namespace ObvaLix
{
	public class BtOnGuidanceOverlayQXMZ1 : BtOnGuidanceOverlay
	{
		private string IMAGE_SOURCE = "qx_mz1_dialogimage";

		private const double IMAGE_WIDTH = 230.0;

		private const double IMAGE_HEIGHT = 297.0;

		private const double BALLOON_WIDTH = 248.0;

		private const double BALLOON_HEIGHT = 76.0;

		public BtOnGuidanceOverlayQXMZ1()
		{
		}

		public override void PopupLayout(AbsoluteLayout aPanel)
		{
			IDordarioTheme theme = App.Model.AppTheme();
			IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();
			// Leaves a 25-unit margin on each side, matching the x of 25 given to every label
			// below.
			double labelWidth = PopupWidth - 25.0 - 25.0;
			double top = 0.0;
			double left = 0.0;

			// Centres the image on both axes; for example, a 300-wide popup gives left = (300 -
			// 230) / 2 = 35.
			left = (PopupWidth - IMAGE_WIDTH) / 2.0;
			top = (PopupHeight - IMAGE_HEIGHT) / 2.0;
			ImageWatch = new DordarioImage { Source = IMAGE_SOURCE };
			aPanel.Children.Add(ImageWatch);
			AbsoluteLayout.SetLayoutFlags(ImageWatch, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(ImageWatch, new Rectangle(left, top, IMAGE_WIDTH, IMAGE_HEIGHT));

			DordarioLabel startGuide = new DordarioLabel
			{
				AutomationId = "ATLabel_Description",
				Text = mDescriptionText,
				FontSize = 12,
				TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_DETAIL),
				LineSpacingExtra = 3
			};
			LabelDescription = startGuide;
			aPanel.Children.Add(LabelDescription);
			AbsoluteLayout.SetLayoutFlags(LabelDescription, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(LabelDescription, new Rectangle(25.0, 25.0, labelWidth, AbsoluteLayout.AutoSize));

			// The box's bottom edge sits 11 units above the popup bottom, matching its 11-unit
			// left inset.
			top = PopupHeight - 11 - BALLOON_HEIGHT;
			DordarioShapeView box = new DordarioShapeView
			{
				BackgroundColor = Color.FromRgba(0, 0, 0, 127),
				Color = theme.GetTextColor(AppTheme.COLOR_GUIDE_POP_TEXT),
				BorderWidth = 1,
				BorderRadius = 0
			};
			aPanel.Children.Add(box);
			AbsoluteLayout.SetLayoutFlags(box, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(box, new Rectangle(11.0, top, BALLOON_WIDTH, BALLOON_HEIGHT));

			// タイトル
			DordarioLabel title = new DordarioLabel
			{
				AutomationId = "ATLabel_BalloonTitle",
				DesignFont = GarrezoAppPage.IsJapanese() ? DordarioLabel.HIRA_KAKU_PRO_N_W6 : DordarioLabel.ROBOTO_BOLD,
				Text = AppResources.hold_25_s,
				FontSize = 13,
				TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_TITLE)
			};
			aPanel.Children.Add(title);

			// 説明文
			DordarioLabel desc = new DordarioLabel
			{
				AutomationId = "ATLabel_BalloonDescription",
				Text = AppResources.hold_down_the_connect_button_and_connect_to_the_watch_c,
				FontSize = 11,
				TextColor = theme.GetTextColor(AppTheme.COLOR_GUIDE_BALLOON_DETAIL),
				LineSpacingExtra = 3
			};
			// The smaller font is set before desc is measured below, so descHeight reflects the
			// reduced size.
			if (GarrezoAppPage.IsRussian()) { desc.FontSize = 9; }
			if (GarrezoAppPage.IsItaliano()) { desc.FontSize = 10; }

			#region タイトル、説明文レイアウト
			// タイトル表示位置計算
			double titleWidth = PopupWidth - 25.0 - 25.0;
			double titleHeight = utils.GetHeight2(title, titleWidth);

			// 説明文表示位置計算
			double descWidth = PopupWidth - 25.0 - 25.0;
			double descHeight = utils.GetHeight2(desc, descWidth);

			// Y位置
			double space = (BALLOON_HEIGHT - (titleHeight + descHeight)) / 3.0;

			// タイトル表示
			AbsoluteLayout.SetLayoutFlags(title, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(title, new Rectangle(25.0, top + space, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			// 説明文表示
			top = PopupHeight - space - descHeight - 10;
			aPanel.Children.Add(desc);
			AbsoluteLayout.SetLayoutFlags(desc, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(desc, new Rectangle(25.0, top, descWidth, AbsoluteLayout.AutoSize));
			#endregion
		}
	}

}
