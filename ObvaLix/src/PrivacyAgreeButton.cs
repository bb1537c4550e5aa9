/*
 * A compound control acting as the consent page's bottom button, holding one centered label.
 * CurrentState chooses the background, text color and label opacity from theme colors read once in
 * the constructor. The touch handlers dim the whole control while it is pressed and restore the
 * Ready look after release.
 */
using Xamarin.Forms;
using BraroVex;

namespace ObvaLix
{
	class PrivacyAgreeButton : DordarioCompoundControl
	{
		internal string Text
		{
			set
			{
				mLabel.Text = value;
			}
		}

		internal enum State
		{
			Disabled,
			Ready,
			Enabled
		}

		/// <summary>
		/// Ready keeps the disabled background but switches to the enabled text color with the
		/// label at 30% opacity, so it differs from Disabled only in text color and fade.
		/// </summary>
		internal State CurrentState
		{
			get
			{
				return mState;
			}
			set
			{
				mState = value;
				switch (value)
				{
					case State.Disabled:
						BackgroundColor = mDisabledBackground;
						mLabel.TextColor = mDisabledText;
						mLabel.Opacity = 1;
						break;
					case State.Ready:
						BackgroundColor = mDisabledBackground;
						mLabel.TextColor = mEnabledText;
						mLabel.Opacity = 0.3;
						break;
					case State.Enabled:
						BackgroundColor = mEnabledBackground;
						mLabel.TextColor = mEnabledText;
						mLabel.Opacity = 1;
						break;
				}
			}
		}

		readonly Color mEnabledBackground;
		readonly Color mDisabledBackground;
		readonly Color mEnabledText;
		readonly Color mDisabledText;

		DordarioLabel mLabel;

		State mState;

		public PrivacyAgreeButton()
		{
			mLabel = new DordarioLabel()
			{
				HorizontalTextAlignment = TextAlignment.Center,
				VerticalTextAlignment = TextAlignment.Center,
				InputTransparent = true,
				FontSize = 14,
				MinimumFontSize = 8,
				MaxLines = 2,
				LineSpacingExtra = 3
			};
			Children.Add(mLabel);

			// When the app does not implement IBraroVex, the colors stay at their defaults and
			// no initial state is applied.
			IBraroVex braroVex = Application.Current as IBraroVex;
			if(braroVex != null)
			{
				IDordarioTheme theme = braroVex.GetTheme();
				mEnabledBackground = theme.GetBackgroundColor(AppTheme.COLOR_PRIVACY_ABLED);
				mDisabledBackground = theme.GetBackgroundColor(AppTheme.COLOR_PRIVACY_DISABLED);
				mEnabledText = theme.GetTextColor(AppTheme.COLOR_SEND_WATCH);
				mDisabledText = theme.GetTextColor(AppTheme.COLOR_SEND_DISABLED);
				mLabel.DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR);
				// Applying Disabled here gives the label its first colors. A caller's object
				// initializer, as used on the consent page, runs after this and may set the state
				// again.
				CurrentState = State.Disabled;
			}
		}

		public override void OnDown()
		{
			// Pressing dims the control and its children to 0.7, and the cancel and click handlers
			// reset both to 1.
			Opacity = 0.7f;
			SetOpacityChildren(this, 0.7f);
			base.OnDown();
		}

		public override void OnCancel()
		{
			base.OnCancel();
			Opacity = 1;
			SetOpacityChildren(this, 1.0f);
			// Resetting the children to 1 also overwrites the label's 0.3 from the Ready state, so
			// that value is put back here, and OnClicked does the same.
			if (mState == State.Ready)
				mLabel.Opacity = 0.3;
		}

		public override void OnClicked()
		{
			base.OnClicked();
			Opacity = 1;
			SetOpacityChildren(this, 1.0f);
			if (mState == State.Ready)
				mLabel.Opacity = 0.3;
		}

		protected override void LayoutChildren(double x, double y, double width, double height)
		{
			// The label is stretched over the control's full bounds, so its centered alignment
			// centers the text within the button.
			base.LayoutChildren(x + 0 , y, width - 0, height);
			AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0, 0, width, height));
		}
	}
}
