/*
 * Shows a home-screen card of step data: a today bar with a goal marker, seven weekly bars, step
 * and kcal totals drawn as digit images, a last-update block with a tip bubble, and buttons that
 * open share-log and activity screens. Sync results arrive through UpdateData, which stores a
 * StepTrackerData snapshot and the two totals. OnAppearingStarted then draws that snapshot with
 * UpdateDataAndLayout, or zeros with UpdateDataForNoLog, and LayoutContents places every element.
 * Show animations hide the views, fade and grow them, and then start a random count-up of the
 * totals. OnTransitionAnimationFinished and OnAnimationAborted snap everything to its final state.
 * UpdateDataForCompletePop runs a chain of dialogs after a sync: goal complete, then store review,
 * time adjustment, first-time help, and the map prompt.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using AdobeAnalytics;
using SyvoVik.StepTracker.Native;
using DORDARIO_Lib;
using DORDARIO_Lib.Native;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;
using Point = Xamarin.Forms.Point;
using Rectangle = Xamarin.Forms.Rectangle;
using Size = Xamarin.Forms.Size;
using KindOfConnection = DORDARIO_Lib.Native.KindOfConnection;

namespace ObvaLix
{
    /// <summary>
    /// The card keeps one StepTrackerData snapshot and the two totals TotalSteps and TotalKcal.
    /// Every redraw, animation end and abort reads from these fields rather than asking the watch
    /// again, so they must be set before the card appears or animates.
    /// </summary>
    public class HomeStepTrackerQXSA8 : CardItem, IDordarioClockView
    {
        /// <summary>
        /// A fixed culture keeps the digit strings ASCII and makes the last-update text use English
        /// month and weekday abbreviations on every device.
        /// </summary>
        private static readonly CultureInfo CULTUREINFO_US = new CultureInfo("en-US");

        /// <summary>
        /// Draws a non-negative integer as digit images with thousands commas and places a unit
        /// label after them. Changing Score rebuilds all children through UpdateLayout.
        /// LayoutContent only moves the existing children, so it must follow at least one
        /// UpdateLayout to show digits.
        /// </summary>
        class STTotalView : AbsoluteLayout
        {
            public int Score
            {
                get
                {
                    return mScore;
                }
                set
                {
                    int score = value;

                    // Negative scores show as 0.
                    if (score < 0)
                    {
                        score = 0;
                    }

                    // mScore starts at -1, so the first assignment of 0 still triggers a layout.
                    // Equal values skip the rebuild, which keeps the count-up cheap on repeated
                    // frames.
                    if (mScore != score)
                    {
                        mScore = score;
                        UpdateLayout();
                    }
                }
            }

            /// <summary>
            /// Set only by CreateScore during UpdateLayout. It stays 0 before the first rebuild, so
            /// a LayoutContent call before then puts the unit label at x 10.
            /// </summary>
            public double LayoutWidth { get; private set; }

            /// <summary>
            /// The setter clamps values to 0 or more, so -1 can never equal an incoming score. This
            /// keeps it usable as the "not drawn yet" marker.
            /// </summary>
            int mScore = -1;

            /// <summary>
            /// Replaced on every UpdateLayout. This first empty layout is what LayoutContent
            /// positions if it runs before any rebuild.
            /// </summary>
            AbsoluteLayout mNumberLayout = new AbsoluteLayout();

            /// <summary>
            /// This placeholder has no text and is replaced in UpdateLayout. Until then,
            /// LayoutContent measures an empty label.
            /// </summary>
            DordarioLabel mUnitLabel = new DordarioLabel()
            {

            };

            string mUnit = "";

            /// <summary>
            /// The unit becomes both the label text and part of its AutomationId, for example
            /// "ATLabel_" followed by the localized steps text.
            /// </summary>
            public STTotalView(String aUnit)
            {
                mUnit = aUnit;
            }

            /// <summary>
            /// This rebuilds all children from mScore. It must run after the score changes, because
            /// the number layout and the unit position both depend on the new width.
            /// </summary>
            public void UpdateLayout()
            {
                // Because all children are dropped first, the old digit images and the old label
                // never pile up. A call with an unchanged score produces an identical layout.
                Children.Clear();

                // Trace for 1234: GetDigit gives 5, CreateNumberList gives "1", ",", "2", "3",
                // "4", and CreateScore sets LayoutWidth to 103. The label placement below depends
                // on that width.
                int digit = GetDigit(mScore);
                string[] numberList = CreateNumberList(mScore, digit);
                mNumberLayout = CreateScore(numberList);
                Children.Add(mNumberLayout);

                // The label is rebuilt together with the digits, so any change to its font or
                // colour must be made here and not only in the field initializer.
                mUnitLabel = new DordarioLabel()
                {
                    AutomationId = "ATLabel_" + mUnit,
                    Text = mUnit,
                    FontSize = 15,
                    TextColor = Color.FromRgb(81, 81, 84),
                    DesignFont = DordarioLabel.OSWALD_MEDIUM,
                };
                // The label width is the measured text width plus one. It must be measured after
                // Text and the font are set.
                double labelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mUnitLabel) + 1;
                // For "1,234" LayoutWidth is 103, so the unit starts at x 113, 23 down, in a box
                // 20 high.
                AbsoluteLayout.SetLayoutBounds(mUnitLabel, new Rectangle(LayoutWidth + 10, 23, labelWidth, 20));
                Children.Add(mUnitLabel);
            }

            /// <summary>
            /// This only repositions the existing children using the width from the last
            /// UpdateLayout. It does not rebuild the digits.
            /// </summary>
            public void LayoutContent(double width, double height)
            {
                // The width argument is not used. The digit block always takes LayoutWidth from
                // the last rebuild and the full height passed in.
                AbsoluteLayout.SetLayoutBounds(mNumberLayout, new Rectangle(0, 0, LayoutWidth, height));

                // The width is measured again because the label may have been replaced since the
                // last placement.
                double labelWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mUnitLabel) + 1;
                AbsoluteLayout.SetLayoutBounds(mUnitLabel, new Rectangle(LayoutWidth + 10, 23, labelWidth, 20));
            }

            /// <summary>
            /// This returns the number of character slots, digits plus thousands commas, that
            /// CreateNumberList fills. For example, 0 gives 1, 1234 gives 4 + 1 = 5 ("1,234"), and
            /// 123456 gives 6 + 2 - 1 = 7 ("123,456"), because an exact multiple of three digits
            /// has no leading comma.
            /// </summary>
            int GetDigit(int aScore)
            {
                // Log10(0) is negative infinity, so zero is handled separately as a single "0".
                if (aScore == 0)
                {
                    return 1;
                }

                // Casting truncates Log10, so 999 gives 2 + 1 = 3 digits and 1000 gives 3 + 1 = 4.
                int maxDigit = (int)Math.Log10(aScore) + 1;

                // Both branches together add (digits - 1) / 3 commas. For example, 9 digits gives
                // 9 + 3 - 1 = 11 slots ("123,456,789"), and 7 digits gives 7 + 2 = 9 slots
                // ("1,234,567").
                if (maxDigit % 3 == 0)
                {
                    int comma = maxDigit / 3;
                    return maxDigit + comma - 1;
                }
                else
                {
                    int comma = maxDigit / 3;
                    return maxDigit + comma;
                }
            }

            /// <summary>
            /// Slots are filled from the right. Every fourth slot counted from the end is a comma,
            /// and the rest take successive low digits. For example, 1234 with 5 slots gives "1",
            /// ",", "2", "3", "4".
            /// </summary>
            string[] CreateNumberList(int aScore, int aDigit)
            {
                // The array length must match the digit and comma count. If it were shorter, high
                // digits would be dropped. If it were longer, leading zeros would appear.
                string[] list = new string[aDigit];
                int count = 0;

                // The loop walks from the last slot to the first. count numbers the slots from the
                // right, starting at 1.
                for (int i = aDigit; 0 < i; i--)
                {
                    count++;
                    // Right-hand slots 4, 8, 12 and so on hold commas. For 1234567 in 9 slots,
                    // slots 4 and 8 from the right become commas, which gives "1,234,567".
                    if (count % 4 == 0)
                    {
                        list[i - 1] = ",";
                    }
                    else
                    {
                        // Each digit slot takes the lowest remaining digit and then shifts the
                        // number right. With the slot count from GetDigit, the number reaches 0
                        // exactly when the first slot is filled.
                        list[i - 1] = (aScore % 10).ToString(CULTUREINFO_US);
                        aScore /= 10;
                    }
                }

                return list;
            }

            /// <summary>
            /// Each digit is an image laid out left to right. "1" is 18 wide, other digits 23, and
            /// the comma 16, drawn 6 lower. For example, "1,234" is 18 + 16 + 23 + 23 + 23 = 103
            /// wide.
            /// </summary>
            AbsoluteLayout CreateScore(string[] aNumberList)
            {
                // pos is the running x offset. Each glyph adds its own advance, so narrower glyphs
                // pull the following ones left.
                AbsoluteLayout numberLayout = new AbsoluteLayout();
                // Glyph advances are whole numbers, so pos is an int and LayoutWidth is integral.
                int pos = 0;

                foreach (var number in aNumberList)
                {
                    DordarioImage img;

                    // Each branch differs only in image key and width. All digit glyphs are 40
                    // high at y 0.
                    if (number == "0")
                    {
                        img = new DordarioImage() { Source = "qx_sa8_number_00" };
                        AbsoluteLayout.SetLayoutBounds(img, new Rectangle(pos, 0, 23, 40));
                        numberLayout.Children.Add(img);
                        pos += 23;
                    }
                    else if (number == "1")
                    {
                        // The "1" glyph advances 18 instead of 23, so a 1 takes less room than
                        // other digits. For example, "11" is 36 wide and "22" is 46.
                        img = new DordarioImage() { Source = "qx_sa8_number_01" };
                        AbsoluteLayout.SetLayoutBounds(img, new Rectangle(pos, 0, 18, 40));
                        numberLayout.Children.Add(img);
                        pos += 18;
                    }
                    else if (number == "2")
                    {
                        img = new DordarioImage() { Source = "qx_sa8_number_02" };
                        AbsoluteLayout.SetLayoutBounds(img, new Rectangle(pos, 0, 23, 40));
                        numberLayout.Children.Add(img);
                        pos += 23;
                    }
                    else if (number == "3")
                    {
                        img = new DordarioImage() { Source = "qx_sa8_number_03" };
                        AbsoluteLayout.SetLayoutBounds(img, new Rectangle(pos, 0, 23, 40));
                        numberLayout.Children.Add(img);
                        pos += 23;
                    }
                    else if (number == "4")
                    {
                        img = new DordarioImage() { Source = "qx_sa8_number_04" };
                        AbsoluteLayout.SetLayoutBounds(img, new Rectangle(pos, 0 , 23, 40));
                        numberLayout.Children.Add(img);
                        pos += 23;
                    }
                    else if (number == "5")
                    {
                        img = new DordarioImage() { Source = "qx_sa8_number_05" };
                        AbsoluteLayout.SetLayoutBounds(img, new Rectangle(pos, 0, 23, 40));
                        numberLayout.Children.Add(img);
                        pos += 23;
                    }
                    else if (number == "6")
                    {
                        img = new DordarioImage() { Source = "qx_sa8_number_06" };
                        AbsoluteLayout.SetLayoutBounds(img, new Rectangle(pos, 0, 23, 40));
                        numberLayout.Children.Add(img);
                        pos += 23;
                    }
                    else if (number == "7")
                    {
                        img = new DordarioImage() { Source = "qx_sa8_number_07" };
                        AbsoluteLayout.SetLayoutBounds(img, new Rectangle(pos, 0, 23, 40));
                        numberLayout.Children.Add(img);
                        pos += 23;
                    }
                    else if (number == "8")
                    {
                        img = new DordarioImage() { Source = "qx_sa8_number_08" };
                        AbsoluteLayout.SetLayoutBounds(img, new Rectangle(pos, 0, 23, 40));
                        numberLayout.Children.Add(img);
                        pos += 23;
                    }
                    else if (number == "9")
                    {
                        img = new DordarioImage() { Source = "qx_sa8_number_09" };
                        AbsoluteLayout.SetLayoutBounds(img, new Rectangle(pos, 0, 23, 40));
                        numberLayout.Children.Add(img);
                        pos += 23;
                    }
                    else
                    {
                        // Any string other than the ten digits becomes the comma glyph.
                        // CreateNumberList produces only digits and ",".
                        img = new DordarioImage() { Source = "qx_sa8_number_comma" };
                        AbsoluteLayout.SetLayoutBounds(img, new Rectangle(pos, 6, 16, 40));
                        numberLayout.Children.Add(img);
                        pos += 16;
                    }
                }

                // LayoutWidth is the total advance of the glyphs. The unit label is placed 10 to
                // the right of it, so this must be set before that label is positioned.
                LayoutWidth = pos;
                return numberLayout;
            }
        }

        /// <summary>
        /// One sync result held for display. Invalid makes OnAppearingStarted treat the whole
        /// snapshot as no data.
        /// </summary>
        class StepTrackerData
        {
            /// <summary>
            /// Steps and KCal are today's totals. GoalSteps is the divisor for every bar's percent.
            /// </summary>
            public int Steps;
            public int KCal;
            public int GoalSteps;
            public DateTime LastUpdate;
            /// <summary>
            /// Indexed 0 to 6 in the same order as the weekly bars, so entry n drives the bar at
            /// mWeekProgress[n].
            /// </summary>
            public WeeklyCalenderData[] WeeklyData = new WeeklyCalenderData[7];
            public bool Invalid;
        }

        /// <summary>
        /// The card's own copy of one weekly entry. Date arrives in UTC and is shifted to home-city
        /// time when shown.
        /// </summary>
        class WeeklyCalenderData
        {
            public DateTime Date;
            public int Steps;
            public int KCal;
        }

        /// <summary>
        /// A caption, separator and date text under a tip bubble. The bubble is built from a top
        /// image, a lower image, a middle fill and two edge lines, with an arrow and an info icon.
        /// Taps reach callers through two tap areas wired by PopupHander and TipPopupHander.
        /// </summary>
        class LastUpdateView : AbsoluteLayout
        {
            DordarioLabel mCaption;

            DordarioSeparator mSeparator;

            DordarioLabel mDateTime;

            DordarioCompoundControl mInfoButton;

            DordarioLabel mTipsLabel;

            DordarioImage mTipsArrow;

            DordarioImage mTipsBgTop;

            DordarioImage mTipsBgUnder;

            BoxView mTipsBgMiddle;

            BoxView mTipsBgLineLeft;

            BoxView mTipsBgLineRight;

            DordarioCompoundControl mInfoTapArea;

            DordarioCompoundControl mTipTapArea;

            /// <summary>
            /// Kept separately so DateTimeText can give the info popup the same text that is shown
            /// here.
            /// </summary>
            string mDateTimeText;

            /// <summary>
            /// Changing the text changes the box width in LayoutContent and GetRealHeight, because
            /// the box is as wide as the wider of caption and date. Callers run LayoutContent again
            /// after setting it.
            /// </summary>
            public string DateTimeText
            {
                get
                {
                    return mDateTimeText;
                }
                set
                {
                    mDateTimeText = value;
                    mDateTime.Text = mDateTimeText;
                }
            }

            /// <summary>
            /// Each assignment adds another Clicked subscription rather than replacing the previous
            /// one.
            /// </summary>
            public EventHandler PopupHander
            {
                set
                {
                    mInfoTapArea.Clicked += value;
                }
            }

            /// <summary>
            /// Like PopupHander, each assignment adds a subscription. This one fires for taps
            /// inside the bubble.
            /// </summary>
            public EventHandler TipPopupHander
            {
                set
                {
                    mTipTapArea.Clicked += value;
                }
            }

            /// <summary>
            /// Children are added in a fixed order, and later children are drawn on top. The two
            /// tap areas come last, so they sit above the images and labels.
            /// </summary>
            public LastUpdateView()
            {
                mCaption = new DordarioLabel()
                {
                    AutomationId = "ATLabel_Caption",
                    Text = AppResources.last_update,
                    FontSize = 13,
                    TextColor = Color.FromRgb(81,81,84),
                    DesignFont = DordarioLabel.ROBOTO_BOLD
                };
                Children.Add(mCaption);

                // The separator shares the caption colour and is laid out as wide as the box.
                mSeparator = new DordarioSeparator()
                {
                    Color = Color.FromRgb(81, 81, 84)
                };
                Children.Add(mSeparator);

                mDateTime = new DordarioLabel()
                {
                    AutomationId = "ATLabel_UpdateDate",
                    Text = "",
                    FontSize = 11,
                    TextColor = Color.FromRgb(81, 81, 84),
                    DesignFont = DordarioLabel.ROBOTO_REGULAR
                };
                Children.Add(mDateTime);

                mInfoButton = new DordarioCompoundControl()
                {
                    AutomationId = "ATButton_IconInfo",
                    Children =
                    {
                        new DordarioImage()
                        {
                            Source = "qx_sa8_st_iconinfo",
                            Aspect = Aspect.AspectFit
                        }
                    }
                };
                Children.Add(mInfoButton);

                mTipsBgTop = new DordarioImage()
                {
                    Source = "qx_sa8_st_infobase_top",
                    Aspect = Aspect.AspectFit
                };
                Children.Add(mTipsBgTop);

                mTipsBgUnder = new DordarioImage()
                {
                    Source = "qx_sa8_st_infobase_under",
                    Aspect = Aspect.AspectFit
                };
                Children.Add(mTipsBgUnder);

                mTipsBgMiddle = new BoxView()
                {
                    BackgroundColor = Color.FromHex("736e6e70")
                };
                Children.Add(mTipsBgMiddle);

                mTipsBgLineLeft = new BoxView()
                {
                    BackgroundColor = Color.FromHex("6e6e70")
                };
                Children.Add(mTipsBgLineLeft);

                mTipsBgLineRight = new BoxView()
                {
                    BackgroundColor = Color.FromHex("6e6e70")
                };
                Children.Add(mTipsBgLineRight);

                mTipsLabel = new DordarioLabel()
                {
                    Text = AppResources.aggregation_of_step_count_data,
                    FontSize = 8,
                    TextColor = Color.White,
                    DesignFont = DordarioLabel.ROBOTO_BOLD
                };
                Children.Add(mTipsLabel);

                mTipsArrow = new DordarioImage()
                {
                    Source = "qx_sa8_st_arwinfo",
                };
                Children.Add(mTipsArrow);

                // The info tap area has no content. LayoutContent sizes it to the whole view, so a
                // tap anywhere outside the tip area opens the info popup.
                mInfoTapArea = new DordarioCompoundControl()
                {
                    AutomationId = "ATInfo_TapArea"
                };
                Children.Add(mInfoTapArea);

                // Added after the info tap area, so inside the bubble this one is on top and
                // receives the tap.
                mTipTapArea = new DordarioCompoundControl()
                {
                    AutomationId = "ATTip_TapArea"
                };
                Children.Add(mTipTapArea);

                // In demo mode, or once the tip has been seen, the bubble starts hidden.
                if (App.Model.IsDemoMode || AppSettings.Instance.IsShowStepTrackerDateTimePopup)
                {
                    hidePopup();
                }
            }

            /// <summary>
            /// The tip bubble is drawn above the caption. With py equal to boxPosY, the top image
            /// sits at y = -2 and the lower image ends at py - 2. Heights scale with box width at
            /// 30:390 and 45:390. For example, a width of 130 gives 10 and 15, so boxHeight3 is 5
            /// and boxPosY is textHeight + 15.
            /// </summary>
            public void LayoutContent(double width, double height)
            {
                // A longer date string widens the separator and the bubble, because both use the
                // larger of the two measured widths.
                double captionWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mCaption) + 1;
                double dateTimeWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mDateTime) + 1;
                double boxWidth = Math.Max(captionWidth, dateTimeWidth);
                double boxHeight1 = boxWidth * 30 / 390;
                double boxHeight2 = boxWidth * 45 / 390;
                double boxHeight3 = boxHeight2 - boxHeight1;
                // The tip text is 20 narrower than the box and drawn at x 5.
                double textWidth = boxWidth - 20;
                // The label is measured at the wrapped width. Each extra wrapped line raises
                // boxPosY, so the bubble grows upward.
                double textHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(mTipsLabel, textWidth);
                double boxPosY = textHeight + 10 + boxHeight3;

                // py starts at the bubble height, so the caption row sits below the bubble. Trace
                // for width 130 and text height 20: boxPosY is 35, the lower image is at y 18 with
                // height 15, the top image is at y -2 with height 10, and the middle fill is at y
                // 8 with height 10.
                double py = boxPosY;
                double unPosY = py - 2 - boxHeight2;
                AbsoluteLayout.SetLayoutBounds(mTipsBgUnder, new Rectangle(0, unPosY, boxWidth, boxHeight2));
                double backPosY = py - 2 - boxPosY;
                AbsoluteLayout.SetLayoutBounds(mTipsBgTop, new Rectangle(0, backPosY, boxWidth, boxHeight1));
                double middlePosY = backPosY + boxHeight1;
                // The middle fill covers what the top and lower images leave. It assumes boxPosY
                // is larger than boxHeight1 + boxHeight2, which holds when the label height plus
                // 10 exceeds boxHeight1 + boxHeight3.
                double middleHeight = boxPosY - boxHeight1 - boxHeight2;
                AbsoluteLayout.SetLayoutBounds(mTipsBgMiddle, new Rectangle(0, middlePosY, boxWidth, middleHeight));
                AbsoluteLayout.SetLayoutBounds(mTipsBgLineLeft, new Rectangle(0.5, middlePosY, 0.5, middleHeight));
                AbsoluteLayout.SetLayoutBounds(mTipsBgLineRight, new Rectangle(boxWidth - 0.5, middlePosY, 0.5, middleHeight));
                // The tip text sits 5 below the top of the top image. In the trace above that is y
                // 3.
                double textPosY = py - 2 - boxPosY + 5;
                AbsoluteLayout.SetLayoutBounds(mTipsLabel, new Rectangle(5, textPosY, textWidth, AbsoluteLayout.AutoSize));
                // The arrow sits 12 in from the right edge and 20 above the caption row. With
                // boxPosY 35 that is y 15.
                AbsoluteLayout.SetLayoutBounds(mTipsArrow, new Rectangle(boxWidth - 12, py - 20, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                // The info tap area covers the whole view. The tip tap area, placed over the
                // bubble region, takes priority there.
                AbsoluteLayout.SetLayoutBounds(mInfoTapArea, new Rectangle(0, 0, boxWidth, height));
                // The tip tap area runs from the top image down to 5 above the caption row. It
                // covers the bubble but not the caption or date.
                AbsoluteLayout.SetLayoutBounds(mTipTapArea, new Rectangle(0, backPosY, boxWidth, boxPosY - 5));
                // The info icon sits at the right end of the box, 1 below the top of the caption
                // row.
                AbsoluteLayout.SetLayoutBounds(mInfoButton, new Rectangle(boxWidth - 16, py - 1, 20, 20));

                AbsoluteLayout.SetLayoutBounds(mCaption, new Rectangle(0, py, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
                // The separator is 18 below the caption and the date is 6 below that. With boxPosY
                // 35 these are y 53 and y 59.
                py += 18;
                AbsoluteLayout.SetLayoutBounds(mSeparator, new Rectangle(0, py, boxWidth, 1));
                py += 6;
                AbsoluteLayout.SetLayoutBounds(mDateTime, new Rectangle(0, py, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            }

            /// <summary>
            /// This must use the same arithmetic as LayoutContent. The card shifts this view up by
            /// the result so the caption stays at a fixed place while the bubble grows upward.
            /// </summary>
            public double GetRealHeight()
            {

                double captionWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mCaption) + 1;
                double dateTimeWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(mDateTime) + 1;
                double boxWidth = Math.Max(captionWidth, dateTimeWidth);
                double boxHeight1 = boxWidth * 30 / 390;
                double boxHeight2 = boxWidth * 45 / 390;
                double boxHeight3 = boxHeight2 - boxHeight1;
                double textWidth = boxWidth - 20;
                double textHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(mTipsLabel, textWidth);
                double boxPosY = textHeight + 10 + boxHeight3;

                return boxPosY;
            }

            /// <summary>
            /// The seen flag is persisted only outside demo mode. The bubble parts are only made
            /// transparent, so the tip tap area stays in the tree.
            /// </summary>
            public void hidePopup()
            {
                // Already-seen or demo state leaves the stored flag alone. The bubble is still
                // hidden in every case.
                if (!AppSettings.Instance.IsShowStepTrackerDateTimePopup && !App.Model.IsDemoMode)
                {
                    AppSettings.Instance.IsShowStepTrackerDateTimePopup = true;
                }

                mTipsLabel.Opacity  = 0;
                mTipsArrow.Opacity  = 0;
                mTipsBgTop.Opacity  = 0;
                mTipsBgUnder.Opacity  = 0;
                mTipsBgMiddle.Opacity  = 0;
                mTipsBgLineLeft.Opacity  = 0;
                mTipsBgLineRight.Opacity  = 0;
                mTipTapArea.Opacity = 0;
            }
        }

        /// <summary>
        /// The provider is asked for the watch on each use, so the Watch property and the button
        /// handlers follow whichever watch it currently returns.
        /// </summary>
        readonly IWatchProvider mWatchProvider;
        /// <summary>
        /// Set only in OnAppearingStarted. It then drives every opacity and enable choice until the
        /// next appearance.
        /// </summary>
        bool IsNoData
        {
            get;
            set;
        }

        /// <summary>
        /// The count-up target for steps, set from each sync in UpdateData.
        /// </summary>
        int TotalSteps
        {
            get;
            set;
        }

        int TotalKcal
        {
            get;
            set;
        }

        /// <summary>
        /// Only a change to visible, once both total views exist, schedules the delayed redraw of
        /// the totals. Passing false does nothing.
        /// </summary>
        public void IsVisibleCardContent(bool aIsVisiblePageContent)
        {
            if (aIsVisiblePageContent)
            {
                if ((mTotalStepView != null) && (mTotalKcalView != null))
                {
                    DelayUpdataLayout();
                }
            }
        }

        /// <summary>
        /// Null until the first UpdateData. While it is null the card shows the no-data state, and
        /// OnTransitionAnimationFinished skips the bar percentages.
        /// </summary>
        StepTrackerData mStepTrackerDisplayData;
        HomePage mHomePage;
        DordarioCompoundControl mShareLogButton;
        DordarioCompoundControl mTodayActivityButton;
        STTotalView mTotalStepView;
        STTotalView mTotalKcalView;
        LastUpdateView mLastUpdateView;
        DordarioCompoundControl mAllActivityButton;
        StepProgressViewQXSD9 mTodayProgress;
        DordarioAnimatableImage mGoalImage;
        StepProgressViewQXSD9[] mWeekProgress;
        DordarioCompoundControl mTodayActTapButton;
        /// <summary>
        /// True from the start of a transition or connect animation until
        /// OnTransitionAnimationFinished. While true, UpdateDisplayed leaves the share button's
        /// opacity to the animation.
        /// </summary>
        bool mIsAnimation;
        /// <summary>
        /// Holds the name of the running count-up, or null. Both start paths check it, so only one
        /// count-up runs at a time.
        /// </summary>
        string mCountUpAnimName;
        /// <summary>
        /// The last value passed to UpdateDisplayed. It is stored even when the layout is not
        /// ready, so the deferred apply uses the latest value.
        /// </summary>
        bool mIsDisplayed;

        /// <summary>
        /// Precomputed count-up frames. They are cleared and refilled on every
        /// StartCountUpAnimation.
        /// </summary>
        List<int> mStepAnimScores = new List<int>();
        List<int> mKcalAnimScores = new List<int>();
        /// <summary>
        /// Starts as the day the card was created. Update replaces it, and UpdateDataForNoLog dates
        /// the empty weekly bars from the day before this value.
        /// </summary>
        DateTime mTime = DateTime.Today;
        bool mIsReadyLayout;
        /// <summary>
        /// Set when UpdateDisplayed arrives before the layout is ready, so OnAppearingStarted can
        /// apply it once. Cleared on disappearing.
        /// </summary>
        bool mIsUpdateView;
        AlertOverlay mAlertOverlay;
        StepCompletePopup mStepCompletePopup;
        StoreCommentDialog mStoreCommentDialog;
        /// <summary>
        /// True until the first non-demo UpdateDataForCompletePop. That call goes through the goal
        /// and dialog chain, and later calls can only show the map prompt.
        /// </summary>
        bool mOnceSkipAlert = true;
        /// <summary>
        /// Cleared after the initial analytics state has been sent once, so OnAppearingFinished
        /// never sends it again.
        /// </summary>
        bool mIsFirstTime = true;
        /// <summary>
        /// The countdown of connected OnAppearingFinished calls before the analytics state is sent.
        /// OneceCallTFPage can lower it by 2.
        /// </summary>
        int mSendMessageAtCount = 2;
        CardNavigationControl mCardNavigation;
        public override CardNavigationControl CardNavigation
        {
            get
            {
                return mCardNavigation;
            }
            set
            {
                mCardNavigation = value;
            }
        }
        /// <summary>
        /// Set when the walkthrough opens. The next UpdateDataForCompletePop then returns at once
        /// and clears it, so no dialog covers the walkthrough.
        /// </summary>
        bool IsFirstShowTimeWalkThrough;
        /// <summary>
        /// Set when the card was reached from a time-adjustment notification. On the first-call
        /// path it makes the code skip the time-adjustment dialog and show only the first-time
        /// dialog.
        /// </summary>
        bool isWentToTimeAdjustment;
        /// <summary>
        /// Returns null when no provider was given. Code that reads WatchModel or Identifier from
        /// it assumes a provider is present.
        /// </summary>
        public IWatch Watch
        {
            get
            {
                if (mWatchProvider != null)
                {
                    return mWatchProvider.GetWatch();
                }

                return null;
            }
        }

        /// <summary>
        /// The constructor subscribes to connection changes, which DisposeItem removes, and sets
        /// the tab art and animation durations. PageShowAnimDuration of 700 is the base that the
        /// show animation's fractions are computed against.
        /// </summary>
        public HomeStepTrackerQXSA8(IWatchProvider watchProvider, HomePage homePage)
        {
            mWatchProvider = watchProvider;
            mHomePage = homePage;

            homePage.OnConnectionStateChanged += HomePage_OnConnectionStateChanged;
            TabTitle = "cmn_st_navi_st";
            TabTitleOffImage = "cmn_st_navi_st_off";
            TabTitleWidth = 74;
            TabTitleHeight = 12;

            SwipeAnimDuration = 400;
            PageShowAnimDuration = 700;
            PageHideAnimDuration = 300;

            InitContent();
        }

        /// <summary>
        /// Every view is built once here and registered as a CardItemElement. LayoutContents and
        /// the animations later reach these views only through the fields and FindElement, so each
        /// field must be assigned before its element is added.
        /// </summary>
        void InitContent()
        {
            Log.Debug("", "HomeStepTrackerQXSA8.InitContent()");

            DordarioTheme theme = App.Model.AppTheme();

            // Progress values are percent of goal. MaxValue is set so that 100 lands at the goal
            // ratio. For example, a ratio of 0.8 gives a maximum of 125.
            int maxValue = (int)(100 / StepProgressViewQXSD9.ProgressTypeAParams.GoalXRatio);

            // Today Progress
            mTodayProgress = new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeA)
            {
                AutomationId = "ATView_TodayProgress",
                MaxValue = maxValue
            };
            // All bars start at animation position 0. The show animations raise them through
            // Animate, and OnTransitionAnimationFinished sets them to 1.
            mTodayProgress.AnimationPosition = 0;
            Elements.Add(new CardItemElement()
            {
                View = mTodayProgress
            });

            //Goal image
            mGoalImage = new DordarioAnimatableImage(72, 38)
            {
                Source = "qx_sa8_goal_reft",
            };
            Elements.Add(new CardItemElement()
            {
                View = mGoalImage
            });

            // Week Progress
            mWeekProgress = new StepProgressViewQXSD9[7];
            mWeekProgress[0] = new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
            {
                AutomationId = "ATView_OneDayProgress1",
            };
            mWeekProgress[1] = new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
            {
                AutomationId = "ATView_OneDayProgress2",
            };
            mWeekProgress[2] = new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
            {
                AutomationId = "ATView_OneDayProgress3",
            };
            mWeekProgress[3] = new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
            {
                AutomationId = "ATView_OneDayProgress4",
            };
            mWeekProgress[4] = new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
            {
                AutomationId = "ATView_OneDayProgress5",
            };
            mWeekProgress[5] = new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
            {
                AutomationId = "ATView_OneDayProgress6",
            };
            mWeekProgress[6] = new StepProgressViewQXSD9(StepProgressViewQXSD9.ProgressType.ProgressTypeB)
            {
                AutomationId = "ATView_OneDayProgress7",
            };
            // The seven weekly bars share the today bar's maximum, so a day that met the goal
            // draws at the same ratio as today.
            foreach (var day in mWeekProgress)
            {
                day.MaxValue = maxValue;
                day.AnimationPosition = 0;
                Elements.Add(new CardItemElement()
                {
                    View = day
                });
            }

            // Share Log
            mShareLogButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_ShareLog",
                Children =
                {
                    new DordarioImage()
                    {
                        Source = "qx_sa8_btn_sharelog",
                    }
                }
            };
            // The Clicked handlers for the share, today and all-activity buttons are detached in
            // DisposeItem.
            mShareLogButton.Clicked += MShareLogButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mShareLogButton,
                IsBehindWatch = false
            });

            // Today Activity
            mTodayActivityButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_TodayActivity",
                Children =
                {
                    new DordarioImage()
                    {
                        Source = "qx_sa8_btn_today_activity",
                    }
                }
            };
            mTodayActivityButton.Clicked += MTodayActivityButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mTodayActivityButton,
                IsBehindWatch = false
            });

            // Total Steps
            mTotalStepView = new STTotalView(AppResources.steps);
            Elements.Add(new CardItemElement()
            {
                View = mTotalStepView,
                IsBehindWatch = false
            });

            // Total Kcal
            mTotalKcalView = new STTotalView(AppResources.kcal);
            Elements.Add(new CardItemElement()
            {
                View = mTotalKcalView,
                IsBehindWatch = false
            });

            // Last Update
            mLastUpdateView = new LastUpdateView();
            // Assigned exactly once, because the setters add a subscription on every assignment.
            mLastUpdateView.PopupHander = MInfoPopupButton_Clicked;
            mLastUpdateView.TipPopupHander = MTipPopupButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mLastUpdateView,
                IsBehindWatch = false
            });

            // Activity Calendar
            mAllActivityButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_AllActivity",
                Children =
                {
                    new DordarioImage()
                    {
                        Source = "qx_sa8_btn_all_activity",
                    }
                }
            };
            mAllActivityButton.Clicked += MAllActivityButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mAllActivityButton,
                IsBehindWatch = false
            });

            //Today Activity
            mTodayActTapButton = new DordarioCompoundControl()
            {
                AutomationId = "ATButton_TodayActivityGraph",
            };
            // This transparent area shares the handler of the today-activity button, so a tap on
            // the graph or totals opens the same screen.
            mTodayActTapButton.Clicked += MTodayActivityButton_Clicked;
            Elements.Add(new CardItemElement()
            {
                View = mTodayActTapButton,
                IsBehindWatch = false
            });

            // Until OnAppearingStarted finishes, UpdateDisplayed only records its request.
            mIsReadyLayout = false;

            // The store-review dialog is added as an element so DisplayStoreCommentMessage can
            // trigger it through its ShowDialog counter. LayoutContents gives it zero bounds.
            mStoreCommentDialog = new StoreCommentDialog();
            Elements.Add(new CardItemElement()
            {
                View = mStoreCommentDialog,
                IsBehindWatch = false
            });
        }

        /// <summary>
        /// Each button handler follows the same pattern: record an analytics action, clear
        /// IsShouldReturnHomeFromTF, and open a screen for the current watch's identifier.
        /// </summary>
        private void MShareLogButton_Clicked(object sender, EventArgs e)
        {
            var analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionShareLog();
            App.Model.IsShouldReturnHomeFromTF = false;
            CardNavigation.Owner.ShowShareLogQXSA8(mWatchProvider.GetWatch().Identifier);
        }

        private void MTodayActivityButton_Clicked(object sender, EventArgs e)
        {
            var analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionTodayActivity();
            App.Model.IsShouldReturnHomeFromTF = false;
            CardNavigation.Owner.ShowActivityCalendarDetailDataQXSA8(mWatchProvider.GetWatch().Identifier);
        }

        private void MAllActivityButton_Clicked(object sender, EventArgs e)
        {
            var analytics = AdobeMobileAnalytics.Instance;
            analytics.ActionAllActivity();
            App.Model.IsShouldReturnHomeFromTF = false;
            CardNavigation.Owner.ShowActivityCalendarDataQXSA8(mWatchProvider.GetWatch().Identifier);
        }

        /// <summary>
        /// Both the icon tap and the bubble tap open the same info popup, prefilled with the shown
        /// date text. They then hide the bubble, which also stores the seen flag outside demo mode.
        /// </summary>
        void MInfoPopupButton_Clicked(object sender, EventArgs e)
        {
            StepTrackerInfoPopup stepTrackerInfoPopup = new StepTrackerInfoPopup();
            stepTrackerInfoPopup.DateTimeText = mLastUpdateView.DateTimeText;
            stepTrackerInfoPopup.ShowEvent = BInfoPopupShowEvent;
            mHomePage.Navigation.ShowOverlay(stepTrackerInfoPopup);

            mLastUpdateView.hidePopup();
        }

        void MTipPopupButton_Clicked(object sender, EventArgs e)
        {
            StepTrackerInfoPopup stepTrackerInfoPopup = new StepTrackerInfoPopup();
            stepTrackerInfoPopup.DateTimeText = mLastUpdateView.DateTimeText;
            stepTrackerInfoPopup.ShowEvent = BInfoPopupShowEvent;
            mHomePage.Navigation.ShowOverlay(stepTrackerInfoPopup);

            mLastUpdateView.hidePopup();
        }

        /// <summary>
        /// The show callback given to each info popup. It has no body, so the popup's show event
        /// triggers no work here.
        /// </summary>
        public void BInfoPopupShowEvent(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Elements are placed from the top with fixed offsets plus offsetY. The bottom row is
        /// anchored to the parent height. The today bar, goal image and weekly bars are placed
        /// relative to one another.
        /// </summary>
        public override void LayoutContents(double parentWidth, double parentHeight)
        {
            Log.Debug("", "HomeStepTrackerQXSA8.LayoutContents({0}, {1})", parentWidth, parentHeight);

            base.LayoutContents(parentWidth, parentHeight);

            // Top rows move with the status bar height. A status bar of 20 gives offsetY 0, and a
            // status bar of 44 moves them down 24.
            double offsetY = DordarioViewConstants.STATUS_BAR_HEIGHT - 20;

            // The watch is placed one full width to the left of its centred position, so it is off
            // this card.
            WatchBounds = new Rectangle((parentWidth - CardNavigation.WATCH_WIDTH) / 2 - parentWidth, parentHeight * 0.44f - CardNavigation.WATCH_HEIGHT / 2, CardNavigation.WATCH_WIDTH, CardNavigation.WATCH_HEIGHT);

            // With offsetY 0, the share button is at y 61, the today-activity button at 113, the
            // steps row at 309 and the kcal row at 363.
            double py = 61 + offsetY;

            Rectangle shareLogRect = new Rectangle(15, py, 118, 20);
            FindElement(mShareLogButton).Bounds = shareLogRect;
            py += 52;

            Rectangle todayActivityRect = new Rectangle(15, py, 135, 60);
            FindElement(mTodayActivityButton).Bounds = todayActivityRect;
            py += 196;

            Rectangle stepRect = new Rectangle(15, py, 300, 46);
            FindElement(mTotalStepView).Bounds = stepRect;
            // Rebuilding the digits is left to the Score setter and UpdateLayout. Here the
            // existing glyphs are only moved into the new bounds.
            mTotalStepView.LayoutContent(stepRect.Width, stepRect.Height);
            py += 196;
            // The kcal row sits 54 below the steps row. The updates to py above do not affect it.
            Rectangle kcalRect = stepRect.Offset(0, 54);
            FindElement(mTotalKcalView).Bounds = kcalRect;
            mTotalKcalView.LayoutContent(kcalRect.Width, kcalRect.Height);
            // The bottom row is anchored to the parent height: 44 for the buttons plus 60 of
            // margin.
            py = parentHeight - 40 - 20 - 44;

            //Last Update
            double updateHeight = mLastUpdateView.GetRealHeight();
            // The last-update view is lifted by the bubble height so its caption row keeps the
            // same baseline. Its height grows by the same amount.
            Rectangle lastUpdateRect = new Rectangle(15, py + 5 - updateHeight, 180, 35 + updateHeight);
            FindElement(mLastUpdateView).Bounds = lastUpdateRect;
            mLastUpdateView.LayoutContent(lastUpdateRect.Width, lastUpdateRect.Height);

            //Activity Calendar
            Rectangle allActivityRect = new Rectangle(parentWidth - 15 - 100, py, 100, 44);
            FindElement(mAllActivityButton).Bounds = allActivityRect;

            //Today Progress
            Size progressAsize = StepProgressViewQXSD9.ProgressTypeAParams.DesiredSize;
            // The today bar is left-aligned, and its bottom edge is at y 338 + offsetY.
            Rectangle progressArect = new Rectangle(0, 338 - progressAsize.Height + offsetY, progressAsize.Width, progressAsize.Height);
            FindElement(mTodayProgress).Bounds = progressArect;

            // The store dialog takes no space in the card layout.
            FindElement(mStoreCommentDialog).Bounds = new Rectangle(0, 0, 0, 0);

            //Goal Image
            Size gSize = new Size(72, 38);
            Point goalCoord = mTodayProgress.GoalCoord;
            // The goal image's bottom-right corner is pinned to the goal point of the today bar,
            // with a nudge of 2 and 1.
            Rectangle goalRect = new Rectangle(progressArect.X + goalCoord.X - gSize.Width + 2, progressArect.Y + goalCoord.Y - gSize.Height + 1, gSize.Width, gSize.Height);
            FindElement(mGoalImage).Bounds = goalRect;

            //Week Progress
            Size progressBsize = StepProgressViewQXSD9.ProgressTypeBParams.DesiredSize;
            const double angle = 20 * Math.PI / 180;
            // The first weekly bar starts above the bottom of the today bar by the rise of a 20°
            // slope across the full width, plus 55. The seven bars then follow 34 apart.
            double fy = progressArect.Y + progressArect.Height - parentWidth * Math.Tan(angle) - 21 - 13 - 21;
            // Trace with parentWidth 375: tan 20° is about 0.364, so the first bar's top is about
            // 136.5 + 55 above the today bar's bottom. The bars are right-aligned, and the last
            // bar's top is 204 below the first.
            Rectangle progressBrect = new Rectangle(parentWidth - progressBsize.Width, fy, progressBsize.Width, progressBsize.Height);
            foreach (var view in mWeekProgress)
            {
                FindElement(view).Bounds = progressBrect;
                progressBrect = progressBrect.Offset(0, 34);
            }

            //Today Activity
            double ty = progressArect.Y + goalCoord.Y - gSize.Height + 1;
            // This invisible tap area covers from the top of the goal image to the bottom of the
            // kcal row, so the graph and the totals open today's activity.
            Rectangle todayRect = new Rectangle(15, ty, progressArect.Width + 10, kcalRect.Y + kcalRect.Height - ty);
            FindElement(mTodayActTapButton).Bounds = todayRect;
        }

        /// <summary>
        /// On each appearance, the navigation bar background and the watch view are hidden. At most
        /// one walkthrough or popup is triggered, the content is rebuilt from the stored snapshot,
        /// and the layout is marked ready.
        /// </summary>
        public override void OnAppearingStarted(bool isPageTransition = false)
        {
            Log.Debug("", "HomeStepTrackerQXSA8.OnAppearingStarted({0})", isPageTransition);

            base.OnAppearingStarted(isPageTransition);

            // The background flag exists only on that navigation subtype. Any other navigation
            // control skips it.
            CardNavigationControlQXSA8 tmpx8CardNavigation = CardNavigation as CardNavigationControlQXSA8;
            if (tmpx8CardNavigation != null)
            {
                tmpx8CardNavigation.IsVisibleNavigationBarBackground = false;
            }

            // The watch view stays hidden on this card. OnAppearingFinished also moves it off to
            // the left.
            CardNavigation.WatchView.Opacity = 0;

            if (!App.Model.IsDemoMode)
            {
                // Outside demo mode, at most one of these runs per appearance: the walkthrough
                // check for QX_SA8, then for QX_SN8, then the Bluetooth-off popup. Each first
                // hides the map prompt.
                if (!App.Model.IsCalledTFPageForQXSA8 && (Watch.WatchModel == WatchConstants.WatchModel.QXSA8))
                {
                    HideMapSettingMessage();
                    // The flag stores the result. When OneceCallTFPage returns false because the
                    // app or main page is not in front, the check runs again on the next
                    // appearance.
                    App.Model.IsCalledTFPageForQXSA8 = OneceCallTFPage();
                }
                else if (!App.Model.IsCalledTFPageForQXSN8 && (Watch.WatchModel == WatchConstants.WatchModel.QXSN8))
                {
                    HideMapSettingMessage();
                    App.Model.IsCalledTFPageForQXSN8 = OneceCallTFPage();
                }
                else if (mHomePage.IsBtOffPopup())
                {
                    HideMapSettingMessage();
                    mHomePage.ShowBtOffPopup();
                }
            }

            // No data means no sync result yet, or a result marked invalid.
            IsNoData = (mStepTrackerDisplayData == null) || mStepTrackerDisplayData.Invalid;

            if (!IsNoData)
            {
                UpdateDataAndLayout(isPageTransition);
            }
            else
            {
                UpdateDataForNoLog(isPageTransition);
            }

            // Layout is ready only from here on. A visibility change that arrived earlier was
            // stored in mIsUpdateView and is applied now.
            mIsReadyLayout = true;

            if (mIsUpdateView)
            {
                UpdateDisplayed(mIsDisplayed);
            }
        }

        void DisplayStepCompleteMessage(int stepNum, int goalStepsForUse)
        {
            // Only one goal-complete popup exists at a time. The field is cleared on OK or on
            // erase, which allows the next one.
            if (mStepCompletePopup == null)
            {
                mStepCompletePopup = new StepCompletePopup();
                mStepCompletePopup.StepNum = stepNum;
                mStepCompletePopup.Description = AppResources.complete;
                mStepCompletePopup.RightButtonMessage = AppResources.ok;
                AbsoluteLayout.SetLayoutFlags(mStepCompletePopup, AbsoluteLayoutFlags.None);
                // The overlay covers the whole navigation area, and its content is laid out at
                // that size before it is shown.
                AbsoluteLayout.SetLayoutBounds(mStepCompletePopup, new Rectangle(0, 0, CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height));
                mStepCompletePopup.LayoutContent(CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height);
                CardNavigation.Owner.Navigation.ShowOverlay(mStepCompletePopup);

                mStepCompletePopup.OnOK += (object sender, EventArgs e) =>
                {
                    // On OK the app records today's date in a fixed culture and the goal used, and
                    // bumps the show count. The store check reads these, so the popup is not
                    // repeated for the same day and goal.
                    AppSettings.Instance.ShowTodayDateStepTrackerForThai = DateTime.Now.ToString("yyyy/MM/dd", new CultureInfo("en-US"));
                    AppSettings.Instance.GoalStepStepTracker = goalStepsForUse;
                    int stepCount = AppSettings.Instance.StepCompleteDialogShowCount;
                    AppSettings.Instance.StepCompleteDialogShowCount = ++stepCount;

                    if (mStepCompletePopup != null)
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mStepCompletePopup);
                    }

                    mStepCompletePopup = null;
                    // The store-review and time-adjustment chain starts only after the user
                    // dismisses this popup.
                    DisplayStoreCommentMessage();
                };

                // Erasing clears the field without recording the date or goal, so the same popup
                // can appear again on a later sync.
                mStepCompletePopup.OnErased += (object sender, EventArgs e) =>
                {
                    mStepCompletePopup = null;
                };
            }
        }

        /// <summary>
        /// The store-review check is platform specific. When the review dialog is not due, the
        /// time-adjustment dialog is tried, then the first-time help dialog. The two platform
        /// branches are otherwise alike.
        /// </summary>
        void DisplayStoreCommentMessage()
        {
            if (Device.RuntimePlatform == Device.iOS)
            {
                var isShowDialog = StoreCommentDialog.IsShouldShowStoreCommentDiolagForIos(true);
                if (isShowDialog)
                {
                    // ShowDialog is a counter that the dialog watches. Each increment asks it to
                    // appear once more.
                    mStoreCommentDialog.ShowDialog += 1;
                }
                else
                {
                    var ret = false;
                    if (AppSettings.Instance.TimeAdjustmentDialogShouldShow)
                    {
                        // The result says whether a time-adjustment dialog was shown. True is
                        // passed only while the stored one-shot request is set.
                        ret = App.Model.ShowTimeAdjustmentDialog(true); //時刻あわせダイアログを表示
                        // The one-shot request is consumed whether or not the dialog was actually
                        // shown.
                        AppSettings.Instance.TimeAdjustmentDialogShouldShow = false;
                    }
                    else
                    {
                        ret = App.Model.ShowTimeAdjustmentDialog(false);
                    }
                    // The first-time help dialog opens only if no time-adjustment dialog appeared
                    // and it has not been opened before. The flag is set for either model, so a
                    // later sync does not open it again.
                    if (!ret && !App.Model.IsCalledDialogForQXSA8)
                    {
                        if (Watch.WatchModel == WatchConstants.WatchModel.QXSA8)
                        {
                            CardNavigation.Owner.ShowFirstTimeDialogQXSA8(Watch.Identifier);//使い方ダイアログを表示
                        }
                        else if (Watch.WatchModel == WatchConstants.WatchModel.QXSN8)
                        {
                            CardNavigation.Owner.ShowFirstTimeDialogQXSA8(Watch.Identifier);
                        }
                        App.Model.IsCalledDialogForQXSA8 = true;
                    }
                }
            }
            else
            {
                var isShowDialog = StoreCommentDialog.IsShouldShowStoreCommentDiolagForAndroid(true);
                if (isShowDialog)
                {
                    mStoreCommentDialog.ShowDialog += 1;
                }
                else
                {
                    var ret = false;
                    if (AppSettings.Instance.TimeAdjustmentDialogShouldShow)
                    {
                        ret = App.Model.ShowTimeAdjustmentDialog(true); //時刻あわせダイアログを表示
                        AppSettings.Instance.TimeAdjustmentDialogShouldShow = false;
                    }
                    else
                    {
                        ret = App.Model.ShowTimeAdjustmentDialog(false);
                    }
                    if (!ret && !App.Model.IsCalledDialogForQXSA8)
                    {
                        if (Watch.WatchModel == WatchConstants.WatchModel.QXSA8)
                        {
                            CardNavigation.Owner.ShowFirstTimeDialogQXSA8(Watch.Identifier);//使い方ダイアログを表示
                        }
                        else if (Watch.WatchModel == WatchConstants.WatchModel.QXSN8)
                        {
                            CardNavigation.Owner.ShowFirstTimeDialogQXSA8(Watch.Identifier);
                        }
                        App.Model.IsCalledDialogForQXSA8 = true;
                    }
                }
            }
        }

        /// <summary>
        /// Only one map prompt exists at a time. OnCancel hides it and opens the map setting screen
        /// for the watch. OnOK hides it and stores IsShowMapOfActivity, which stops
        /// UpdateDataForCompletePop from asking again.
        /// </summary>
        void DisplayMapSettingMessage()
        {
            if (mAlertOverlay == null)
            {
                IDependencyUtils utils = DependencyService.Get<IDependencyUtils>();

                mAlertOverlay = new AlertOverlay();
                mAlertOverlay.Description = AppResources.when_show_map_of_activity_is_on_the_app_shows_the_location_of_your_activity;
                mAlertOverlay.RightButtonMessage = AppResources.ok;
                mAlertOverlay.LeftButtonMessage = AppResources.do_not_display_this_screen_later;

                AbsoluteLayout.SetLayoutFlags(mAlertOverlay, AbsoluteLayoutFlags.None);
                AbsoluteLayout.SetLayoutBounds(mAlertOverlay, new Rectangle(0, 0, CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height));
                mAlertOverlay.LayoutContent(CardNavigation.Owner.Navigation.Width, CardNavigation.Owner.Navigation.Height);
                CardNavigation.Owner.Navigation.ShowOverlay(mAlertOverlay);

                // The lambdas use the utils captured above, not a fresh DependencyService lookup.
                mAlertOverlay.OnCancel += (object sender, EventArgs e) =>
                {
                    if (mAlertOverlay != null)
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mAlertOverlay);
                        utils.ShowDisplayMapSetting(Watch.Identifier);
                    }

                    mAlertOverlay = null;
                };

                mAlertOverlay.OnOK += (object sender, EventArgs e) =>
                {
                    if (mAlertOverlay != null)
                    {
                        CardNavigation.Owner.Navigation.HideOverlay(mAlertOverlay);
                        AppSettings.Instance.IsShowMapOfActivity = true;
                    }

                    mAlertOverlay = null;
                };

                mAlertOverlay.OnErased += (object sender, EventArgs e) =>
                {
                    mAlertOverlay = null;
                };
            }
        }

        /// <summary>
        /// Called before the walkthrough, before the Bluetooth popup and on disappearing. Nulling
        /// the field lets DisplayMapSettingMessage build a new overlay later.
        /// </summary>
        void HideMapSettingMessage()
        {
            if (mAlertOverlay != null)
            {
                CardNavigation.Owner.Navigation.HideOverlay(mAlertOverlay);
                mAlertOverlay = null;
            }
        }

        /// <summary>
        /// A true result means the walkthrough check is finished for this model. A false result
        /// means it should be retried on the next appearance.
        /// </summary>
        bool OneceCallTFPage()
        {
            // App is not in FG/BG. WalkThrough will be done in FG.
            var isAppinFGBGAndroid = DependencyService.Get<IDependencyUtils>().IsApplicationInForeground();
            if (!isAppinFGBGAndroid && (Device.RuntimePlatform == Device.Android))
                return false;

            // If there is BLE connection dialog shown now with (No thanks)
            // then wait the main page to be visible.
            var isActive = DependencyService.Get<IDependencyUtils>().IsMainPageInForeground();
            if (!isActive)
                return false;

            // The walkthrough flag is stored per watch identifier and cleared right after the
            // walkthrough opens, so each watch shows it only once.
            bool firsttimewalk = AppSettings.Instance.GetFirstTimeWalkThrough(Watch.Identifier);
            if (firsttimewalk)
            {
                // Open alerts are dismissed first so they do not sit over the walkthrough.
                mHomePage.DismissGlobalAlert();
                mHomePage.DismissAlert();
                App.Model.IsShouldReturnHomeFromTF = false;
                CardNavigation.Owner.ShowWalkThroughQXSA8(true, false);
                AppSettings.Instance.SetFirstTimeWalkThrough(Watch.Identifier, false);
                IsFirstShowTimeWalkThrough = true;
            }
            else
            {
                App.Model.IsShouldReturnHomeFromTF = true;
                // On the path with no walkthrough, this drops the counter from 2 to 0. The first
                // OnAppearingFinished then sends the initial analytics state at once instead of
                // waiting for later calls.
                mSendMessageAtCount = mSendMessageAtCount - 2;
            }

            return true;
        }

        /// <summary>
        /// The watch view is moved one content width to the left and kept transparent. The
        /// remaining work counts down to the single initial analytics send.
        /// </summary>
        public override void OnAppearingFinished()
        {
            Log.Debug("", "HomeStepTrackerQXSA8.OnAppearingFinished()");
            base.OnAppearingFinished();

            CardNavigation.WatchView.TranslationX = -CardNavigation.Owner.Navigation.ContentsArea.Width;
            CardNavigation.WatchView.Opacity = 0;

            if (mIsFirstTime)
            {
                // Calls made while there is no connection neither send nor lower the countdown.
                if (App.Model.LastKindOfConnection != KindOfConnection.AVAILABLE_NO_CONNECTION)
                {
                    // mSendMessageAtCount starts at 2. Each OnAppearingFinished while connected
                    // lowers it by one, and the state is sent only when it reaches 0, so by
                    // default the third such call sends it. mIsFirstTime then stops any further
                    // sends.
                    if (mSendMessageAtCount == 0)
                    {
                        var analytics = AdobeMobileAnalytics.Instance;
                        Dictionary<String, String> dic = null;

                        // A dictionary is passed only for a connecting watch. Otherwise the state
                        // is sent with null data.
                        if (mWatchProvider.GetWatch() is ConnectingWatch)
                        {
                            dic = new Dictionary<string, string>();
                            String tmp = "";
                            foreach (StepProgressViewQXSD9 day in mWeekProgress)
                            {
                                tmp = tmp + "," + day.CurrentValue.ToString();
                            }
                        }

                        // Adobe Analytics
                        analytics.TrackState(AdobeTrackState.InitialWatchStepTracker, dic);
                        mIsFirstTime = false;
                    }
                    else
                    {
                        mSendMessageAtCount = mSendMessageAtCount - 1;
                    }
                }
            }
        }

        public override void OnDisappearingStarted(bool isPageTransition = false)
        {
            // UpdateDisplayed is deferred again until the next appearance. The count-up is
            // aborted, so OnAnimationAborted puts the final totals in place.
            mIsReadyLayout = false;
            mIsUpdateView = false;
            base.OnDisappearingStarted(isPageTransition);
            // Stopping here covers a count-up that is still running when the card leaves the
            // screen.
            StopCountUpAnimation();
            HideMapSettingMessage();
        }

        /// <summary>
        /// Only forwards to the base class.
        /// </summary>
        public override void OnDisappearingFinished()
        {
            base.OnDisappearingFinished();
        }

        void HomePage_OnConnectionStateChanged(bool isConnected)
        {
            // On disconnect, any connect animation is jumped to its final state and the totals are
            // redrawn.
            if (!isConnected)
            {
                // 未接続ならコネクトアニメの結果をキャンセルする.
                OnTransitionAnimationFinished(true);
                DelayUpdataLayout();
            }
        }

        /// <summary>
        /// Stores the sync result without redrawing. The new values appear on the next
        /// OnAppearingStarted, connect animation or transition finish. Weekly entries after the
        /// seventh are ignored.
        /// </summary>
        public void UpdateData(WatchIFReceptorOutput watchIFReceptorOutput)
        {
            StepTrackerTop stepTrackerTop = watchIFReceptorOutput.StepTrackerTop;

            // A fresh object is built on every sync. Only the first seven weekly entries are kept,
            // and the display code expects all seven slots to be filled.
            mStepTrackerDisplayData = new StepTrackerData();

            int count = 0;
            foreach (SyvoVik.StepTracker.Native.WeeklyCalenderData data in stepTrackerTop.WeeklyData)
            {
                // Each native weekly entry is copied into the card's own type, so later changes to
                // the native object do not reach the display.
                WeeklyCalenderData displayData = new HomeStepTrackerQXSA8.WeeklyCalenderData() { Date = data.Date, Steps = data.Steps, KCal = data.KCal };
                if (count < 7)
                {
                    mStepTrackerDisplayData.WeeklyData[count] = displayData;
                    count++;
                }
            }

            mStepTrackerDisplayData.Steps = stepTrackerTop.Steps;
            mStepTrackerDisplayData.GoalSteps = stepTrackerTop.GoalSteps;
            mStepTrackerDisplayData.KCal = stepTrackerTop.KCal;
            mStepTrackerDisplayData.LastUpdate = stepTrackerTop.LastUpdate;
            // TotalSteps and TotalKcal are the count-up targets and final values. They are kept
            // apart from the views' Score, which the animation changes.
            TotalSteps = mStepTrackerDisplayData.Steps;
            TotalKcal = mStepTrackerDisplayData.KCal;
            mStepTrackerDisplayData.Invalid = stepTrackerTop.Invalid;
        }

        /// <summary>
        /// Decides which dialog follows a sync. Demo mode does nothing. Otherwise the checks run in
        /// order: skip once after the walkthrough, handle a time-adjustment notification, run the
        /// first-call chain, and on later calls offer the map prompt.
        /// </summary>
        public void UpdateDataForCompletePop(WatchIFReceptorOutput watchIFReceptorOutput)
        {
            StepTrackerTop stepTrackerTop = watchIFReceptorOutput.StepTrackerTop;
            int steps = stepTrackerTop.Steps;
            int goalSteps = stepTrackerTop.GoalSteps;
            // goalSteps4Ui equals goalSteps. It is the value compared with steps and stored when
            // the goal popup is confirmed.
            int goalSteps4Ui = goalSteps / 1;

            if (!App.Model.IsDemoMode)
            {
                //FrmWalkThroughQXSA8 画面表示後に処理
                if (IsFirstShowTimeWalkThrough)
                {
                    IsFirstShowTimeWalkThrough = false;
                    return;
                }
                // 構成制御
                if (AppSettings.Instance.IsTimeAdjustmentNotificationClick) // 時刻調整通知の場合
                {
                    // The settings screen is opened only when the notification has not already
                    // removed pages. The notification flag is cleared either way, so this branch
                    // runs once per notification.
                    if (!App.Model.IsRemovePagesWhenTimeAdjustmentPushClick)
                    {
                        App.Model.GotoSettingByClick();
                    }
                    AppSettings.Instance.IsTimeAdjustmentNotificationClick = false;
                    isWentToTimeAdjustment = true; // バックグラウンドから戻る時：：時合わせのダイアログ実行省略
                    return;
                }

                //　ダイアログ表示処理
                if (mOnceSkipAlert)
                {
                    // The goal popup needs both this check and steps at or above the goal. With a
                    // goal of 8000, 8000 steps qualifies and 7999 does not.
                    bool isShowTodayAndChangeCompleteStep = StoreCommentDialog.IsShowTodayAndChangeCompleteStepStepTracker(goalSteps4Ui);

                    // complete 表示
                    if (isShowTodayAndChangeCompleteStep &&  steps >= goalSteps4Ui)
                    {
                        // The popup receives the goal in thousands of steps, truncated. For
                        // example, a goal of 10000 gives 10 and a goal of 7500 gives 7.
                        var step = goalSteps / 1000;

                        DisplayStepCompleteMessage(step, goalSteps4Ui);
                    }
                    // 初回起動時/コンプリート後　に　補助Dialogを表示 :
                    else if (!isWentToTimeAdjustment) // バックグラウンドから戻る時は、出さず、
                    {
                        //　時刻あわせダイアログを表示
                        var isShown = false;
                        if (AppSettings.Instance.TimeAdjustmentDialogShouldShow)
                        {
                            isShown = App.Model.ShowTimeAdjustmentDialog(true);
                            AppSettings.Instance.TimeAdjustmentDialogShouldShow = false;
                        }
                        else
                        {
                            isShown = App.Model.ShowTimeAdjustmentDialog(false);
                        }
                        // 初回起動ダイアログを表示
                        if (!isShown && !App.Model.IsCalledDialogForQXSA8)
                        {
                            if (Watch.WatchModel == WatchConstants.WatchModel.QXSA8)
                            {
                                CardNavigation.Owner.ShowFirstTimeDialogQXSA8(Watch.Identifier);
                            }
                            else if (Watch.WatchModel == WatchConstants.WatchModel.QXSN8)
                            {
                                CardNavigation.Owner.ShowFirstTimeDialogQXSA8(Watch.Identifier);
                            }
                            App.Model.IsCalledDialogForQXSA8 = true;
                        }
                    }
                    else // バックグラウンドから戻った場合
                    {
                        if (!App.Model.IsCalledDialogForQXSA8)
                        {
                            if (Watch.WatchModel == WatchConstants.WatchModel.QXSA8)
                            {
                                CardNavigation.Owner.ShowFirstTimeDialogQXSA8(Watch.Identifier);
                            }
                            else if (Watch.WatchModel == WatchConstants.WatchModel.QXSN8)
                            {
                                CardNavigation.Owner.ShowFirstTimeDialogQXSA8(Watch.Identifier);
                            }
                            App.Model.IsCalledDialogForQXSA8 = true;
                        }
                    }
                }
                else
                {
                    // 行動地図表示確認ダイアログ表示
                    if (!AppSettings.Instance.IsShowMapOfActivity && (mStepCompletePopup == null))
                    {
                        DisplayMapSettingMessage();
                    }
                }

                // Clearing the flag only inside the non-demo block means demo mode never consumes
                // the first-call dialog chain.
                mOnceSkipAlert = false;
            }
        }

        /// <summary>
        /// Share log is enabled only with data and while displayed. Its opacity is left alone
        /// during an animation, because the running animation sets it.
        /// </summary>
        public void UpdateDisplayed(bool isDisplayed)
        {
            mIsDisplayed = isDisplayed;
            if (mIsReadyLayout)
            {
                mShareLogButton.IsEnabled = !IsNoData && mIsDisplayed;

                if (!mIsAnimation)
                {
                    // Opacity rules: 0 when not displayed, 0.5 when displayed without data, and 1
                    // when displayed with data.
                    double opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1.0) : 0.0;
                    mShareLogButton.Opacity = opacityDisplayed;
                }
            }
            else
            {
                mIsUpdateView = true;
            }
        }

        /// <summary>
        /// Fills the bars with percent of goal, the totals and the last-update text from the stored
        /// snapshot. It also enables the navigation buttons, and during a page transition it sets
        /// their final opacities directly.
        /// </summary>
        void UpdateDataAndLayout(bool isPageTransition)
        {
            // 表示部作成
            int goalSteps = Math.Max(1, mStepTrackerDisplayData.GoalSteps);
            // For 6500 steps and a goal of 10000 the bar gets 65. A goal of 0 is treated as 1, so
            // the division never fails.
            mTodayProgress.CurrentValue = mStepTrackerDisplayData.Steps * 100 / goalSteps;

            // 当地時刻
            CityTimeInfo cityTimeInfo = mHomePage.HTCityTimeInfo();
            // The home city's offset is in minutes. For example, 540 moves each UTC date forward 9
            // hours.
            int timetZone = (cityTimeInfo == null) ? 0 : cityTimeInfo.TimeZone;

            int count = 0;
            foreach (var progress in mWeekProgress)
            {
                // Reading by index assumes UpdateData filled all seven slots, in the same order as
                // the bars.
                var data = mStepTrackerDisplayData.WeeklyData[count];
                progress.CurrentValue = data.Steps * 100 / goalSteps;
                DateTime dateUtc = data.Date;
                // Weekly dates arrive in UTC and are shifted by the home city's offset in minutes.
                // With no city info the offset is 0.
                progress.Date = dateUtc.AddMinutes(timetZone);
                ++count;
            }

            int lastScore;
            // The Score setter rebuilds only when the value changes. The explicit UpdateLayout
            // after each assignment forces a rebuild even when the score is unchanged.
            lastScore = mTotalStepView.Score;
            mTotalStepView.Score = mStepTrackerDisplayData.Steps;
            mTotalStepView.UpdateLayout();
            lastScore = mTotalKcalView.Score;
            mTotalKcalView.Score = mStepTrackerDisplayData.KCal;
            mTotalKcalView.UpdateLayout();

            // MinValue marks a missing sync time and is shown as "---".
            if (mStepTrackerDisplayData.LastUpdate != DateTime.MinValue)
            {
                DateTime time;

                try
                {
                    // If adding the offset leaves the DateTime range, adding a day first brings
                    // the value back in range.
                    time = mStepTrackerDisplayData.LastUpdate.AddMinutes(timetZone);
                }
                catch (Exception)
                {
                    // 再度、加算してあげると OutOfRange は回避可能
                    time = mStepTrackerDisplayData.LastUpdate.AddDays(1).AddMinutes(timetZone);
                }

                // The text gives the abbreviated month with a period, a two-digit day, the year,
                // the abbreviated weekday in parentheses, and 24-hour time.
                mLastUpdateView.DateTimeText = time.ToString("MMM. dd, yyyy (ddd) HH:mm", CULTUREINFO_US);
            }
            else
            {
                mLastUpdateView.DateTimeText = "---";
            }

            // Laid out again because the new date text can change the box width and the bubble
            // height.
            mLastUpdateView.LayoutContent(mLastUpdateView.Width, mLastUpdateView.Height);

            // During a page transition, enabling the share button is left to UpdateDisplayed and
            // the animations.
            if (!isPageTransition)
            {
                mShareLogButton.IsEnabled = mIsDisplayed;
            }
            // With data, the three navigation targets are always enabled. Only the share button
            // also depends on display state.
            mTodayActivityButton.IsEnabled = true;
            mAllActivityButton.IsEnabled = true;
            mTodayActTapButton.IsEnabled = true;

            // Opacity is set here only for page transitions. Otherwise the running animation sets
            // it.
            if (isPageTransition)
            {
                double opacityEnabled = 1.0;
                double opacityDisabled = 0.5;
                double opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1.0) : 0.0;

                //表示/非表示を設定
                mShareLogButton.Opacity = opacityDisplayed;

                mTodayActivityButton.Opacity = mTodayActivityButton.IsEnabled ? opacityEnabled : opacityDisabled;
                mAllActivityButton.Opacity = mAllActivityButton.IsEnabled ? opacityEnabled : opacityDisabled;
                mLastUpdateView.Opacity = mLastUpdateView.IsEnabled ? opacityEnabled : opacityDisabled;
            }
        }

        /// <summary>
        /// Shows the empty state: zero bars, zero totals, "---" for the last update, and disabled
        /// buttons. The weekly bars still get dates so their labels make sense.
        /// </summary>
        void UpdateDataForNoLog(bool isPageTransition)
        {
            // 表示部作成

            // 当地時刻
            DateTime day = mTime.AddDays(-1);

            mTodayProgress.CurrentValue = 0;
            foreach (var progress in mWeekProgress)
            {
                progress.CurrentValue = 0;
                progress.Date = day;
                day = day.AddDays(-1);
            }

            mTotalStepView.Score = 0;
            // A change to 0 has already rebuilt the digits through the Score setter. This call
            // only moves them into the current bounds.
            mTotalStepView.LayoutContent(mTotalStepView.Width, mTotalStepView.Height);
            mTotalKcalView.Score = 0;
            mTotalKcalView.LayoutContent(mTotalKcalView.Width, mTotalKcalView.Height);

            mLastUpdateView.DateTimeText = "---";
            mLastUpdateView.LayoutContent(mLastUpdateView.Width, mLastUpdateView.Height);

            if (!isPageTransition)
            {
                mShareLogButton.IsEnabled = false;
            }
            // These stay disabled until a later appearance finds valid data. In a page transition
            // they are shown at half opacity.
            mTodayActivityButton.IsEnabled = false;
            mAllActivityButton.IsEnabled = false;
            mTodayActTapButton.IsEnabled = false;

            // 共有ボタン
            if (isPageTransition)
            {
                double opacityEnabled = 1.0;
                double opacityDisabled = 0.5;
                double opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1.0) : 0.0;

                //表示/非表示を設定
                mShareLogButton.Opacity = opacityDisplayed;

                mTodayActivityButton.Opacity = mTodayActivityButton.IsEnabled ? opacityEnabled : opacityDisabled;
                mAllActivityButton.Opacity = mAllActivityButton.IsEnabled ? opacityEnabled : opacityDisabled;
                mLastUpdateView.Opacity = mLastUpdateView.IsEnabled ? opacityEnabled : opacityDisabled;
            }
        }

        /// <summary>
        /// Only stores the time. The next no-data refresh uses it to date the weekly bars.
        /// </summary>
        public void Update(DateTime aDateTime)
        {
            mTime = aDateTime;
        }

        /// <summary>
        /// Detaches the connection handler and the button Clicked handlers, then drops the view
        /// references before the base class disposes the item.
        /// </summary>
        protected override void DisposeItem()
        {
            // The connection event is removed through the navigation owner cast to HomePage, which
            // is assumed to be the same page given to the constructor.
            HomePage page = CardNavigation.Owner as HomePage;
            // Handlers are removed before the fields are nulled. The reverse order would throw.
            page.OnConnectionStateChanged -= HomePage_OnConnectionStateChanged;

            mShareLogButton.Clicked -= MShareLogButton_Clicked;
            mShareLogButton = null;

            mTodayActivityButton.Clicked -= MTodayActivityButton_Clicked;
            mTodayActivityButton = null;

            mTotalStepView = null;
            mTotalKcalView = null;
            mLastUpdateView = null;

            mAllActivityButton.Clicked -= MAllActivityButton_Clicked;
            mAllActivityButton = null;

            mTodayProgress = null;
            mGoalImage = null;
            mWeekProgress = null;

            mTodayActTapButton.Clicked -= MTodayActivityButton_Clicked;
            mTodayActTapButton = null;

            base.DisposeItem();
        }

        /// <summary>
        /// This resets every animated view to its starting state: transparent, score 0, bars at 0,
        /// and the goal image clipped to a 0.1 sliver at the right edge.
        /// </summary>
        void HideElementsForTransitionAnimation()
        {
            // アニメーションに必要なViewをここで非表示にしておく
            mTodayProgress.Opacity = 0;
            foreach (var day in mWeekProgress)
            {
                day.Opacity = 0;
            }
            mTotalStepView.Opacity = 0;
            mTotalStepView.Score = 0;
            mTotalStepView.UpdateLayout();
            mTotalKcalView.Opacity = 0;
            mTotalKcalView.Score = 0;
            mTotalKcalView.UpdateLayout();
            mGoalImage.Opacity = 0;
            mShareLogButton.Opacity = 0;
            mTodayActivityButton.Opacity = 0;
            mAllActivityButton.Opacity = 0;
            mLastUpdateView.Opacity = 0;

            // DrawingViewで表示しているプログレスバー等に対するアニメーション
            mTodayProgress.Animate = 0;
            foreach (var day in mWeekProgress)
            {
                day.Animate = 0;
            }

            // A 0.1 by 0.1 clip at the right edge leaves the goal image effectively invisible
            // while keeping the clip rectangle non-empty.
            mGoalImage.ClippingRect = new Rectangle(mGoalImage.Width, 0, 0.1, 0.1);
        }

        /// <summary>
        /// Builds the show or hide choreography as card animations. mIsAnimation stays true until
        /// OnTransitionAnimationFinished, so other code does not fight over opacity in the
        /// meantime.
        /// </summary>
        public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
        {
            Log.Debug("", "HomeStepTrackerQXSA8.TransitionAnimations({0})", willAppear);

            mIsAnimation = true;
            base.InitTransitionAnimations(willAppear, aAnimate);

            // With no data, the buttons and last-update view settle at half opacity. Share log is
            // 0 when not displayed.
            double opacity = IsNoData ? 0.5 : 1.0;  // データなし状態の場合のOpacity
            double opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1.0) : 0.0;  // Activity表示中かつデータあり状態の場合のActivityボタンのOpacity

            if (willAppear)
            {
                HideElementsForTransitionAnimation();

                // Start and end are fractions of PageShowAnimDuration. At 700 ms, fading runs from
                // 0 to 300 ms, the today bar from 100 to 600, the weekly bars from 200 to 700, the
                // goal and buttons from 300 to 600, and the count-up starts at 600.
                double duration = PageShowAnimDuration;

                // Opacityアニメーション
                CardAnimation anim1 = new CardAnimation(0, 300.0 / duration, (o) =>
                {
                    mTodayProgress.Opacity = o;
                    foreach (var day in mWeekProgress)
                    {
                        day.Opacity = o;
                    }
                    mTotalStepView.Opacity = o;
                    mTotalKcalView.Opacity = o;
                },
                    0, 1.0, Easing.CubicOut, () =>
                    {
                        mTodayProgress.Opacity = 0;
                        foreach (var day in mWeekProgress)
                        {
                            day.Opacity = 0;
                        }
                        mTotalStepView.Opacity = 0;
                        mTotalKcalView.Opacity = 0;
                    },
                    () =>
                    {
                        mTodayProgress.Opacity = 1;
                        foreach (var day in mWeekProgress)
                        {
                            day.Opacity = 1;
                        }
                        mTotalStepView.Opacity = 1;
                        mTotalKcalView.Opacity = 1;
                    });
                AddPageCardAnimation(anim1);

                // Today Progress アニメーション
                CardAnimation anim2 = new CardAnimation(100.0 / duration, 600.0 / duration, (p) =>
                {
                    mTodayProgress.Animate = p;
                },
                    0, 1, null, () =>
                    {
                        mTodayProgress.Animate = 0;
                    }, () =>
                    {
                        mTodayProgress.Animate = 1;
                    });
                AddPageCardAnimation(anim2);

                // Day Progress 足踏み
                CardAnimation anim2week = new CardAnimation(200.0 / duration, 700.0 / duration, (p) =>
                {
                    foreach (var day in mWeekProgress)
                    {
                        day.Animate = p;
                    }
                },
                    0, 1, Easing.CubicOut, () =>
                    {
                        foreach (var day in mWeekProgress)
                        {
                            day.Animate = 0;
                        }
                    },
                    () =>
                    {
                        foreach (var day in mWeekProgress)
                        {
                            day.Animate = 1;
                        }
                    });
                AddPageCardAnimation(anim2week);

                // Goal Image アニメーション
                CardAnimation anim3 = new CardAnimation(300.0 / duration, 600.0 / duration, (p) =>
                {
                    // Goal opacity is raised only while it is still 0, so it is not pulled back
                    // after it has become visible.
                    if (mGoalImage.Opacity <= 0)
                    {
                        mGoalImage.Opacity = opacity * p;
                    }

                    // The visible part grows from the right edge toward the left. At p 0.5 on a
                    // 72-wide image, only the right 36 are shown.
                    double cw = mGoalImage.Width * p;
                    mGoalImage.ClippingRect = new Rectangle(mGoalImage.Width - cw, 0, cw, mGoalImage.Height);
                },
                    0, 1, Easing.CubicOut, () =>
                    {
                        mGoalImage.ClippingRect = new Rectangle(mGoalImage.Width, 0, 0.1, 0.1);
                    },
                    () =>
                    {
                        mGoalImage.ClippingRect = new Rectangle(0, 0, mGoalImage.Width, mGoalImage.Height);
                    });
                AddPageCardAnimation(anim3);

                // 共有用ボタン, Activity 表示
                CardAnimation anim4 = new CardAnimation(300.0 / duration, 600.0 / duration, (o) =>
                {
                    mShareLogButton.Opacity = opacityDisplayed * o;
                    mTodayActivityButton.Opacity = opacity * o;
                    mAllActivityButton.Opacity = opacity * o;
                    mLastUpdateView.Opacity = opacity * o;
                },
                    0, 1, null, () =>
                    {
                        mShareLogButton.Opacity = 0;
                        mTodayActivityButton.Opacity = 0;
                        mAllActivityButton.Opacity = 0;
                        mLastUpdateView.Opacity = 0;
                    },
                    () =>
                    {
                        mShareLogButton.Opacity = opacityDisplayed;
                        mTodayActivityButton.Opacity = opacity;
                        mAllActivityButton.Opacity = opacity;
                        mLastUpdateView.Opacity = opacity;
                    });
                AddPageCardAnimation(anim4);

                // Total Step/Kcal を初期化しておく
                bool isReverted = false;
                // In the first tenth of the animation, the totals are reset once to 0 so the
                // count-up starts from zero.
                CardAnimation anim5 = new CardAnimation(0, 0.1, (p) =>
                {
                    // 開始後の一回のみ反応
                    if (!isReverted)
                    {
                        isReverted = true;

                        // 値を戻しておく
                        mTotalStepView.Score = 0;
                        mTotalStepView.UpdateLayout();
                        mTotalKcalView.Score = 0;
                        mTotalKcalView.UpdateLayout();
                    }
                }, 0, 1);
                AddPageCardAnimation(anim5);

                // Total Step/Kcal カウントアップ
                bool countAnimStarted = false;
                CardAnimation anim6 = new CardAnimation(600.0 / duration, 610.0 / duration, (p) =>
                {
                    // 開始時刻に達しただけではアニメーションは行われない。
                    // ほかのアニメーションがすべて実行されるタイミングになって初めて開始されるため
                    if (!countAnimStarted && mCountUpAnimName == null)
                    {
                        countAnimStarted = true;

                        // Passing true means the count-up's finish callback does not call
                        // OnTransitionAnimationFinished. The page transition finishes the card
                        // itself.
                        StartCountUpAnimation(true);
                    }
                },
                0, 1);
                AddPageCardAnimation(anim6);
            }
            else
            {
                // Views are grouped by their settled opacity: full for content, the no-data factor
                // for the buttons and last-update block, and the display factor for share log.
                var contentEnableViews = new View[]
                {
                    mTodayProgress,
                    mTotalStepView,
                    mTotalKcalView,
                    mGoalImage,
                };
                var contentDisableViews = new View[]
                {
                    mTodayActivityButton,
                    mAllActivityButton,
                    mLastUpdateView,
                };
                var contentDisplayedViews = new View[]
                {
                    mShareLogButton,
                };

                // On hiding, everything fades from full to 0, and each group keeps its own target
                // opacity.
                CardAnimation anim = new CardAnimation(0, 1, (o) =>
                {
                    foreach (var view in contentEnableViews)
                    {
                        view.Opacity = o;
                    }
                    foreach (var view in contentDisableViews)
                    {
                        view.Opacity = o * opacity;
                    }
                    foreach (var view in contentDisplayedViews)
                    {
                        view.Opacity = o * opacityDisplayed;
                    }
                    foreach (var view in mWeekProgress)
                    {
                        view.Opacity = o;
                    }
                },
                    1, 0, null, () =>
                    {
                        foreach (var view in contentEnableViews)
                        {
                            view.Opacity = 1;
                        }
                        foreach (var view in contentDisableViews)
                        {
                            view.Opacity = opacity;
                        }
                        foreach (var view in contentDisplayedViews)
                        {
                            view.Opacity = opacityDisplayed;
                        }
                        foreach (var day in mWeekProgress)
                        {
                            day.Opacity = 1;
                        }
                        mShareLogButton.Opacity = opacityDisplayed;
                        mTodayActivityButton.Opacity = opacity;
                        mAllActivityButton.Opacity = opacity;
                    }, () =>
                    {
                        foreach (var view in contentEnableViews)
                        {
                            view.Opacity = 0;
                        }
                        foreach (var view in contentDisableViews)
                        {
                            view.Opacity = 0;
                        }
                        foreach (var view in contentDisplayedViews)
                        {
                            view.Opacity = 0;
                        }
                        foreach (var day in mWeekProgress)
                        {
                            day.Opacity = 0;
                        }
                    });
                AddPageCardAnimation(anim);
            }
        }

        /// <summary>
        /// This snaps every view to its final state: the real totals, bars at the real percent, and
        /// the goal fully unclipped. It is used at the end of transitions, on abort and on
        /// disconnect.
        /// </summary>
        public override void OnTransitionAnimationFinished(bool willAppear)
        {
            base.OnTransitionAnimationFinished(willAppear);

            if (willAppear)
            {
                // Both factors are recomputed from the current IsNoData and mIsDisplayed, so a
                // snap after a data change uses the new state.
                double opacity = IsNoData ? 0.5 : 1.0;  // データなし状態の場合のOpacity
                double opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1.0) : 0.0;  // Activity表示中かつデータあり状態の場合のActivityボタンのOpacity

                mTodayProgress.Opacity = 1;
                foreach (var day in mWeekProgress)
                {
                    day.Opacity = 1;
                }
                mTotalStepView.Opacity = 1;
                // The Score setter rebuilds only on change. The DelayUpdataLayout call at the end
                // forces a redraw of the visible totals.
                mTotalStepView.Score = TotalSteps;
                mTotalKcalView.Opacity = 1;
                mTotalKcalView.Score = TotalKcal;
                mGoalImage.Opacity = 1;
                mShareLogButton.Opacity = opacityDisplayed;
                mTodayActivityButton.Opacity = opacity;
                mAllActivityButton.Opacity = opacity;
                mLastUpdateView.Opacity = opacity;

                // This repeats the percent calculation from UpdateDataAndLayout when
                // mStepTrackerDisplayData has been set.
                if (mStepTrackerDisplayData != null)
                {
                    int goalSteps = Math.Max(1, mStepTrackerDisplayData.GoalSteps);
                    mTodayProgress.CurrentValue = mStepTrackerDisplayData.Steps * 100 / goalSteps;
                    mTodayProgress.Animate = 1;
                    int count = 0;
                    foreach (var progress in mWeekProgress)
                    {
                        var data = mStepTrackerDisplayData.WeeklyData[count];
                        progress.CurrentValue = data.Steps * 100 / goalSteps;
                        progress.Animate = 1;
                        ++count;
                    }
                }

                // The goal image is fully unclipped, the same end state as the goal animation.
                mGoalImage.ClippingRect = new Rectangle(0, 0, mGoalImage.Width, mGoalImage.Height);

                DelayUpdataLayout();
            }

            // Cleared for both show and hide, after the base class has handled the finish.
            mIsAnimation = false;
        }

        /// <summary>
        /// After 100 ms, on the main thread, the totals are redrawn only if this card is still
        /// current and they are visible.
        /// </summary>
        void DelayUpdataLayout()
        {
            // The wait runs off the UI thread. The redraw is then posted to the main thread, where
            // view changes must happen.
            Task.Run(async () =>
            {
                await Task.Delay(100);

                Device.BeginInvokeOnMainThread(() =>
                {
                    // カード画面が非表示になっていないか
                    if ((CardNavigation.CurrentCard == this))
                    {
                        // 表示状態になっているか
                        if (mTotalStepView.Opacity > 0)
                        {
                            // 強制的に再描画
                            mTotalStepView.UpdateLayout();
                        }
                        if (mTotalKcalView.Opacity > 0)
                        {
                            // 強制的に再描画
                            mTotalKcalView.UpdateLayout();
                        }
                    }
                });
            });

        }

        /// <summary>
        /// This is the same choreography as the page-show animation, added to a caller-owned
        /// Animation whose times are fractions of duration.
        /// </summary>
        public void AddConnectedAnimation(Animation animations, uint duration)
        {
            mIsAnimation = true;

            HideElementsForTransitionAnimation();

            double opacity = IsNoData ? 0.5 : 1.0;  // データなし状態の場合のOpacity
            double opacityDisplayed = mIsDisplayed ? (IsNoData ? 0.5 : 1.0) : 0.0;  // Activity表示中かつデータあり状態の場合のActivityボタンのOpacity

            // Opacityアニメーション
            Animation animOpacity = new Animation((o) =>
            {
                mTodayProgress.Opacity = o;
                foreach (var day in mWeekProgress)
                {
                    day.Opacity = o;
                }
                mTotalStepView.Opacity = o;
                mTotalKcalView.Opacity = o;
            },
                0, 1);
            // Each child is added with begin and end fractions of the parent Animation, which the
            // caller runs over the given duration.
            animations.Add(0, 300.0 / duration, animOpacity);

            // Today Progress アニメーション
            Animation anim1 = new Animation((p) =>
            {
                mTodayProgress.Animate = p;
            },
                0, 1);
            animations.Add(100.0 / duration, 600.0 / duration, anim1);

            // Day Progress 足踏み
            Animation anim2 = new Animation((p) =>
            {
                foreach (var day in mWeekProgress)
                {
                    day.Animate = p;
                }
            },
                0, 1, Easing.CubicOut);
            animations.Add(200.0 / duration, 700.0 / duration, anim2);

            // Goal Image アニメーション
            Animation anim3 = new Animation((p) =>
            {
                if (mGoalImage.Opacity <= 0)
                {
                    // Unlike the page-show path, the opacity is not scaled by the no-data factor.
                    // The goal image appears at full opacity even without data.
                    mGoalImage.Opacity = 1;
                }

                // The clip width stays at least 0.1, so the clip rectangle never becomes empty.
                double cw = Math.Max(0.1, mGoalImage.Width * p);
                mGoalImage.ClippingRect = new Rectangle(mGoalImage.Width - cw, 0, cw, mGoalImage.Height);
            },
                0, 1, Easing.CubicOut);
            animations.Add(300.0 / duration, 600.0 / duration, anim3);

            // 共有用ボタン, Activity 表示
            Animation anim4 = new Animation((o) =>
            {
                mShareLogButton.Opacity = opacityDisplayed * o;
                mTodayActivityButton.Opacity = opacity * o;
                mAllActivityButton.Opacity = opacity * o;
                mLastUpdateView.Opacity = opacity * o;
            },
                0, 1);
            animations.Add(300.0 / duration, 600.0 / duration, anim4);

            // Total Step/Kcal カウントアップ
            Animation anim6 = new Animation((p) =>
            {
                // 開始時刻に達しただけではアニメーションは行われない。
                // ほかのアニメーションがすべて実行されるタイミングになって初めて開始されるため
                if(mCountUpAnimName == null) StartCountUpAnimation(false);
            },
                0, 1);
            animations.Add(600.0 / duration, 610.0 / duration, anim6);
        }

        /// <summary>
        /// Used when the caller cancels the connect animation. The views snap to their final state,
        /// and the delayed redraw inside the finish refreshes the totals.
        /// </summary>
        public void OnConnectedAnimationAborted()
        {
            // 不完全な状態を今見えているものにする
            OnTransitionAnimationFinished(true);
        }

        /// <summary>
        /// This precomputes random count-up frames. Steps rise by 500 to 3499 per frame and kcal by
        /// 300 to 799, capped at the totals. For example, 10000 steps take about 5 frames. Each
        /// frame lasts 30 ms, and the longer list sets the duration.
        /// </summary>
        void StartCountUpAnimation(bool isPageTransition)
        {
            // A count-up that is already running keeps going. The new call neither restarts it nor
            // replaces its frames.
            if (mCountUpAnimName != null) return;

            // アニメーションするスコアをあらかじめランダムで計算しておく
            Random rand = new Random();
            // Each list starts with 0, so the first frame always shows zero. With a total of 0 the
            // loop does not run and the list is just [0].
            int score = 0;

            mStepAnimScores.Clear();
            mStepAnimScores.Add(0);
            while (score < TotalSteps)
            {
                // Each step rises by 500 to 3499. For 10000 total steps with a mean step near
                // 2000, that is about 5 frames plus the initial 0.
                int num = 500 + (int)(3000 * rand.NextDouble());
                score = Math.Min(TotalSteps, score + num);
                mStepAnimScores.Add(score);
            }

            score = 0;
            mKcalAnimScores.Clear();
            mKcalAnimScores.Add(0);
            while (score < TotalKcal)
            {
                // Each kcal frame rises by 300 to 799, so 1000 kcal take about 2 frames.
                int num = 300 + (int)(500 * rand.NextDouble());
                score = Math.Min(TotalKcal, score + num);
                mKcalAnimScores.Add(score);
            }

            int animLength = Math.Max(mStepAnimScores.Count, mKcalAnimScores.Count);
            // Trace: 6 step frames and 3 kcal frames give animLength 6 and a 180 ms animation. Two
            // zero totals give 1 frame and 30 ms.
            int duration = 30 * animLength;

            Animation anim = new Animation((p) =>
            {
                // p runs from 0 to animLength. The shorter list holds its last value once its
                // frames run out.
                int index = Math.Min((int)p, mStepAnimScores.Count - 1);
                mTotalStepView.Score = mStepAnimScores[index];
                index = Math.Min((int)p, mKcalAnimScores.Count - 1);
                mTotalKcalView.Score = mKcalAnimScores[index];
            }, 0, animLength, null, () =>
            {
                mTotalStepView.Score = TotalSteps;
                mTotalStepView.UpdateLayout();
                mTotalKcalView.Score = TotalKcal;
                mTotalKcalView.UpdateLayout();
            });

            // FinishCallbackが動作しているアニメーションがキャンセルしたときも呼ばれるため、ここではアニメーションが最後まで再生したと確認した場合のみこのメソッドを呼び出すようにする
            mCountUpAnimName = CardNavigation.Owner.StartAnimation(anim, (uint)duration, null, () =>
            {
                mCountUpAnimName = null;

                if (!isPageTransition)
                {
                    OnTransitionAnimationFinished(true);
                }
            });
        }

        /// <summary>
        /// Does nothing when no count-up is running. The name is cleared by the abort handler or
        /// the finish callback, not here.
        /// </summary>
        void StopCountUpAnimation()
        {
            if (mCountUpAnimName != null)
            {
                CardNavigation.Owner.AbortAnimation(mCountUpAnimName);
            }
        }

        /// <summary>
        /// Every aborted animation reaches this method. Only the count-up, matched by its stored
        /// name, gets the totals snapped to their final values.
        /// </summary>
        public override void OnAnimationAborted(string name)
        {
            Log.Debug("", "HomeStepTrackerQXSA8.OnAnimationAborted({0})", name);

            base.OnAnimationAborted(name);

            // An aborted count-up jumps straight to the real totals and clears the name, so a new
            // count-up can start.
            if (name == mCountUpAnimName)
            {
                mCountUpAnimName = null;

                mTotalStepView.Score = TotalSteps;
                mTotalStepView.UpdateLayout();
                mTotalKcalView.Score = TotalKcal;
                mTotalKcalView.UpdateLayout();
            }
        }
    }
}
