/*
 * A 290×30 black button with a thin red frame and a centered label-and-arrow row; its Url points
 * to a guide page chosen by UI language, Module and Model. Pressing dims it to 0.7 opacity, and
 * cancel or click restores full opacity after the base handling runs.
 */
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;

namespace ObvaLix
{
	internal class OpenWebSiteButton : DordarioCompoundControl
	{
		internal string CaptionAutomationId
		{
			set => mLabel.AutomationId = value;
		}

		private static readonly string FONT_DESIGN = DordarioLabel.HELVETICA_NEUE_REGULAR;

		private DordarioShapeView mBoxFrame;
		private DordarioLabel mLabel;
		private DordarioImage mImage;

		internal string Module { get; set; }
		internal WatchConstants.WatchModel Model { get; set; }
		internal string Url
		{
			get
			{
				string locale;
				// Maps the culture name to the lang value: "zh-Hans" gives "cn-zh", "zh-Hant"
				// gives "tw-zh", and any other name gives its first two characters, so "ja-JP"
				// gives "ja". A name shorter than two characters makes Substring throw.
				switch (System.Globalization.CultureInfo.CurrentUICulture.Name)
				{
					case "zh-Hans": locale = "cn-zh"; break;
					case "zh-Hant": locale = "tw-zh"; break;
					default: locale = System.Globalization.CultureInfo.CurrentUICulture.Name.Substring(0, 2); break;
				}
				string shortModelName = WatchUtils.GetShortModelName(Model);
				string strPara = string.Format("?lang={0}&module={1}&modelname={2}", locale, Module, shortModelName);
				string url = "https://support.watchvendor.example/wat/app/G-SHOCK/" + strPara;
				return url;
			}
		}

		public OpenWebSiteButton()
		{
			mBoxFrame = new DordarioShapeView
			{
				Shape = DordarioShapeView.ShapeType.Rectangle,
				BorderWidth = 0.5,
				Color = Color.FromHex("#E30B20"),
			};
			// Proportional size 1×1 at position 0,0 stretches the frame over the whole button.
			AbsoluteLayout.SetLayoutFlags(mBoxFrame, AbsoluteLayoutFlags.SizeProportional);
			AbsoluteLayout.SetLayoutBounds(mBoxFrame, new Rectangle(0, 0, 1, 1));

			mLabel = new DordarioLabel
			{
				VerticalOptions = LayoutOptions.Center,
				DesignFont = FONT_DESIGN,
				FontSize = 11,
				Text = Resx.AppResources.guide_see_detailed_guide
			};
			mImage = new DordarioImage
			{
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 6,
				HeightRequest = 10,
				Source = "cmn_arrow_guide_prev",
			};

			StackLayout stack = new StackLayout
			{
				Orientation = StackOrientation.Horizontal,
				Spacing = 10,
				Children =
				{
					mLabel, mImage
				}
			};
			// Proportional position 0.5,0.5 with auto size keeps the row centered at its natural
			// width.
			AbsoluteLayout.SetLayoutFlags(stack, AbsoluteLayoutFlags.PositionProportional);
			AbsoluteLayout.SetLayoutBounds(stack, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			WidthRequest = 290;
			HeightRequest = 30;
			BackgroundColor = Color.Black;

			Children.Add(mBoxFrame);
			Children.Add(stack);
			IBraroVex uikit = Application.Current as IBraroVex;
			if (uikit != null)
			{
				IDordarioTheme theme = uikit.GetTheme();
			}
		}

		public override void OnDown()
		{
			// The button and its children are dimmed before base.OnDown runs, whereas OnCancel and
			// OnClicked restore opacity only after their base calls.
			Opacity = 0.7f; // TC145579_別方法
			SetOpacityChildren(this, 0.7f);// (TC145445 自動送りのOpacity_TC145555)
			base.OnDown();
		}

		public override void OnCancel()
		{
			base.OnCancel();
			Opacity = 1; // TC145579_別方法
			SetOpacityChildren(this, 1); // (TC145445 自動送りのOpacity_TC145555)
		}

		public override void OnClicked()
		{
			base.OnClicked();
			Opacity = 1; // TC145579_別方法
			SetOpacityChildren(this, 1); // (TC145445 自動送りのOpacity_TC145555)
		}
	}
}
