/*
 * Runs a card's page entrance animation and keeps it in step with loading the card's data. When an
 * appearing transition begins, InitTransitionAnimations either starts the animation at once or,
 * while data is still being read, clears old data, prepares the animation and defers it until
 * UpdateDisplayData is called. The paths that end an animation clear the IsAnimation flag on each
 * registered control state and report to OnFinishPageAnimation whether it was aborted. On the hide
 * paths every registered control is set to opacity zero.
 */
using System.Collections.Generic;
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
	abstract class CardItemMZ1 : CardItem
	{
		/// <summary>
		/// Pairs a View with per-control flags; SetControlStateAnimationForAll sets IsAnimation to
		/// true while the page animation is prepared and back to false when it ends.
		/// </summary>
		protected abstract class CardUIControlState
		{
			public View Control { get; }

			public abstract bool IsEnabledState { get; }
			public bool IsAnimation { set { mIsAnimation = value; } }
			public bool IsEnabled { get { return mIsEnabled; } }

			bool mIsAnimation = false;
			bool mIsEnabled = true;
			bool mIsVisible = true;
			public CardUIControlState(View aControl) { Control = aControl; }
		}

		protected enum DataRetrievalState
		{
			NoData = 0,
			DataReading = 1,
			DataRead = 2,
			Error = 3,
		}

		protected abstract uint PageAnimDuration { get; }
		
		/// <summary>
		/// Set in OnAppearingStarted and cleared in OnDisappearingStarted; the animation is only
		/// started while it is true.
		/// </summary>
		bool IsAppearingStarted = false;
		/// <summary>
		/// Name returned by Owner.StartAnimation, non-null while the animation runs;
		/// OnAnimationAborted compares against it to recognise this card's animation.
		/// </summary>
		string mPageAnimName = null;
		/// <summary>
		/// True when the animation is prepared but waits for data, so UpdateDisplayData starts it
		/// instead of OnTransitionAnimationFinished finishing it.
		/// </summary>
		bool mDelayPageAnim = false;

		protected abstract void ClearData();
		protected abstract void OnUpdateDisplayData(bool aIsDelayAnimation);

		protected abstract void UpdateDataRetrievalState(DataRetrievalState state);
		protected DataRetrievalState CardUIDataState { get; set; }
		/// <summary>
		/// Stores the state before calling the subclass hook, so the hook already reads the new
		/// CardUIDataState.
		/// </summary>
		protected void SetDataRetrievalState(DataRetrievalState state)
		{
			CardUIDataState = state;
			UpdateDataRetrievalState(state);
		}

		/// <summary>
		/// When data arrives during a deferred animation, it is displayed and then animated;
		/// otherwise, on the current card, the data is shown and reported as an aborted animation.
		/// </summary>
		protected void UpdateDisplayData()
		{
			DebugOut("UpdateDisplayData -> OnUpdateDisplayData(" + mDelayPageAnim + ")");
			OnUpdateDisplayData(mDelayPageAnim);
			if (mDelayPageAnim)
            {
				StartPageAnimation();
			}
            else
            {
				if (CardNavigation.CurrentCard == this)
				{
					SetControlStateAnimationForAll(false);
					OnFinishPageAnimation(true);
				}
			}
		}

		Animation				mPageAnimation = null;

		protected abstract Animation OnInitPageAnimation();
		protected abstract void OnFinishPageAnimation(bool aAnimationAborted);

		/// <summary>
		/// Keyed by View; AddControlState uses Add, so registering the same View twice throws, and
		/// FindControlState throws for a View never registered.
		/// </summary>
		Dictionary<View, CardUIControlState> mControlState = new Dictionary<View, CardUIControlState>();

		public CardItemMZ1()
		{
			PageShowAnimDuration=1;
			PageHideAnimDuration=1;
		}
		
		public override void OnAppearingStarted(bool isPageTransition = false)
		{
			DebugOut("OnAppearingStarted");
			base.OnAppearingStarted(isPageTransition);
			IsAppearingStarted = true;
		}
		public override void OnDisappearingStarted(bool isPageTransition = false)
		{
			DebugOut("OnDisappearingStarted");
			base.OnDisappearingStarted(isPageTransition);
			// Only hides when an animation is prepared or running, aborting it first so the finish
			// is reported before opacity drops.
			if (mPageAnimName != null || mPageAnimation != null)
			{
				AbortPageAnimation();

				foreach (KeyValuePair<View, CardUIControlState> pair in mControlState)
				{
					View				control = pair.Key;
					CardUIControlState	state = pair.Value;

					control.Opacity = 0;
				}
			}
			mDelayPageAnim = false;
			IsAppearingStarted = false;
		}

		
		public override void InitTransitionAnimations(bool willAppear, bool aAnimate)
		{
			DebugOut("InitTransitionAnimations: " + CardUIDataState.ToString());
			DORDARIO_Lib.Log.Debug("", "HomeStepTrackerQXVQ6.TransitionAnimations({0})", willAppear);

			base.InitTransitionAnimations(willAppear, aAnimate);

			mDelayPageAnim = false;

			// Appearing with data still being read defers the animation; with any other data state
			// it starts now.
			if ( willAppear && IsAppearingStarted)
			{
				if (CardUIDataState != DataRetrievalState.DataReading)
				{
					DebugOut("InitTransitionAnimations1");
					SetControlStateAnimationForAll(true);
					InitPageAnimation();
					StartPageAnimation();
				}
				else
				{
					DebugOut("InitTransitionAnimations2");
					ClearData();
					SetControlStateAnimationForAll(true);
					InitPageAnimation();
					mDelayPageAnim = true;
				}
			}
			else
			{
				DebugOut("InitTransitionAnimations hide");
				foreach (KeyValuePair<View, CardUIControlState> pair in mControlState)
				{
					View				control = pair.Key;
					control.Opacity = 0;
				}
			}
		}

		
		public override void OnTransitionAnimationFinished(bool willAppear)
		{
			DebugOut("OnTransitionAnimationFinished: " + willAppear);
			base.OnTransitionAnimationFinished(willAppear);

			if (willAppear)
			{
				// データ表示がまだの時は、データ読込完了後に/Animationを開始するので、ここでは処理を行わない
				if (mDelayPageAnim == false)
				{
					// データ表示中は、表示アニメ中に値の更新を行わない。ここで、データの更新を行う
					OnFinishPageAnimation(false);
				}
			}
			else
			{
				foreach (KeyValuePair<View, CardUIControlState> pair in mControlState)
				{
					View				control = pair.Key;
					CardUIControlState	state = pair.Value;

					control.Opacity = 0;
				}
			}
		}

		/// <summary>
		/// Aborts of animations with other names leave this card's state untouched.
		/// </summary>
		public override void OnAnimationAborted(string name)
		{
			DebugOut("OnAnimationAborted : " + name);
			DORDARIO_Lib.Log.Debug("", "HomeStepTrackerQXVQ6.OnAnimationAborted({0})", name);

			base.OnAnimationAborted(name);
			if (name == mPageAnimName)
			{
				SetControlStateAnimationForAll(false);
				mPageAnimName = null;
				mDelayPageAnim = false;
				OnFinishPageAnimation(true);
			}
		}
		protected void InitPageAnimation()
		{
			DebugOut("InitPageAnimation");
			AbortPageAnimation();

			mPageAnimation = OnInitPageAnimation();
		}
		/// <summary>
		/// A running animation is aborted through the owner by name; one only prepared, with no
		/// name yet, is finished here directly as aborted.
		/// </summary>
		protected void AbortPageAnimation()
		{
			DebugOut("AbortPageAnimation : " + mPageAnimName);
			if (mPageAnimName != null)
			{
				CardNavigation.Owner.AbortAnimation(mPageAnimName);
			}
			else
			{
				if (mPageAnimation != null)
				{
					SetControlStateAnimationForAll(false);
					mPageAnimName = null;
					mDelayPageAnim = false;
					OnFinishPageAnimation(true);
				}
			}
		}
		void StartPageAnimation()
		{
			DebugOut("StartPageAnimation1");
			if (IsAppearingStarted)
			{
				if (mPageAnimation != null)
				{
					// The completion callback resets all animation state before reporting a normal
					// finish.
					mPageAnimName = CardNavigation.Owner.StartAnimation(mPageAnimation, PageAnimDuration, null, () =>
					{
						DebugOut("StartAnimation finished");
						mPageAnimation = null;
						mPageAnimName = null;
						mDelayPageAnim = false;
						SetControlStateAnimationForAll(false);
						OnFinishPageAnimation(false);
					}, 30);
				}
				else
				{
					// OnInitPageAnimation returned no animation, so the finish is reported at once
					// as not aborted.
					mPageAnimation = null;
					mPageAnimName = null;
					mDelayPageAnim = false;
					SetControlStateAnimationForAll(false);
					OnFinishPageAnimation(false);
				}
				DebugOut("StartPageAnimation2 : " + mPageAnimName);
			}
			else
				mDelayPageAnim = false;
		}

		protected void AddControlState(CardUIControlState aControlState)
		{
			mControlState.Add(aControlState.Control, aControlState);
		}

		protected void SetControlStateAnimationForAll(bool isAnimation)
		{
			foreach (KeyValuePair<View, CardUIControlState> pair in mControlState)
			{
				CardUIControlState state = pair.Value;
				state.IsAnimation = isAnimation;
			}
		}

		protected CardUIControlState FindControlState(View aControl)
		{
			return mControlState[aControl];
		}

		public void DebugOut(string message)
		{
		}
	}
}
