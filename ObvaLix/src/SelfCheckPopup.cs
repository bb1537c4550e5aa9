/*
 * Builds and shows a centered modal dialog with a title, a description, a "do not display later"
 * checkbox and Cancel/OK buttons over a half-transparent backdrop. Callers set Title, Description
 * and LeftButtonMessage first, then call LayoutContent, which creates the backdrop and calls
 * PopupLayout to build the panel's views. PopupLayout also works out PopupHeight from the measured
 * description, and LayoutContent then uses that height to center the panel. Only the OK path
 * writes the checkbox state to AppSettings.
 */
using System;

using BraroVex;
using Xamarin.Forms;
using ObvaLix.Resx;
namespace ObvaLix
{
	public class SelfCheckPopup : DordarioPopupBase
	{
		double mWidth;
		double mHeight;
		AbsoluteLayout mLayout;
		DordarioCheckbox mCheckbox;
		public DordarioLabel LabelTitle { get; set; }
		public DordarioLabel LabelDescription { get; set; }
		protected string mTitleText;
		protected string mDescriptionText;
		/// <summary>
		/// Stores the text for PopupLayout to use later, and also updates the label right away if
		/// it has already been built.
		/// </summary>
		public string Title
		{
			set
			{
				mTitleText = value;
				if (LabelTitle != null)
				{
					LabelTitle.Text = value;
				}
			}
		}
		public string Description
		{
			set
			{
				mDescriptionText = value;
				if (LabelDescription != null)
				{
					LabelDescription.Text = value;
				}
			}
		}
		protected string mRightButtonMessage;
		public string RightButtonMessage
		{
			set { mRightButtonMessage = value; }
		}

		protected string mLeftButtonMessage;
		public string LeftButtonMessage
		{
			set { mLeftButtonMessage = value; }
		}

		/// <summary>
		/// The panel width is fixed at 240; the title, description, checkbox and buttons are all
		/// positioned against it.
		/// </summary>
		private double popupWidth = 240.0;
		public virtual double PopupWidth 
		{
			get
			{
				return popupWidth;
			}
		}

		/// <summary>
		/// The 300 here is only the starting value, because PopupLayout replaces it with the height
		/// of its content.
		/// </summary>
		public virtual double PopupHeight { get; set; } = 300.0;

		public SelfCheckPopup()
		{

		}

