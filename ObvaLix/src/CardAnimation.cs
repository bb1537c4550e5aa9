using System;
using Xamarin.Forms;

namespace ObvaLix
{
    /// <summary>
    /// One step of a card transition. The transition runs a position from 0 to 1; this animation
    /// takes the part from start to end of it, eases it, and passes a value between from and to to
    /// callBack. originAction runs when the position first enters the part, finishAction when it
    /// has passed it.
    /// </summary>
    public class CardAnimation
    {
        readonly double mStart;
        readonly double mEnd;
        readonly Action<double> mCallBack;
        readonly double mFrom;
        readonly double mTo;
        readonly Easing mEasing;
        readonly Action mOriginAction;
        readonly Action mFinishAction;
        readonly bool mRapidlyChangedOutsideOfDurationRange;

        bool mIsStarted;
        bool mIsFinished;

        /// <param name="rapidlyChangedOutsideOfDurationRange">
        /// true: a position outside start..end still gives the nearest end value on every step;
        /// false: outside start..end nothing is called, except the final value once when the
        /// position jumps past end.
        /// </param>
        public CardAnimation(double start, double end, Action<double> callBack, double from = 0, double to = 1,
            Easing easing = null, Action originAction = null, Action finishAction = null,
            bool rapidlyChangedOutsideOfDurationRange = false)
        {
            mStart = start;
            mEnd = end;
            mCallBack = callBack;
            mFrom = from;
            mTo = to;
            mEasing = easing ?? Easing.Linear;
            mOriginAction = originAction;
            mFinishAction = finishAction;
            mRapidlyChangedOutsideOfDurationRange = rapidlyChangedOutsideOfDurationRange;
        }

        /// <summary>
        /// Applies the transition position (0 to 1).
        /// </summary>
        public void Animate(double position)
        {
            if (position < mStart)
            {
                if (mRapidlyChangedOutsideOfDurationRange && mIsStarted)
                {
                    mCallBack?.Invoke(mFrom);
                }
                return;
            }

            if (!mIsStarted)
            {
                mIsStarted = true;
                mOriginAction?.Invoke();
            }

            if (position >= mEnd)
            {
                if (!mIsFinished || mRapidlyChangedOutsideOfDurationRange)
                {
                    mCallBack?.Invoke(mTo);
                }
                if (!mIsFinished)
                {
                    mIsFinished = true;
                    mFinishAction?.Invoke();
                }
                return;
            }

            mIsFinished = false;
            var t = (mEnd > mStart) ? (position - mStart) / (mEnd - mStart) : 1;
            mCallBack?.Invoke(mFrom + (mTo - mFrom) * mEasing.Ease(t));
        }
    }
}
