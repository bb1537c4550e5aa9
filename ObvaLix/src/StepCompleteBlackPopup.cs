/*
 * Builds a centered modal popup congratulating the user on reaching a step goal, over a
 * half-transparent black backdrop. A caller sets Description, StepNum and RightButtonMessage, then
 * calls LayoutContent. LayoutContent draws the frame and calls the virtual PopupLayout, which
 * fills the black panel with the red description, a flag icon beside a comma-grouped score of
 * StepNum times 1000, a fixed message and a full-width button. The nested STTotalView turns the
 * score into text and reports its measured width so the icon row can be centered. The button and
 * the back action both end in ExecOk.
 */
using System;
using System.Text;
using BraroVex;
using Xamarin.Forms;
using ObvaLix.Resx;

namespace ObvaLix
{
    public class StepCompleteBlackPopup : DordarioPopupBase
    {
        private double mWidth;
        private double mHeight;
        private AbsoluteLayout mLayout;
        /// <summary>
        /// Holds the text for LabelDescription separately, because the label exists only after
        /// PopupLayout has run.
        /// </summary>
        protected string mDescriptionText;
        protected string mRightButtonMessage;
        protected int mStepNum;
        public DordarioLabel LabelDescription { get; set; }

        public string Description
        {
            set
            {
                mDescriptionText = value;

                // Before PopupLayout runs the label is null, so the value is only stored and
                // picked up when the label is built; afterwards the visible label is updated at
                // once.
                if (LabelDescription != null)
                {
                    LabelDescription.Text = value;
                }
            }
        }

        /// <summary>
        /// Read only while PopupLayout builds the button, so it must be set before LayoutContent is
        /// called.
        /// </summary>
        public string RightButtonMessage
        {
            set
            {
                mRightButtonMessage = value;
            }
        }

        /// <summary>
        /// Read only while PopupLayout computes the score, so it must be set before LayoutContent;
        /// the shown score is this value times 1000.
        /// </summary>
        public int StepNum
        {
            set
            {
                mStepNum = value;
            }
        }

        double mPopupWidth = 270.0;

        /// <summary>
        /// Every position in LayoutContent and PopupLayout derives from these two virtual sizes, so
        /// an override resizes and recenters the whole popup.
        /// </summary>
        public virtual double PopupWidth
        {
            get
            {
                return mPopupWidth;
            }
        }

        double mPopupHeight = 300.0;

        public virtual double PopupHeight
        {
            get
            {
                return mPopupHeight;
            }
        }

        /// <summary>
        /// Fixed culture for formatting score digits, so they do not depend on the device's current
        /// culture.
        /// </summary>
        static readonly System.Globalization.CultureInfo CULTUREINFO_US = new System.Globalization.CultureInfo("en-US");

        public StepCompleteBlackPopup()
        {
        }

        /// <summary>
        /// Lays out the popup for a container of aWidth by aHeight; each call adds another layer to
        /// Children.
        /// </summary>
        public void LayoutContent(double aWidth, double aHeight)
        {
            DordarioShapeView lShadow;
            AbsoluteLayout lPopupLayout;
            double lPosX;
            double lPosY;
            IDordarioTheme lTheme = App.Model.AppTheme();

            mWidth = aWidth;
            mHeight = aHeight;
            this.BackgroundColor = Color.FromRgba(0.0, 0.0, 0.0, 0.5);

            this.mLayout = new AbsoluteLayout() { BackgroundColor = Color.FromRgba(0.0, 0.0, 0.0, 0.5) };
            this.Children.Add(mLayout);
            AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.None);    // サイズ固定
            // The layer starts below TopMargin (content area top plus status bar) but still keeps
            // the full aHeight.
            AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(0, TopMargin(), mWidth, mHeight));

            // This grey rounded shape lies 1 unit outside the panel on each side, so it shows as a
            // thin border around the black panel.
            this.mLayout.Children.Add(lShadow = new DordarioShapeView()
            {
                BackgroundColor = Color.FromRgb(124, 125, 125),
                BorderWidth = 1.0,
                Corner = new bool[] { true, true, true, true },
                Shape = DordarioShapeView.ShapeType.RoundRect
            });
            this.mLayout.Children.Add(lPopupLayout = new AbsoluteLayout() { BackgroundColor = Color.FromRgb(0, 0, 0) });
            // PopupLayout reads the instance fields here, so the setters must have run before this
            // point.
            this.PopupLayout(lPopupLayout);

