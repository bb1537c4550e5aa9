/*
 * Draws a fixed-height, rounded, bordered box that fills the control, with a centred white caption
 * on top, and dims the control while it is pressed. The caption text comes later through the
 * write-only Text property, and the width comes from the parent.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// ミッション時ボタン.
    /// </summary>
    internal class HomeMissionUsageButton : DordarioCompoundControl
    {
        // ------------------------------------------
        // UI部品. - UI Component -
        // ------------------------------------------
        /// <summary> ボックス. </summary>
        private DordarioShapeView mBoxFrame = null;

        /// <summary> ラベル. </summary>
        private DordarioLabel mLabel = null;

        // ------------------------------------------
        // パブリックプロパティーの宣言. - Declare public property -
        // ------------------------------------------
        /// <summary>
        /// 内容.
        /// </summary>
        public String Text
        {
            set
            {
                // Only the label changes; the control's size requests stay as the constructor set
                // them.
                mLabel.Text = value;
            }
        }

        // ==================================
        //      コンストラクタ
        // ==================================
        /// <summary>
        /// コンストラクタ.
        /// </summary>
        public HomeMissionUsageButton()
        {
            //--------------------------------------
            // 枠 - Frame -
            //--------------------------------------
            mBoxFrame = new DordarioShapeView()
            {
                BorderWidth = 1,
                BorderRadius = 2,
                CornerRadius = 2,
                BackgroundColor = Color.FromRgba(0, 0, 0, 0.5),
                Color = Color.White,
            };
            AbsoluteLayout.SetLayoutFlags(mBoxFrame, AbsoluteLayoutFlags.SizeProportional);
            // SizeProportional with 1,1 stretches the frame over the control's full width and
            // height from the top-left origin, so it follows whatever width the parent assigns.
            AbsoluteLayout.SetLayoutBounds(mBoxFrame, new Rectangle(0, 0, 1, 1));

            //--------------------------------------
            // ラベル - Label -
            //--------------------------------------
            mLabel = new DordarioLabel()
            {
                AutomationId = "ATLabel_HomeMissionUsage",

                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                FontSize = 14,
                TextColor = Color.White,
            };
            AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.PositionProportional);
            // The label keeps its own auto size and is centred both ways by the proportional
            // position 0.5,0.5.
            AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

            // Decision px
            HeightRequest = 50;

            // The frame is added first, so the label is drawn above it.
            Children.Add(mBoxFrame);
            Children.Add(mLabel);

            IBraroVex uiKit = Application.Current as IBraroVex;
            if (uiKit != null)
            {
                IDordarioTheme theme = uiKit.GetTheme();
            }
        }

        //--------------------------------------
        // イベント.
        //--------------------------------------
        public override void OnClicked()
        {
            base.OnClicked();
            Opacity = 1;
            SetOpacityChildren(this, 1f);
        }

        public override void OnCancel()
        {
            base.OnCancel();
            Opacity = 1;
            SetOpacityChildren(this, 1f);
        }

        public override void OnDown()
        {
            // Pressing sets 0.7 on this control and, through SetOpacityChildren, on its children
            // before the base handler runs; OnClicked and OnCancel call their base first and then
            // put both back to 1.
            Opacity = 0.7f;
            SetOpacityChildren(this, 0.7f);
            base.OnDown();
        }
    }
}
