/*
 * Builds a guide page for one watch model with a single Detail category: a guide image, the watch
 * view, two balloon callouts and two text labels, all placed from one fixed watch reference point.
 * InitializeView creates the content table, the watch view and the empty mDetailLabels dictionary.
 * SetLabels adds each view to the Detail layout and records it in that dictionary. LayoutLabels
 * reads the views back to measure and place them, then clears the dictionary, so the code relies
 * on that call order.
 */
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using System.Collections.Generic;
using Xamarin.Forms;
using static ObvaLix.GuideCategoryPage;

namespace ObvaLix
{
    class GuideTimeReceptionPageQXTF7 : GuideSubPage
    {
        /// <summary>
        /// Keys for the views that SetLabels stores and LayoutLabels reads back; each key is added
        /// once, so a second SetLabels on the same dictionary would throw on Add.
        /// </summary>
        private enum LabelId
        {
            BlnShortPress,
            BlnHold15,
            LblDescription,
            LblBluetoothMark
        }

        /// <summary>
        /// Shared by all instances and returned as is by Categories, so this page offers only the
        /// Detail category.
        /// </summary>
        private static readonly List<GuideCategoryPage.CateId> mCategories = 
            new List<GuideCategoryPage.CateId>{GuideCategoryPage.CateId.Detail};

        /// <summary>
        /// Exists only from InitializeView to the end of LayoutLabels, which sets it to null.
        /// </summary>
        private Dictionary<LabelId, View> mDetailLabels;

        protected override string ScreenNameForAnalytics
        {
            get { return ScreenNameResources.guide_time_adjustment; }
        }

        /// <summary>
        /// Turns a vertical center and a height into a top edge: (250, 490) gives 250 - 245 = 5,
        /// and (250, 0) gives 250 itself.
        /// </summary>
        private static double CalcWatchTopYpos(double aCenterY, double aHeight)
        {
            return aCenterY - (aHeight / 2);
        }

        protected override List<CateId> Categories()
        {
            return mCategories;
        }

        protected override double DetailViewHeight()
        {
            // With a zero height the top is 250, so the result is 250 + 197 + 160 = 607.
            return CalcWatchTopYpos(250, 0) + 197 + 160;
        }

        protected override void InitializeView()
        {
            Title = AppResources.guide_time_adjustment;
            mGuideContent =
                new Dictionary<CateId, GuideContent>
                {
                    {
                        CateId.Detail,
                        new GuideContent
                        {
                            CategoryName = "",
                            ImageSourceName = "qx_tf7_guide_jikokuawase",
                            ImagePosX = 0.5,
                            ImagePosY = CalcWatchTopYpos(250, 0) - 159,
                            ImageWidth = 290,
                            ImageHeight = 490,
                            LayoutFlags = AbsoluteLayoutFlags.XProportional
                        }
                    }
                };

            // The watch is laid out 270 by 490 with its top at 5. XProportional makes the X of 0.5
            // a fraction of the free width, which centers the view horizontally while Y and size
            // stay absolute.
            mWatchView = WatchView.Create(WatchConstants.WatchModel.QXTF7, WatchView.WatchMode.GuideDetail_TimeRecept);
            var watchTop = CalcWatchTopYpos(250, 490);
            AbsoluteLayout.SetLayoutFlags(mWatchView, AbsoluteLayoutFlags.XProportional);
            AbsoluteLayout.SetLayoutBounds(mWatchView, new Rectangle(0.5, watchTop,
                270, 490));

            mDetailLabels = new Dictionary<LabelId, View>();
        }

        protected override void SetLabels()
        {
            
            var blnGetTime = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title = AppResources.guide_short_press,
                TitleAutomationId = "ATLabel_DetailView1Title",
                Detail = AppResources.guide_time_adjustment + "\n" + AppResources.guide_time_and_place,
                DetailAutomationId = "ATLabel_DetailView1Detail"
            };
            // The two balloons are added through the mDetailLayouts field and the two labels
            // through DetailLayouts(); both index the Detail layout.
            mDetailLayouts[CateId.Detail].Children.Add(blnGetTime);
            
            var blnFindPhone = new GuideBalloonView(GuideBalloonView.WinType.TitleAndLinkNone)
            {
                Title =AppResources.guide_hold_3s,
                TitleAutomationId = "ATLabel_DetailView2Title",
                Detail = AppResources.guide_phone_finder,
                DetailAutomationId = "ATLabel_DetailView2Detail"
            };
            mDetailLayouts[CateId.Detail].Children.Add(blnFindPhone);