		/// <summary>
		/// Builds the full-screen backdrop of aWidth by aHeight and places the content panel in its
		/// center.
		/// </summary>
		public void LayoutContent(double aWidth, double aHeight)
		{
			var Theme = App.Model.AppTheme();
			mWidth = aWidth;
			mHeight = aHeight;
			BackgroundColor = Color.FromRgba(0, 0, 0, 0.5);
			mLayout = new AbsoluteLayout()
			{
				BackgroundColor = Color.FromRgba(0, 0, 0, 0.5),
			};
			this.Children.Add(mLayout);
			AbsoluteLayout.SetLayoutFlags(mLayout,
				AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mLayout,
				new Rectangle(0, 0, mWidth, mHeight));

			AbsoluteLayout Panel = new AbsoluteLayout();
			mLayout.Children.Add(Panel);
			// PopupLayout must run before x and y are computed, because it resets PopupHeight. For
			// example, with aWidth 360, aHeight 640 and a computed PopupHeight of 220, the panel
			// lands at x = 60 and y = 210.
			PopupLayout(Panel);


			double x = (aWidth - PopupWidth) / 2;
			double y = (aHeight - PopupHeight) / 2;

			AbsoluteLayout.SetLayoutFlags(Panel,
				AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(Panel,
				new Rectangle(x, y, PopupWidth, PopupHeight));
		}

		/// <summary>
		/// Stacks the content from the top down. The title sits at y 30 and the description at y
		/// 60. The checkbox goes 20 below the description, and the buttons go 70 below it, so every
		/// later y depends on labelYpos.
		/// </summary>
		public virtual void PopupLayout(AbsoluteLayout aPanel)
		{
			var Theme = App.Model.AppTheme();

			var dependency = DependencyService.Get<IDependencyUtils>();
			DordarioShapeView shapeView = new DordarioShapeView()
			{
				BackgroundColor = Color.FromRgb(51, 51, 51),
				BorderWidth = 0.0,
				Corner = new bool[] { true, true, true, true },
				CornerRadius = 4.0f,
				Shape = DordarioShapeView.ShapeType.POLYGON,
			};
			aPanel.Children.Add(shapeView);

			AbsoluteLayout.SetLayoutFlags(shapeView,
				AbsoluteLayoutFlags.All);
			// The proportional bounds (0, 0, 1, 1) make the rounded background fill the whole
			// panel.
			AbsoluteLayout.SetLayoutBounds(shapeView,
				new Rectangle(0, 0, 1, 1));


			// Title
			double width = dependency.GetMeasureText(mTitleText, DordarioLabel.HELVETICA_NEUE_BOLD, 14.0);
			LabelTitle = new DordarioLabel()
			{
                AutomationId="ATLabel_Title",
				Text = mTitleText,
				DesignFont = DordarioLabel.HELVETICA_NEUE_BOLD,
				FontSize = 14.0,
				HorizontalOptions = LayoutOptions.Center,
				TextColor= Color.FromRgb(255, 255, 255)
			};
			aPanel.Children.Add(LabelTitle);
			AbsoluteLayout.SetLayoutFlags(LabelTitle,
				AbsoluteLayoutFlags.None);
			// The title is given its measured text width, then centered by using half of the width
			// left over inside the panel.
			AbsoluteLayout.SetLayoutBounds(LabelTitle,
				new Rectangle((PopupWidth - width) / 2, 30, width, AbsoluteLayout.AutoSize));



			// Description
			LabelDescription = new DordarioLabel()
			{
                AutomationId="ATLabel_Description",
				Margin = new Thickness(20, 0, 20, 0),
				HorizontalTextAlignment = TextAlignment.Center,
				WidthRequest = PopupWidth,
				FontSize = 12.0,
				TextColor= Color.FromRgb(255, 255, 255),
				LineSpacingExtra = 5.0,
				Text = mDescriptionText

			};
			// This value is added to 60 to get every y position below the description.
			var labelYpos = dependency.GetHeight2(LabelDescription, PopupWidth);

			aPanel.Children.Add(LabelDescription);
			AbsoluteLayout.SetLayoutFlags(LabelDescription,
				AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(LabelDescription,
				new Rectangle(0, 60, PopupWidth, AbsoluteLayout.AutoSize));



			// CheckBox
			mCheckbox = new DordarioCheckbox
			{
				CheckedImageSource = "cmn_gdpr_check",
				UncheckedImageSource = "cmn_gdpr_checkbox"
			};
            mCheckbox.Label.AutomationId = "ATLabel_CheckBox";
			mCheckbox.Label.Margin = CheckboxLabelMargin;
			mCheckbox.Label.FontSize = 12.0;
			mCheckbox.Label.TextColor = Color.FromRgb(255, 255, 255);
			mCheckbox.Label.Text = AppResources.do_not_display_this_screen_later;
			mCheckbox.Tapped += MCheckbox_Tapped;
			aPanel.Children.Add(mCheckbox);
			// The measured label width is capped at 155 and then widened by 15 + 20, so the
			// checkbox is at most 190 wide. At that cap it sits at x = (240 - 190) / 2 = 25.
			var labelWidth = dependency.GetMeasureText(mCheckbox.Label);
			if (labelWidth > 155)
			{
				labelWidth = 155;
			}
			var newWidth = labelWidth + 15 + 20;
			AbsoluteLayout.SetLayoutFlags(mCheckbox,
				AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(mCheckbox,
				new Rectangle(
					(PopupWidth - newWidth) / 2, 
					60 + labelYpos + 20,
					newWidth,
					AbsoluteLayout.AutoSize));
			
			// Each of the two buttons is 119.5 wide. Cancel starts at 0 and OK starts at 119.5, so
			// together they cover 239 of the 240 panel width.
			double x = 119.5;
			double btnHeight = 50;
			// The height runs down to the buttons' top (60 + labelYpos + 70) and adds the 50 of
			// the buttons. With labelYpos 40, this gives 220.
			PopupHeight = 60 + labelYpos + 20 + 20 + 30 + btnHeight;
			var btnCancel = new DordarioButton()
			{
                AutomationId="ATButton_Cancel",
				BackgroundColor = Color.FromRgb(85, 85, 85),
				TextColor = Color.FromRgb(255, 255, 255),
				Text = mLeftButtonMessage,
				FontSize = 14.0,
				Spacing = 0
			};
			btnCancel.Clicked += (object sender, EventArgs e) =>
			{
				base.ExecCancel();
			};
			aPanel.Children.Add(btnCancel);
			AbsoluteLayout.SetLayoutFlags(btnCancel,
				AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(btnCancel,
				new Rectangle(0, 60 + labelYpos + 20 + 20 + 30, x, btnHeight));

			var btnOk = new DordarioButton()
			{
                AutomationId="ATButton_OK",
				BackgroundColor = Color.FromRgb(227, 11, 32),
				TextColor =	Color.FromRgb(255, 255, 255),
				Text = AppResources.ok,
				FontSize = 14.0,
				Spacing = 0
			};
			// The checkbox state is saved only here, after ExecOk. Cancel and the back button do
			// not record it.
			btnOk.Clicked += (object sender, EventArgs e) =>
			{
				base.ExecOk();
                AppSettings.Instance.IsSelfCheckPopShowNoMore = mCheckbox.IsChecked;
			};
			aPanel.Children.Add(btnOk);
			AbsoluteLayout.SetLayoutFlags(btnOk,
				AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(btnOk,
				new Rectangle(x, 60 + labelYpos + 20 + 20 + 30, x, btnHeight));

			
			DordarioImage shapeLine = new DordarioImage
			{
                AutomationId="ATLine",
				BackgroundColor = Color.FromRgb(0, 0, 0),
				HeightRequest = btnHeight,
				WidthRequest = 1
			};
			aPanel.Children.Add(shapeLine);
			AbsoluteLayout.SetLayoutFlags(shapeLine,
				AbsoluteLayoutFlags.None);
			// The 1-wide divider starts at x - 0.5, so it is centered on the edge where the two
			// buttons meet.
			AbsoluteLayout.SetLayoutBounds(shapeLine,
				new Rectangle(x - 0.5, 60 + labelYpos + 20 + 20 + 30, 1, btnHeight));
		
		}

		void MCheckbox_Tapped(object sender, EventArgs e)
		{
			isCheckBoxChecked = true;
		}
		public bool isCheckBoxChecked = false;

		/// <summary>
		/// Pressing back closes the dialog through the OK path, but it does not save the checkbox
		/// state.
		/// </summary>
		public override bool SendBackButtonPressed()
		{
			base.ExecOk();
			return false;
		}

		static readonly Thickness CheckboxLabelMargin = new Thickness(10, 0, 0, 0);


	}
}
