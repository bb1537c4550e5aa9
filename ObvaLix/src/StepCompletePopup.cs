/*
 * Shows a step-goal popup: a half-transparent overlay holding a centered white panel with a title,
 * a step count drawn from digit images, a congratulation message and an OK button. Description,
 * RightButtonMessage and StepNum only store values, and PopupLayout reads them, so they must be
 * set before LayoutContent is called. Description also updates the title label if PopupLayout has
 * already built it. LayoutContent builds the overlay and panel, lets the overridable PopupLayout
 * fill the panel, then centers the panel from PopupWidth and PopupHeight. Both the OK button and
 * the back button call ExecOk.
 */
using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;
namespace ObvaLix
{
	public class StepCompletePopup : DordarioPopupBase
	{
		/// <summary>
		/// Overlay size, stored by LayoutContent and used for the overlay bounds.
		/// </summary>
		private double mWidth;
		private double mHeight;
		AbsoluteLayout mLayout;
		/// <summary>
		/// Read by PopupLayout both as the label text and for measuring the text width, so it stays
		/// null until Description is set.
		/// </summary>
		protected string mDescriptionText;
		protected string mRightButtonMessage;
		/// <summary>
		/// Stays 0 unless StepNum is set, so an unset popup shows the digit image for 0.
		/// </summary>
		protected int mStepNum;

		/// <summary>
		/// Null until PopupLayout runs; the Description setter checks for this before pushing new
		/// text.
		/// </summary>
		public DordarioLabel LabelDescription { get; set; }

		//===============================================================================
		//
		// プロパティー
		//
		//===============================================================================

		public string Description
        {
            set
            {
				mDescriptionText = value;
                // Lets Description change the text after layout without rebuilding the panel; the
                // highlight bar widths are not recalculated.
                if (LabelDescription != null) { LabelDescription.Text = value; }
            }
        }

		public string RightButtonMessage
        {
            set
            {
				mRightButtonMessage = value;
            }
        }

		public int StepNum
		{
			set
			{
				mStepNum = value;
			}
		}

		/// <summary>
		/// Virtual so a subclass can resize the panel. The panel centering and every child position
		/// in PopupLayout are computed from these two values.
		/// </summary>
		public virtual double PopupWidth
		{
			get
			{
				return mPopupWidth;
			}
		}

		public virtual double PopupHeight
		{
			get
			{
				return mPopupHeight;
			}
		}

		/// <summary>
		/// Default panel size is 270 by 300.
		/// </summary>
		private double mPopupWidth = 270;
		private double mPopupHeight = 300;

		//===============================================================================
		//
		// メソッド
		//
		//===============================================================================

		public StepCompletePopup()
		{}

		/// <summary>
		/// aWidth and aHeight are the area the overlay covers. Every call adds another overlay to
		/// Children, so it is meant to run once.
		/// </summary>
		public void LayoutContent(double aWidth,double aHeight)
		{
			IDordarioTheme theme = App.Model.AppTheme() ;

			mWidth  = aWidth;
			mHeight = aHeight;

			// 全体の表示領域を設定します。
			this.BackgroundColor = Color.FromRgba(0,0,0,0.5);

			this.mLayout = new AbsoluteLayout()
				{
					BackgroundColor = Color.FromRgba(0,0,0,0.5)
				};

			this.Children.Add(mLayout);
			AbsoluteLayout.SetLayoutFlags( mLayout , AbsoluteLayoutFlags.None );
			// The overlay starts at TopMargin, so it begins below the navigation content margin
			// and the status bar.
			AbsoluteLayout.SetLayoutBounds( mLayout,
			                                new Rectangle(0,TopMargin(),mWidth,mHeight)
			                              );

			AbsoluteLayout panel = new AbsoluteLayout()
			{
				BackgroundColor = Color.White,
			};
			this.mLayout.Children.Add(panel);

			// The panel is filled before its bounds are set; PopupLayout depends only on
			// PopupWidth and PopupHeight, not on the panel's actual size.
			PopupLayout ( panel ) ;

			// Panel coordinates are relative to the overlay. For example, 375 by 667 gives x =
			// (375-270)/2 = 52.5 and y = (667-300)/2 = 183.5.
			double x = (aWidth  - this.PopupWidth)/2;
			double y = (aHeight - this.PopupHeight)/2;

            AbsoluteLayout.SetLayoutFlags( panel , AbsoluteLayoutFlags.None );
			AbsoluteLayout.SetLayoutBounds( panel ,
			                                new Rectangle(x,y,this.PopupWidth,this.PopupHeight)
			                              );
		}