            // Centers the popup in the given area; for example, aWidth 375 and PopupWidth 270 give
            // lPosX 52.5. These offsets are relative to mLayout, which is itself shifted down by
            // TopMargin.
            lPosX = (aWidth - PopupWidth) / 2.0;
            lPosY = (aHeight - PopupHeight) / 2.0;

            AbsoluteLayout.SetLayoutFlags(lShadow, AbsoluteLayoutFlags.None);    // サイズ固定
            AbsoluteLayout.SetLayoutBounds(lShadow, new Rectangle(lPosX - 1, lPosY - 1,
                                                                  PopupWidth + 2.0, PopupHeight + 2.0));
            AbsoluteLayout.SetLayoutFlags(lPopupLayout, AbsoluteLayoutFlags.None);    // サイズ固定
            AbsoluteLayout.SetLayoutBounds(lPopupLayout, new Rectangle(lPosX, lPosY,
                                                                       PopupWidth, PopupHeight));
        }

        /// <summary>
        /// Builds the popup contents in aPanel at fixed offsets from the top: description at 36,
        /// icon row at 86, message at 160, and the button in the last 60 units.
        /// </summary>
        public virtual void PopupLayout(AbsoluteLayout aPanel)
        {
            IDordarioTheme lTheme = App.Model.AppTheme();
            IDependencyUtils lDependencyUtils = DependencyService.Get<IDependencyUtils>();

            // description
            LabelDescription = new DordarioLabel()
            {
                AutomationId = "ATLabel_Description",
                Text = mDescriptionText,
                DesignFont = DordarioLabel.CO2_REGULAR,
                FontSize = 24,
                HorizontalOptions = LayoutOptions.Center,
                TextColor = Color.FromRgb(227, 11, 32)
            };
            
            aPanel.Children.Add(LabelDescription);
            AbsoluteLayout.SetLayoutFlags(LabelDescription, AbsoluteLayoutFlags.None);
            // Spans the panel width so the centered text is centered in the popup.
            AbsoluteLayout.SetLayoutBounds(LabelDescription, new Rectangle(0, 36d, PopupWidth, AbsoluteLayout.AutoSize));

            // bottom line
            AbsoluteLayout lBottomLine = new AbsoluteLayout();
            // Accumulates the row's width piece by piece so the whole row can be centered: icon
            // 50, gap 5, score width, gap 5, label 50.
            double lBottomLineWidth = 0.0;

            DordarioImage lIcon = new DordarioImage()
            {
                Source = "qx_sd9_compflag",
                WidthRequest = 50,
                Margin = new Thickness(0, 0, 0, 0),
                HorizontalOptions = LayoutOptions.Start,
            };
                
            lBottomLine.Children.Add(lIcon);
            AbsoluteLayout.SetLayoutFlags(lIcon, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lIcon, new Rectangle(0, 0, 50d, 50d));
            lBottomLineWidth += 50;
            lBottomLineWidth += 5;

            STTotalView lTotalView = new STTotalView();
            // For example, StepNum 12 gives 12000, shown as "12,000". Setting Score builds the
            // number label and sets LayoutWidth, which the next lines need.
            lTotalView.Score = mStepNum * 1000;
            lBottomLine.Children.Add(lTotalView);
            AbsoluteLayout.SetLayoutFlags(lTotalView, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lTotalView, new Rectangle(lBottomLineWidth, 0, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            lBottomLineWidth += lTotalView.LayoutWidth;
            lBottomLineWidth += 5;

            DordarioLabel lSteps = new DordarioLabel()
            {
                AutomationId = "ATLabel_Celebration",
                Text = AppResources.steps,
                HorizontalTextAlignment = TextAlignment.Start,
                WidthRequest = PopupWidth,
                DesignFont = DordarioLabel.ROBOTO_MEDIUM,
                FontSize = 12,
                TextColor = Color.FromRgb(255, 255, 255),
            };
            
            lBottomLine.Children.Add(lSteps);
            AbsoluteLayout.SetLayoutFlags(lSteps, AbsoluteLayoutFlags.None);
            // Sits at y 25 with height 25, the lower half of the 50-high icon row, beside the
            // score.
            AbsoluteLayout.SetLayoutBounds(lSteps, new Rectangle(lBottomLineWidth, 25, 50d, 25d));
            lBottomLineWidth += 50;

            aPanel.Children.Add(lBottomLine);
            AbsoluteLayout.SetLayoutFlags(lBottomLine, AbsoluteLayoutFlags.None);
            // For example, a score width of 120 gives a row width of 230, so with PopupWidth 270
            // the row starts at x 20.
            AbsoluteLayout.SetLayoutBounds(lBottomLine, new Rectangle((PopupWidth - lBottomLineWidth) / 2, 86, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // congratulation message
            DordarioLabel lMsg = new DordarioLabel()
            {
                AutomationId = "ATLabel_Celebration",
                Text = AppResources.congratulations_the_target_number_of_steps_has_been_achieved,
                Margin = new Thickness(15, 0, 15, 0),
                HorizontalTextAlignment = TextAlignment.Center,
                WidthRequest = PopupWidth,
                DesignFont = DordarioLabel.HELVETICA_NEUE_BOLD,
                FontSize = 16,
                TextColor = Color.FromRgb(255, 255, 255),
                LineSpacingExtra = 3.0,
            };
            
            aPanel.Children.Add(lMsg);
            AbsoluteLayout.SetLayoutFlags(lMsg, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lMsg, new Rectangle(0, 160, PopupWidth, AbsoluteLayout.AutoSize));

            // buttons
            double lButtonPanelWidth = PopupWidth;
            double lButtonPanelHeight = 60;
            SimpleButton lRightButton;

            aPanel.Children.Add(lRightButton = new SimpleButton(mRightButtonMessage, Color.White, "OK")
                                                   {
                                                       AutomationId = "ATButton_OK",
                                                       BackgroundColor = Color.FromRgb(227, 11, 32),
                                                   });
            lRightButton.Clicked += (sender, e) => {
                ExecOk();
            };
            AbsoluteLayout.SetLayoutFlags(lRightButton, AbsoluteLayoutFlags.None);
            // With the default height 300, the button spans y 240 to 300 across the full width.
            AbsoluteLayout.SetLayoutBounds(lRightButton, new Rectangle(0, PopupHeight - lButtonPanelHeight, lButtonPanelWidth, lButtonPanelHeight));

            // Runs after the bounds are set and uses the same width and height given to them.
            lRightButton.LayoutContent(lButtonPanelWidth, lButtonPanelHeight);
        }

        /// <summary>
        /// A tappable compound control showing one centered label; the Clicked event used above
        /// comes from its base class.
        /// </summary>
        class SimpleButton : DordarioCompoundControl
        {
            DordarioLabel ButtonLabel;

            public SimpleButton(string aText, Color aTextColor, string aAutoID)
            {
                // 共通コントロール
                this.Children.Add(ButtonLabel = new DordarioLabel()
                {
                    AutomationId = "ATLabel_" + aAutoID,
                    FontSize = 15,
                    TextColor = aTextColor,
                    Text = aText,
                    Margin = new Thickness(10, 0, 10, 0),
                });
            }

            public void LayoutContent(double aWidth, double aHeight)
            {
                // Proportional position 0.5, 0.5 with auto size centers the label within the
                // button.
                AbsoluteLayout.SetLayoutFlags(ButtonLabel, AbsoluteLayoutFlags.PositionProportional);
                AbsoluteLayout.SetLayoutBounds(ButtonLabel, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                GarrezoAppPage.FitFontSize(ButtonLabel, aWidth, 2);
            }
        }


        /// <summary>
        /// Shows a non-negative integer as one bold white label with a comma every three digits,
        /// and measures its width.
        /// </summary>
        class STTotalView : AbsoluteLayout
        {
            /// <summary>
            /// Starts at -1 so the first assignment, even of 0, differs and triggers a build.
            /// </summary>
            int mScore = -1;
            AbsoluteLayout mNumberLayout = new AbsoluteLayout();

            public int Score
            {
                set
                {
                    int lScore = value;

                    // Negative values are clamped to 0, which is shown as "0".
                    if (lScore < 0)
                    {
                        lScore = 0;
                    }
                    // Rebuilding only on change avoids replacing the label when the same value is
                    // set again.
                    if (mScore != lScore)
                    {
                        mScore = lScore;
                        UpdateLayout();
                    }
                }
            }

            /// <summary>
            /// Set only by CreateScore, so it stays 0 until Score has been assigned at least once.
            /// </summary>
            public double LayoutWidth
            {
                get;
                private set;
            }

            public void UpdateLayout()
            {
                // Removes the previous number layout so only one label is shown.
                this.Children.Clear();
                int lDigit = GetDigit(mScore);
                string[] lNumberList = CreateNumberList(mScore, lDigit);
                mNumberLayout = CreateScore(lNumberList);

                this.Children.Add(mNumberLayout);
            }

            /// <summary>
            /// Returns the text length of aScore with separators: its digit count plus one comma
            /// per full group of three after the first. For example, 12000 has 5 digits, 5 % 3 is
            /// not 0 and 5 / 3 gives 1 comma, so 6; 123456 has 6 digits and 6 / 3 - 1 gives 1
            /// comma, so 7.
            /// </summary>
            private int GetDigit(int aScore)
            {
                if (aScore == 0)
                {
                    return 1;
                }

                int lNumDigit = (int)Math.Log10(aScore) + 1;

                if (lNumDigit % 3 == 0)
                {
                    int lDigit = lNumDigit / 3;

                    return lNumDigit + lDigit - 1;
                }
                else
                {
                    int lDigit = lNumDigit / 3;

                    return lNumDigit + lDigit;
                }
            }

            /// <summary>
            /// Fills the array from the right: every fourth position from the end holds a comma,
            /// and the rest take the lowest remaining digit. For 12000 and length 6 it yields 1, 2,
            /// comma, 0, 0, 0.
            /// </summary>
            private string[] CreateNumberList(int aScore, int aDigit)
            {
                string[] lNumberList = new string[aDigit];
                int lcount = 0;

                for (int i = aDigit; i > 0; i--)
                {
                    lcount++;
                    if (lcount % 4 == 0)
                    {
                        lNumberList[i - 1] = ",";
                    }
                    else
                    {
                        lNumberList[i - 1] = (aScore % 10).ToString(CULTUREINFO_US);
                        aScore /= 10;
                    }
                }

                return lNumberList;
            }

            private AbsoluteLayout CreateScore(string[] aNumberList)
            {
                IDependencyUtils lDependencyUtils = DependencyService.Get<IDependencyUtils>();
                AbsoluteLayout lNumberLayout = new AbsoluteLayout();
                
                var builder = new StringBuilder();
                for (int i = 0; i < aNumberList.Length; i++)
                {
                    builder.Append(aNumberList[i]);
                }
                DordarioLabel lNumberLabel = new DordarioLabel() { AutomationId = "ATLabel_Number", Text = builder.ToString(), FontSize = 40, DesignFont = DordarioLabel.ROBOTO_BOLD, TextColor = Color.White };

                lNumberLayout.Children.Add(lNumberLabel);
                // Measured through the service registered for IDependencyUtils; the result feeds
                // the icon row centering in PopupLayout.
                LayoutWidth = lDependencyUtils.GetMeasureText(lNumberLabel);
                
                return lNumberLayout;
            }
        }


        /// <summary>
        /// The back action runs the same base ExecOk as the OK button, then returns false.
        /// </summary>
        public override bool SendBackButtonPressed()
        {
            base.ExecOk();
            return false;
        }

        /// <summary>
        /// Vertical offset for the popup layer: the navigation content area's top margin plus the
        /// status bar height.
        /// </summary>
        double TopMargin()
        {
            return DordarioNavigationPage.ContentsAreaMargin.Top + DordarioViewConstants.STATUS_BAR_HEIGHT;
        }
    }
}
