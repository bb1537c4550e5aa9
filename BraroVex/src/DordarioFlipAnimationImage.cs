/*
 * Cycles an image through numbered sources on a timer that starts each time the image is attached
 * to a parent. A generation counter is bumped on every parent change. It ends any timer left from
 * an earlier attachment, including when the image is removed.
 */
using System;
using Xamarin.Forms;

namespace BraroVex
{
    /// <summary>
    /// Image that flips through FlipAnimationImageCount pictures named FlipAnimationSource_01,
    /// _02, ... once every FlipAnimationDuration milliseconds, FlipAnimationRepeatCount times
    /// (0 repeats for ever), while it is on screen.
    /// </summary>
    public class DordarioFlipAnimationImage : DordarioImage
    {
        public string FlipAnimationSource { get; set; }

        public int FlipAnimationImageCount { get; set; } = 1;

        public int FlipAnimationDuration { get; set; } = 1000;

        public int FlipAnimationRepeatCount { get; set; }

        private int mGeneration;

        protected override void OnParentSet()
        {
            base.OnParentSet();
            int generation = ++mGeneration;
            if (Parent == null || FlipAnimationImageCount <= 0) {
                return;
            }
            int frame = 0;
            Source = FrameSource(frame);
            // The duration is split across the frames: 1000 ms and 4 images give 250 ms per frame.
            // Integer division and Math.Max keep the interval at 1 ms or more.
            var interval = TimeSpan.FromMilliseconds(Math.Max(1, FlipAnimationDuration / FlipAnimationImageCount));
            Device.StartTimer(interval, () => {
                if (generation != mGeneration) {
                    return false;
                }
                frame++;
                // With 4 images and 2 repeats the timer stops once frame reaches 8, leaving frame
                // _04 showing.
                if (FlipAnimationRepeatCount > 0 && frame >= FlipAnimationImageCount * FlipAnimationRepeatCount) {
                    return false;
                }
                // While the image is hidden the frame counter still advances, so the animation
                // keeps its timing.
                if (IsVisible) {
                    Source = FrameSource(frame % FlipAnimationImageCount);
                }
                return true;
            });
        }

        private string FrameSource(int aFrame)
        {
            // The {1:00} format pads to two digits, so frame 0 of source "walk" becomes "walk_01".
            return string.Format("{0}_{1:00}", FlipAnimationSource, aFrame + 1);
        }
    }
}