            var lblDescription = new DordarioLabel
            {
                Text = AppResources.guide_time_is_obtained_from_the_smartphone,
                AutomationId = "ATLabel_DetailLabel1",
                Style = GuideStyle.GuideDescriptionStyle(),
                MaxLines = 2
            };
            // MaxLines caps the description at two lines within the fixed 290 width that
            // LayoutLabels measures it against.
            DetailLayouts()[CateId.Detail].Children.Add(lblDescription);

            DordarioLabel lblBtMark = new DordarioLabel
            {
                Text = AppResources.the_bluetooth_mark,
                AutomationId = "ATLabel_DetailLabel1",
                Style = GuideStyle.GuideLabelStyle(),
                Margin = new Thickness(0)
            };
            DetailLayouts()[CateId.Detail].Children.Add(lblBtMark);

            // Recording the views here is what lets LayoutLabels find them; it casts each entry
            // back to the type created above.
            mDetailLabels.Add(LabelId.BlnShortPress, blnGetTime);
            mDetailLabels.Add(LabelId.BlnHold15, blnFindPhone);
            mDetailLabels.Add(LabelId.LblDescription, lblDescription);
            mDetailLabels.Add(LabelId.LblBluetoothMark, lblBtMark);
        }

        protected override void LayoutLabels()
        {
            var utils = DependencyService.Get<IDependencyUtils>();
            // Uses a zero height, so the reference Y is 250, not the 5 used for the watch view in
            // InitializeView; every offset below is measured from 250.
            var watchTop = CalcWatchTopYpos(250, 0);

			var blnGetTime = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnShortPress);
            var blnGetTimeWidth = blnGetTime.GetWidth();
            var btGetTimeHeight = blnGetTime.GetHeight();
            // The balloon's measured width and height go into the position helper, but the bounds
            // below pass only X and Y and leave the size to AutoSize.
            var blnGetTimePos = ToScreenPositonBottomLeft(watchTop, 140, 169, blnGetTimeWidth, btGetTimeHeight);

            // Flag None makes every bounds value absolute, unlike the proportional X used for the
            // watch view.
            AbsoluteLayout.SetLayoutFlags(blnGetTime, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(blnGetTime, new Rectangle(blnGetTimePos.X, blnGetTimePos.Y,
                AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			var blnFindPhone = (GuideBalloonView)mDetailLabels.GetValueOrDefault(LabelId.BlnHold15);
            var blnFindPhoneWidth = blnFindPhone.GetWidth();
            var blnFindPhoneHeight = blnFindPhone.GetHeight();
            var blnFindPhonePos = ToScreenPositonBottomLeft(watchTop, 140, 275,
                blnFindPhoneWidth, blnFindPhoneHeight);

            AbsoluteLayout.SetLayoutFlags(blnFindPhone, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(blnFindPhone,
                new Rectangle(blnFindPhonePos.X, blnFindPhonePos.Y,
                    AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

			var lblDescription = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblDescription);
            // The same fixed width is used both to measure the height and as the layout width, so
            // the text wraps as measured.
            var lblDescriptionWidth = (double)290;
            var lblDescriptionHeight = utils.GetHeight2(lblDescription, lblDescriptionWidth);
            var lblDescriptionPos = ToScreenPositonTopLeft(watchTop, 155, 197,
                lblDescriptionWidth, lblDescriptionHeight);
            AbsoluteLayout.SetLayoutFlags(lblDescription, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblDescription, new Rectangle(lblDescriptionPos.X, lblDescriptionPos.Y,
                lblDescriptionWidth, AbsoluteLayout.AutoSize));

			var lblBtMark = (DordarioLabel)mDetailLabels.GetValueOrDefault(LabelId.LblBluetoothMark);

            // Adds one unit on each side of the measured text width; a text measuring 80 gives 82,
            // which then feeds the height measurement.
            var lblBtMarkWidth = 1 + utils.GetMeasureText(lblBtMark) + 1;
            var lblBtMarkHeight = utils.GetHeight2(lblBtMark, lblBtMarkWidth);
            var labelWatchCenter = ToScreenPositonTopLeft(watchTop, 108, 108,
                lblBtMarkWidth, lblBtMarkHeight);
            AbsoluteLayout.SetLayoutFlags(lblBtMark, AbsoluteLayoutFlags.None);
            AbsoluteLayout.SetLayoutBounds(lblBtMark,
                new Rectangle(labelWatchCenter.X, labelWatchCenter.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
            // Drops the view references once placed; the views stay in the Detail layout.
            mDetailLabels = null;
        }
    }
}
