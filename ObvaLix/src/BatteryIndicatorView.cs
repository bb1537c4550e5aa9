/*
 * Shows the watch battery level as a themed image and makes the charge-related levels blink.
 * Setting BatteryLevel to a new value picks an image key, stops any running blink and leaves
 * mRepeat true. StartAnimationIfNecessary then runs a 2000 ms fade-out-and-in on the given
 * IAnimatable, which restarts itself after each cycle until it is stopped or aborted.
 * StopAnimation ends the loop and restores full opacity.
 */
using BraroVex;
using DORDARIO_Lib;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// The watch's battery level shown in the home page's navigation bar. A level that needs
    /// charging blinks; the blink is driven by the owner page (aAnimatable) and reported to the
    /// handler as the opacity of each frame.
    /// </summary>
    public class BatteryIndicatorView : DordarioImage
    {
        public delegate void OnBatteryAnimationHandler(double aValue);

        private const string ANIMATION_NAME = "ANIMATION_BATTERY_INDICATOR";

        private readonly IAnimatable mAnimatable;
        private WatchConstants.BatteryLevel mBatteryLevel = WatchConstants.BatteryLevel.Unknown;
        /// <summary>
        /// The blink restarts itself after each cycle while this is true.
        /// </summary>
        protected bool mRepeat;

        public BatteryIndicatorView(IAnimatable aAnimatable)
        {
            mAnimatable = aAnimatable;
            WidthRequest = 40;
            HeightRequest = 40;
            Aspect = Aspect.AspectFit;
            UpdateIndicatorImage();
        }

        internal WatchConstants.BatteryLevel BatteryLevel
        {
            get { return mBatteryLevel; }
            set
            {
                // An equal value returns early, so a blink that is already running keeps going.
                if (value != mBatteryLevel)
                {
                    mBatteryLevel = value;
                    UpdateIndicatorImage();
                }
            }
        }

        /// <summary>
        /// インジケーターの画像を更新する.
        /// </summary>
        protected virtual void UpdateIndicatorImage()
        {
            // The theme is read on each update, so the image follows whichever theme is current.
            DordarioTheme theme = App.Model.AppTheme();
            string key;
            // LEVEL_6 and LEVEL_5 share one image; any value not listed here, Unknown included,
            // gets the unknown image.
            switch (BatteryLevel)
            {
                case WatchConstants.BatteryLevel.LEVEL_6:
                case WatchConstants.BatteryLevel.LEVEL_5:
                    key = AppTheme.IMAGE_BATTERY_LEVEL1;
                    break;
                case WatchConstants.BatteryLevel.LEVEL_4:
                    key = AppTheme.IMAGE_BATTERY_LEVEL2;
                    break;
                case WatchConstants.BatteryLevel.LEVEL_3:
                    key = AppTheme.IMAGE_BATTERY_LEVEL3;
                    break;
                case WatchConstants.BatteryLevel.LEVEL_2:
                    key = AppTheme.IMAGE_BATTERY_LEVEL4;
                    break;
                case WatchConstants.BatteryLevel.LEVEL_1:
                    key = AppTheme.IMAGE_BATTERY_LEVEL5_CHARGETRY;
                    break;
                case WatchConstants.BatteryLevel.LEVEL_0:
                    key = AppTheme.IMAGE_BATTERY_LEVEL5_CHARGENOW;
                    break;
                case WatchConstants.BatteryLevel.LEVEL_CHARGE:
                    key = AppTheme.IMAGE_BATTERY_LEVEL5;
                    break;
                default:
                    key = AppTheme.IMAGE_BATTERY_UNKNOWN;
                    break;
            }
            // A blink for the old level is stopped here; the caller must call
            // StartAnimationIfNecessary again to blink the new image.
            StopAnimation();
            // Leaving mRepeat true makes the next StopAnimation call abort and reset opacity, even
            // if no blink was started.
            mRepeat = true;
            Source = theme.GetImageString(key);
        }

        /// <summary>
        /// 必要に応じて、アニメーションを開始. Only a level that asks for charging blinks.
        /// </summary>
        internal void StartAnimationIfNecessary(OnBatteryAnimationHandler aHandler = null)
        {
            // Aborting first stops repeated calls from stacking two animations under the same
            // name.
            mAnimatable.AbortAnimation(ANIMATION_NAME);
            if (BatteryLevel == WatchConstants.BatteryLevel.LEVEL_0
                || BatteryLevel == WatchConstants.BatteryLevel.LEVEL_1
                || BatteryLevel == WatchConstants.BatteryLevel.LEVEL_CHARGE)
            {
                mRepeat = true;
                Animation animation = new Animation();
                // One 2000 ms cycle fades out over the first half and back in over the second.
                animation.Add(0.0, 0.5, new Animation(v => SetBlinkOpacity(v, aHandler), 1, 0, Easing.Linear));
                animation.Add(0.5, 1.0, new Animation(v => SetBlinkOpacity(v, aHandler), 0, 1, Easing.Linear));
                // At 16 ms per frame, a 2000 ms cycle is about 125 frames. The finish callback
                // starts a new cycle only while mRepeat holds and the cycle ran to its end.
                animation.Commit(
                    mAnimatable,
                    ANIMATION_NAME,
                    16, 2000,
                    Easing.Linear,
                    (f, aborted) => { if (mRepeat && !aborted) { StartAnimationIfNecessary(aHandler); } },
                    null
                );
            }
        }

        /// <summary>
        /// アニメーション停止.
        /// </summary>
        internal void StopAnimation()
        {
            // The guard makes a second call do nothing, so opacity is reset only once per stop.
            if (mRepeat)
            {
                mRepeat = false;
                mAnimatable.AbortAnimation(ANIMATION_NAME);
                Opacity = 1.0;
            }
        }

        private void SetBlinkOpacity(double aValue, OnBatteryAnimationHandler aHandler)
        {
            // Opacity is set before the handler runs, so the handler sees the view already at this
            // frame's value.
            Opacity = aValue;
            aHandler?.Invoke(aValue);
        }
    }
}
