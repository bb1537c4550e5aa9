/*
 * Builds a spinner from 12 copies of one image, rotated in 30-degree steps and stacked at the
 * centre, and cycles their opacities in a phase-shifted sawtooth. Initialize must be called before
 * StartAnimation, because it fills the image array that the animation callbacks index.
 * StartAnimation commits one long timeline made of 600 ms repeats. AbortAnimation stops the
 * timeline once, then disposes the images and clears them.
 */
using System;
using DORDARIO_Lib;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
    public class AnimLoadingView : AbsoluteLayout
    {
        private double mImageWidth = 126;
        private double mImageHeight = 126;
        bool mAbort = false;
        static string ANIMATION_HANDLE = "ANIMATION_LOADING_VIEW";
        private DordarioImage[] mImage = new DordarioImage[12];
        public AnimLoadingView() : base()
        {
        }

        public void Initialize(string aImageName, double aImageWidth, double aImageHeight)
        {
            WidthRequest = aImageWidth;
            HeightRequest = aImageHeight;
            mImageWidth = aImageWidth;
            mImageHeight = aImageHeight;

            for (int i = 0; i < 12; i++) {
                mImage[i] = new DordarioImage()
                {
                    Source = aImageName,
                    Rotation = -30 * i
                };
                AbsoluteLayout.SetLayoutFlags(mImage[i], AbsoluteLayoutFlags.PositionProportional);
                // Every copy shares the centre and the full image size, so only the rotation tells
                // them apart.
                AbsoluteLayout.SetLayoutBounds(mImage[i], new Rectangle(0.5, 0.5, mImageWidth, mImageHeight));
                Children.Add(mImage[i]);
            }
        }

        public void StartAnimation()
        {
            // fade animation ( total time 600 seconds )
            Animation rootAnimation = new Animation();
            Layout rootView = this;

            double offset = 0;
            AddAlphaAnimation(rootAnimation, 0, offset);
            AddAlphaAnimation(rootAnimation, 6, offset);

            // Each step shifts the phase by 11.6, a sixth of the 69.6 range. Image i and image
            // i+6, which point in opposite directions, share the same phase.
            offset = -11.6;
            AddAlphaAnimation(rootAnimation, 1, offset);
            AddAlphaAnimation(rootAnimation, 7, offset);

            offset = -23.2;
            AddAlphaAnimation(rootAnimation, 2, offset);
            AddAlphaAnimation(rootAnimation, 8, offset);

            offset = -34.8;
            AddAlphaAnimation(rootAnimation, 3, offset);
            AddAlphaAnimation(rootAnimation, 9, offset);

            offset = -46.4;
            AddAlphaAnimation(rootAnimation, 4, offset);
            AddAlphaAnimation(rootAnimation, 10, offset);

            offset = -58;
            AddAlphaAnimation(rootAnimation, 5, offset);
            AddAlphaAnimation(rootAnimation, 11, offset);

            // Start all
            rootAnimation.Commit(this, ANIMATION_HANDLE, 20, 600 * 1000);
        }

        private void AddAlphaAnimation(Animation aAnimation, int aParts, double aOffsetVal)
        {
            // 69.6 + 30.4 = 100. The modulo keeps the result in [0, 69.6), so the opacity stays
            // between 0.304 and just under 1.0.
            const double range = 69.6;

            Action<double> doOpacity = o => {
                // For example, with offset 0: o = 100 gives 169.6 % 69.6 = 30.4, so 0.608; o =
                // 69.6 gives 0, so 0.304.
                var calcVal = ((o + range + aOffsetVal) % range + 30.4) / 100;
                mImage[aParts].Opacity = calcVal;
            };
            // Over a 600,000 ms total with 600 ms steps, this adds 1000 back-to-back segments,
            // each driving o from 100 down to 30.4.
            AnimUtils.AddLoopAnimation(aAnimation, doOpacity, 600 * 1000, 0, 600, 600, 100, 30.4, Easing.Linear);
        }

        public void AbortAnimation()
        {
            // The flag makes a repeat call a no-op. Once aborted, the images are gone and this
            // instance cannot be restarted.
            if (mAbort == false) {
                mAbort = true;
                this.AbortAnimation(ANIMATION_HANDLE);

                for (var i = 0; i < 12; i++) {
                    mImage[i]?.Dispose();
                    mImage[i] = null;
                }
            }
        }
    }
}
