/*
 * Provides a button made of a rounded frame that fills the control, with a centered horizontal row
 * of an image and a label on top of it. Its setters pass values straight to these child views, so
 * they only work after the constructor has built them. Touch feedback comes from changing opacity:
 * pressing dims the control and its children to 0.7, and a click or cancel restores them to 1.0
 * before the base handler runs.
 */
using BraroVex;
using Xamarin.Forms;
namespace ObvaLix
{
    public class WhiteButton : DordarioCompoundControl
    {
        StackLayout mLayout;
        DordarioImage mImage;
        DordarioLabel mLabel;
        DordarioShapeView mBoxFrame;
        public string Text
        {
            set { this.mLabel.Text = value; }
        }

        public double FontSize
        {
            set { mLabel.FontSize = value; }
        }

        public double Spacing
        {
            set { mLayout.Spacing = value; }
        }

        public Color TextColor
        {
            set { mLabel.TextColor = value; }
        }

        /// <summary>
        /// This setter colors the rounded frame, not the control itself.
        /// </summary>
        public Xamarin.Forms.Color BackgroundColor
        {
            set { mBoxFrame.BackgroundColor = value; }
        }

        public WhiteButton()
        {
            mBoxFrame = new DordarioShapeView() {
                BorderWidth = 0.0,
                CornerRadius=2.0f
            };


            AbsoluteLayout.SetLayoutBounds(mBoxFrame, new Rectangle(0.0, 0.0, 1.0, 1.0));
            AbsoluteLayout.SetLayoutFlags(mBoxFrame, AbsoluteLayoutFlags.All);
            this.Children.Add(mBoxFrame);

            mImage = new DordarioImage()
            {              
                VerticalOptions = Xamarin.Forms.LayoutOptions.Center,

            }; 

            // The label is kept to at most two lines, with a margin of 15 on the left and right.
            mLabel = new DordarioLabel()
            {               
                VerticalOptions = Xamarin.Forms.LayoutOptions.Center,
                HorizontalTextAlignment = TextAlignment.Center,
                Margin= new Thickness(15,0,15,0),
                MaxLines = 2,
            };

            this.mLayout = new StackLayout()
            {     
                Orientation = StackOrientation.Horizontal,
                HorizontalOptions = Xamarin.Forms.LayoutOptions.Center,
                Children = { mImage, mLabel }
            };

            // This must follow the creation of mLayout, because the setter writes to
            // mLayout.Spacing.
            Spacing = 15.0;

            // The flags make the bounds proportional, so the row is centered both ways at full
            // width with an automatic height.
            AbsoluteLayout.SetLayoutBounds(mLayout, new Rectangle(0.5, 0.5, 1.0, AbsoluteLayout.AutoSize));
            AbsoluteLayout.SetLayoutFlags(mLayout, AbsoluteLayoutFlags.All);
            this.Children.Add(mLayout);
        }

        public override void OnClicked()
        {
            this.Opacity = 1.0;
            SetOpacityChildren(this, 1.0f);
            base.OnClicked();
        }
        public override void OnCancel()
        {
            this.Opacity = 1.0;
            SetOpacityChildren(this, 1.0f);
            base.OnCancel();
        }
        /// <summary>
        /// Opacity is set on the control and, through SetOpacityChildren, on its children too.
        /// </summary>
        public override void OnDown()
        {
            this.Opacity = 0.7;
            SetOpacityChildren(this, 0.7f);
            base.OnDown();
        }
    }
}