		public virtual void PopupLayout( AbsoluteLayout aPanel )
		{

			IDordarioTheme theme = App.Model.AppTheme() ;
			IDependencyUtils depend = DependencyService.Get<IDependencyUtils>();


			double lMeasurSize;
			// Measured with the same font and size as the title label, so the label can be given
			// exactly this width and centered.
			lMeasurSize = depend.GetMeasureText(mDescriptionText, DordarioLabel.OSWALD_BOLD, 34 );

			double lDispSize;
			lDispSize = lMeasurSize;

			if (Device.RuntimePlatform == Device.Android)
			{
				// On Android the highlight bar is drawn 30 narrower than the measured text; the
				// label itself still uses the full measured width.
				lDispSize = lMeasurSize - 30;
			}

			DordarioImage equipLeft = new DordarioImage()
			{
				Source = "qx_sa8_popline_left",
				Margin = new Thickness(0, 0, 0, 0),
				WidthRequest = 10,
				HorizontalOptions = LayoutOptions.Start
			};
			aPanel.Children.Add(equipLeft);

			AbsoluteLayout.SetLayoutFlags( equipLeft, AbsoluteLayoutFlags.None );
			// The bar is three pieces at y = 64, just under the title at y = 32: a 10-wide left
			// cap, a middle strip of width lDispSize, and a 10-wide right cap. With a measured
			// width of 150 on iOS, the middle spans 60 to 210, the left cap starts at 50 and the
			// right cap at 210.
			AbsoluteLayout.SetLayoutBounds( equipLeft,
			                               new Rectangle( (this.PopupWidth - lDispSize) / 2 - 10,
			                                              64,
			                                              10,
			                                              10 ) );

			DordarioImage equipMiddle = new DordarioImage()
			{
				BackgroundColor = Color.FromRgb(224, 255, 56),
				Margin = new Thickness(0, 0, 0, 0),
			};
			aPanel.Children.Add(equipMiddle);


			AbsoluteLayout.SetLayoutFlags( equipMiddle, AbsoluteLayoutFlags.None );
			AbsoluteLayout.SetLayoutBounds( equipMiddle,
			                               new Rectangle( (this.PopupWidth - lDispSize) / 2,
			                                              64,
			                                              lDispSize,
			                                              10 ) );

			DordarioImage equipRight = new DordarioImage()
			{
				Source = "qx_sa8_popline_right",
				Margin = new Thickness(0, 0, 0, 0),
				WidthRequest = 10,
				HorizontalOptions = LayoutOptions.Start
			};
			aPanel.Children.Add(equipRight);


			AbsoluteLayout.SetLayoutFlags( equipRight, AbsoluteLayoutFlags.None );
			AbsoluteLayout.SetLayoutBounds( equipRight,
			                               new Rectangle( (this.PopupWidth + lDispSize) / 2,
			                                              64,
			                                              10,
			                                              10 ) );

			// Label(説明)
			DordarioLabel label = new DordarioLabel()
			{
				AutomationId = "ATLabel_Description",
				Text = mDescriptionText,
				DesignFont = DordarioLabel.OSWALD_BOLD,
				FontSize = 34,
				HorizontalOptions = LayoutOptions.Center,
				TextColor = Color.FromRgb(26, 26, 26),

			};
			// Kept so the Description setter can update the text later.
			LabelDescription = label;
			aPanel.Children.Add(LabelDescription);
			AbsoluteLayout.SetLayoutFlags(LabelDescription, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(LabelDescription,
										   new Rectangle((this.PopupWidth - lMeasurSize) / 2,
														  32,
														  lMeasurSize,
														  AbsoluteLayout.AutoSize));

			// The step row is laid out left to right inside its own layout. curPosX holds the next
			// x and finally the total width, which is used to center the row.
			var stepCntPanel = new AbsoluteLayout();
			double curPosX = 0;

			// Stepの旗
			DordarioImage stepFlag = new DordarioImage()
			{
				Source = "qx_sa8_compflag",
				Margin = new Thickness(0, 0, 0, 0),
				WidthRequest = 40,
				HorizontalOptions = LayoutOptions.Start
			};
			stepCntPanel.Children.Add(stepFlag);
			AbsoluteLayout.SetLayoutFlags(stepFlag, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(stepFlag,
										   new Rectangle(curPosX,
														  0,
														  40,
														  40));

			curPosX += 40;
			curPosX += 5;


			//表示用の歩数を求める
			var isDispHigh = false;
			// At 10 or more, the step number is split into tens and units. For example, 12 uses
			// images ending "01" and "02", while 7 uses only the image ending "07".
			int dispStepCntHigh = mStepNum;
			int dispStepCntLow = 0;
			if (mStepNum >= 10)
			{
				isDispHigh = true;
				dispStepCntHigh = (int)(mStepNum / 10);
				dispStepCntLow = mStepNum % 10;
			} 

			/////////////////
			// Step数(数値)FIX表示
			/////////////////

			// 上位桁
			DordarioImage stepCntNumHigh = new DordarioImage()
			{
				Source = "qx_sa8_number_0" + dispStepCntHigh.ToString(),
				Margin = new Thickness(0, 0, 0, 0),
				WidthRequest = 23,
				HorizontalOptions = LayoutOptions.Start
			};
			stepCntPanel.Children.Add(stepCntNumHigh);

			AbsoluteLayout.SetLayoutFlags(stepCntNumHigh, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(stepCntNumHigh,
										   new Rectangle(curPosX,
														  0,
														  23,
														  40));

			curPosX += 23;

			// The units image is added only for two-digit display, so a single-digit row is 23
			// narrower.
			if(isDispHigh)
			{
				// 下位桁
				DordarioImage stepCntNumLow = new DordarioImage()
				{
					Source = "qx_sa8_number_0" + dispStepCntLow.ToString(),
					Margin = new Thickness(0, 0, 0, 0),
					WidthRequest = 23,
					HorizontalOptions = LayoutOptions.Start
				};
				stepCntPanel.Children.Add(stepCntNumLow);

				AbsoluteLayout.SetLayoutFlags(stepCntNumLow, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(stepCntNumLow,
											   new Rectangle(curPosX,
															  0,
															  23,
															  40));
				curPosX += 23;
			}


			//カンマ
			DordarioImage stepCntComma = new DordarioImage()
			{
				Source = "qx_sa8_number_comma",
				Margin = new Thickness(0, 0, 0, 0),
				WidthRequest = 16,
				HorizontalOptions = LayoutOptions.Start
			};
			stepCntPanel.Children.Add(stepCntComma);

			AbsoluteLayout.SetLayoutFlags(stepCntComma, AbsoluteLayoutFlags.None);
			AbsoluteLayout.SetLayoutBounds(stepCntComma,
										   new Rectangle(curPosX,
														  0,
														  16,
														  40));
			curPosX += 16;

			//固定表示
			for (int _i = 0; _i < 3; _i++)
			{
				DordarioImage stepCntNumZero = new DordarioImage()
				{
					Source = "qx_sa8_number_00",
					Margin = new Thickness(0, 0, 0, 0),
					WidthRequest = 23,
					HorizontalOptions = LayoutOptions.Start
				};
				stepCntPanel.Children.Add(stepCntNumZero);

				AbsoluteLayout.SetLayoutFlags(stepCntNumZero, AbsoluteLayoutFlags.None);
				AbsoluteLayout.SetLayoutBounds(stepCntNumZero,
											   new Rectangle(curPosX,
															  0,
															  23,
															  40));
				curPosX += 23;
			}

			// Adds a 5 gap before the STEP label, matching the gap after the flag.
			curPosX += 5;

			//STEPの文字
			DordarioImage stepCntText = new DordarioImage()
			{
				Source = "qx_sa8_popsteps",
				Margin = new Thickness(0, 0, 0, 0),
				WidthRequest = 40,
				HorizontalOptions = LayoutOptions.Start
			};
			stepCntPanel.Children.Add(stepCntText);

			AbsoluteLayout.SetLayoutFlags(stepCntText, AbsoluteLayoutFlags.None);
			// The label is 20 high at y = 20, so it lines up with the bottom of the 40-high
			// digits.
			AbsoluteLayout.SetLayoutBounds(stepCntText,
										   new Rectangle(curPosX,
														  20,
														  40,
														  20));
			curPosX += 40;


			AbsoluteLayout.SetLayoutFlags(stepCntPanel, AbsoluteLayoutFlags.None);
			// For 12, curPosX ends at 40+5+23+23+16+69+5+40 = 221, so x = (270-221)/2 = 24.5. A
			// single digit gives 198, so x = 36.
			AbsoluteLayout.SetLayoutBounds(stepCntPanel,
										   new Rectangle ( 
		                                        (this.PopupWidth - curPosX ) / 2,
												103 ,
											AbsoluteLayout.AutoSize,
											AbsoluteLayout.AutoSize));
			aPanel.Children.Add(stepCntPanel);



			// Description(目標歩数の達成メッセージ)
			DordarioLabel cngratulations = new DordarioLabel()
			{
				AutomationId = "ATLabel_Celebration",
				Text = AppResources.congratulations_the_target_number_of_steps_has_been_achieved,
				Margin = new Thickness(15, 0, 15, 0),
				HorizontalTextAlignment = TextAlignment.Center,
				WidthRequest = PopupWidth,
				DesignFont = DordarioLabel.HELVETICA_NEUE_BOLD,
				FontSize = 16,
				TextColor = Color.FromRgb(26, 26, 26),
				LineSpacingExtra = 3
			};

			aPanel.Children.Add ( cngratulations ) ;
			AbsoluteLayout.SetLayoutFlags( cngratulations ,
			                               AbsoluteLayoutFlags.None ) ;
			// Full panel width at y = 166; centering comes from HorizontalTextAlignment inside the
			// 15 side margins.
			AbsoluteLayout.SetLayoutBounds( cngratulations ,
			                               new Rectangle ( 0 ,
														   166,
			                                               this.PopupWidth,
			                                               AbsoluteLayout.AutoSize )) ;


			///// ボタン

			double panelWidth  = this.PopupWidth;
			double panelHeight = 60;

			// The text shown is mRightButtonMessage. The localized OK string only forms the
			// label's AutomationId suffix.
			SimpleButton okButton = new SimpleButton(mRightButtonMessage, Color.White, AppResources.ok ) 
			{ 
				AutomationId = "ATButton_OK",
				BackgroundColor = Color.FromRgb(237, 42, 29)
			} ;
			okButton.Clicked += ( sender , e ) =>
				{
					ExecOk() ;
				};

			aPanel.Children.Add ( okButton ) ;
			AbsoluteLayout.SetLayoutFlags( okButton ,
			                               AbsoluteLayoutFlags.None ) ;
			// Docked to the panel bottom: y = 300 - 60 = 240 with the default height, spanning the
			// full width.
			AbsoluteLayout.SetLayoutBounds( okButton ,
			                               new Rectangle ( 0 ,
			                                               this.PopupHeight - panelHeight ,
			                                               panelWidth,
			                                               panelHeight )) ;
			// Runs after the button has been added and placed, so it sizes the label font from the
			// final button width.
			okButton.LayoutContent( panelWidth , panelHeight ) ;

		
		}

        public override bool SendBackButtonPressed()
        {
            // The back button does the same thing as tapping OK; false is the value passed back to
            // the caller.
            this.ExecOk();
            return false;
        }

		/// <summary>
		/// The navigation content top margin plus the status bar height; only the overlay's y
		/// offset uses it.
		/// </summary>
		private double TopMargin()
        {
			return DordarioNavigationPage.ContentsAreaMargin.Top + DordarioViewConstants.STATUS_BAR_HEIGHT ;
		}

		/// <summary>
		/// A button made of one centered label. Its size comes from the parent's layout bounds, and
		/// LayoutContent only positions the label and fits its font.
		/// </summary>
		class SimpleButton : DordarioCompoundControl
		{
			DordarioLabel ButtonLabel;

			public SimpleButton(string aText,Color aTextColor, string aAutoID)
			{
				DordarioTheme theme = App.Model.AppTheme() ;

				ButtonLabel = new DordarioLabel()
				                         {
				                         	AutomationId = "ATLabel_"+aAutoID,
				                         	FontSize = 15,
											TextColor = aTextColor,
				                         	Text = aText,
											Margin = new Thickness(10, 0),
				                         };
				Children.Add(ButtonLabel);
			}


			public void LayoutContent(double aWidth,double aHeight)
			{
				// Proportional position 0.5, 0.5 with auto size keeps the label centered whatever
				// width it gets.
				AbsoluteLayout.SetLayoutFlags( ButtonLabel , AbsoluteLayoutFlags.PositionProportional );
				AbsoluteLayout.SetLayoutBounds( ButtonLabel ,
				                                new Rectangle( 0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize)
				                              );
				// Fits the font to the button width passed by PopupLayout, which is the full panel
				// width.
				GarrezoAppPage.FitFontSize( ButtonLabel , aWidth , 2 , 8 , false );
			}
		}
	}
}
