/*
 * Builds a tappable control from a full-size rounded rectangle with a centered white label on top.
 * IsEnable sets the enabled state and the look together, taking the background color and label
 * opacity from readonly fields that only the constructor fills. Press feedback sets opacity 0.7 on
 * the control and, through SetOpacityChildren, on its children when pressed down, and restores 1.0
 * on cancel or click.
 */
using BraroVex;
using Xamarin.Forms;

namespace ObvaLix
{
	/// <summary>
	/// 時計設定ボタン.
	/// </summary>
	class GoToCustomizeButton : DordarioCompoundControl
	{
		private readonly Color mEnabledBackground;
		private readonly Color mDisabledBackground;
		private readonly double mEnabledOpacity;
		private readonly double mDisabledOpacity;
		private DordarioLabel mLabel;
		private DordarioShapeView mBoxFrame;

		/// <summary>
		/// 自動化ツール用ID.
		/// </summary>
		internal string CaptionAutomationId
		{
			set
			{
				this.mLabel.AutomationId = value;
			}
		}
		/// <summary>
		/// ラベルのテキスト.
		/// </summary>
		internal string Text
		{
			set
			{
				this.mLabel.Text = value;
			}
		}
		/// <summary>
		/// ラベルのフォントサイズ.
		/// </summary>
		internal double FontSize
		{
			set
			{
				this.mLabel.FontSize = value;
			}
		}
		/// <summary>
		/// ボタンの有効／無効を切り替える.
		/// </summary>
		internal bool IsEnable
		{
			set
			{
				base.IsEnabled = value;
				if(value)
				{
					this.mBoxFrame.BackgroundColor = mEnabledBackground;
					this.mLabel.Opacity = mEnabledOpacity;
				}
				else
				{
					this.mBoxFrame.BackgroundColor = mDisabledBackground;
					this.mLabel.Opacity = mDisabledOpacity;
				}
			}
		}
		/// <summary>
		/// コンストラクタ.
		/// </summary>
		public GoToCustomizeButton()
		{
			Margin = new Thickness(15, 0);

			//-- 時計設置背景--
			this.mBoxFrame = new DordarioShapeView();
			mBoxFrame.Shape = DordarioShapeView.ShapeType.Rectangle;
			mBoxFrame.BorderWidth = 0;
			mBoxFrame.CornerRadius = 2.0f;
			// Size-proportional bounds of 1x1 at 0,0 stretch the background over the whole
			// control.
			AbsoluteLayout.SetLayoutBounds(mBoxFrame, new Rectangle(0, 0, 1, 1));
			AbsoluteLayout.SetLayoutFlags(mBoxFrame, AbsoluteLayoutFlags.SizeProportional);
			this.Children.Add(mBoxFrame);

			//-- ラベル --
			mLabel = new DordarioLabel();
			mLabel.VerticalOptions = LayoutOptions.Center;
			mLabel.Margin = new Thickness(15, 0);
			mLabel.HorizontalTextAlignment = TextAlignment.Center;
			mLabel.FontSize = 14;
			mLabel.TextColor = Color.White;
			// Proportional position 0.5,0.5 with auto size centers the label, which takes its size
			// from its text.
			AbsoluteLayout.SetLayoutBounds(mLabel, new Rectangle(0.5, 0.5, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));
			AbsoluteLayout.SetLayoutFlags(mLabel, AbsoluteLayoutFlags.PositionProportional);
			this.Children.Add(mLabel);

			// The colors and dimmed opacity are assigned only when the app implements IBraroVex.
			// Otherwise the readonly fields keep their default values, and IsEnable applies those.
			IBraroVex app = Application.Current as IBraroVex;
			if(app != null)
			{
				DordarioTheme theme = App.Model.AppTheme();
				mEnabledBackground = Color.FromHex("#E30B20");
				mDisabledBackground = Color.FromHex("#44030A");
				mEnabledOpacity = 1;
				// The dimmed opacity comes from the theme, while the enabled opacity is fixed at
				// 1.
				mDisabledOpacity = theme.GetOpacity(AppTheme.OPACITY_DIMMED_CONTROL);
				// The background starts in the enabled color; the label opacity stays unchanged
				// until IsEnable is set.
				mBoxFrame.BackgroundColor = mEnabledBackground;
				mLabel.DesignFont = theme.GetDesignFont(AppTheme.FONT_ALPHA_REGULAR);

			}
		}
		/// <summary>
		/// オーバライドメソッド.
		/// </summary>
		public override void OnDown()
		{
			Opacity = 0.7f;
			SetOpacityChildren(this, 0.7f);
			base.OnDown();
		}
		/// <summary>
		/// オーバライドメソッド.
		/// </summary>
		public override void OnCancel()
		{
			base.OnCancel();
			Opacity = 1.0;
			SetOpacityChildren(this, 1.0f);
		}
		/// <summary>
		/// オーバライドメソッド.
		/// </summary>
		public override void OnClicked()
		{
			base.OnClicked();
			Opacity = 1.0;
			SetOpacityChildren(this, 1.0f);
		}
	}
}
