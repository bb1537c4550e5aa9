/*
 * Builds a settings page where the user picks the elevation data source and the latitude/longitude
 * display format. The constructor builds the controls once through InitLayout, and UpdateLayout
 * refreshes the two value labels from AppSettings.Instance each time the page starts appearing.
 * Each row comes from CreateLineButton, which puts a title on the left half and a value label on
 * the right half. Tapping a row opens an action sheet, and a recognised choice is written to
 * AppSettings and shown in the label at once. The order of the option arrays defines the stored
 * values.
 */
using System;
using Xamarin.Forms;
using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
	public class SettingsDisplayAppPageQXGX7 : GarrezoAppPage
	{
		// 画面遷移分析用文字列
		protected override string ScreenNameForAnalytics { get { return ScreenNameResources.app_display_settings; } }

		#region コンテンツ
		/// <summary>
		/// Value label for the elevation row. UpdateLayout and the row's tap handler set its text.
		/// </summary>
		private DordarioLabel mElevation;
		#endregion

		#region コンテンツ
		private DordarioLabel mLongitudeLatitude;
		#endregion

        // 設定の選択肢
        private readonly string[] mElevationContents = 
		{
			AppResources.elevation,
			AppResources.altitude_watch_data,
			AppResources.atmospheric_pressure_watch_data
		};
		// 設定の選択肢
		private readonly string[] mLongitudeLatitudeContents = 
		{
			AppResources.decimal_system,
			AppResources.sexagesimal_system
		};
        /// <summary>
        /// Passed as the cancel button of both action sheets. Its text matches no option, so
        /// cancelling leaves the setting unchanged.
        /// </summary>
        private readonly string mCancelCaption = AppResources.cancel;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public SettingsDisplayAppPageQXGX7()
		{
			this.Title = AppResources.app_display_settings;

			// レイアウト
			InitLayout();
		}

		/// <summary>
		/// 画面表示開始直後
		/// </summary>
		protected override void OnAppearingStarted()
		{
			// 継承元の処理
			base.OnAppearingStarted();

			// レイアウト更新
			UpdateLayout();
		}

		/// <summary>
		/// 画面表示完了直後
		/// </summary>
		protected override void OnAppearingFinished()
		{
			// 継承元の処理
			base.OnAppearingFinished();
		}

		/// <summary>
		/// 画面終了開始直後
		/// </summary>
		protected override void OnDisappearingStarted()
		{
			// 継承元の処理
			base.OnDisappearingStarted();
		}

		/// <summary>
		/// 画面終了直後
		/// </summary>
		protected override void OnDisappearingFinished()
		{
			// 継承元の処理
			base.OnDisappearingFinished();
		}

		/// <summary>
		/// レイアウト初期化
		/// </summary>
		private void InitLayout()
		{
			// The theme supplies the value-label text colour and the row background colour.
			var theme = App.Model.AppTheme() ;

			#region ヘルプ
			DordarioLabel aHelp = new DordarioLabel() {
				AutomationId = "ATLabel_Description1",
				LineSpacingExtra = 3,
				Style = SettingsStyle.DescriptionTextStyle(),
				Text = AppResources.set_the_app_display,
				Margin = new Thickness( 15, 45, 15, 30 ),
			} ;
			#endregion
			#region 各ラベル
			// MaxLines 1 with an end ellipsis keeps a long value to one line, because the row
			// height is measured from the title only.
			mElevation = new DordarioLabel() {
				AutomationId = "ATLabel_StateOfElevation",
				TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_SUBTEXT),
				Style = SettingsStyle.SettingCellStatusStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				MaxLines = 1,
				Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
			};
			#endregion
			var aElevation = CreateLineButton(AppResources.elevation_data_source, mElevation, "Elevation") ;
			aElevation.Clicked += async( sender, e ) => {
				
				KeepConnection();	// SSEあり
				
				// Returns the text of the tapped button. When the sheet is cancelled, that text
				// matches none of the options.
				var answere = await DisplayActionSheet(
					null, 
					mCancelCaption,
					null, 
					mElevationContents);

				// The position of the matched option becomes the stored value; for example,
				// picking the second entry stores 1. Any other answer changes neither the setting
				// nor the label.
				if (answere == this.mElevationContents[0]) {
					AppSettings.Instance.DataSourceForElevation = 0;
					this.mElevation.Text = mElevationContents[0];
				} else if (answere == this.mElevationContents[1]) {
					AppSettings.Instance.DataSourceForElevation = 1;
					this.mElevation.Text = mElevationContents[1];
				} else if (answere == this.mElevationContents[2]) {
					AppSettings.Instance.DataSourceForElevation = 2;
					this.mElevation.Text = mElevationContents[2];
				}
			};
			#region 各ラベル
			// Unlike the elevation label, no MaxLines limit is set here.
			mLongitudeLatitude = new DordarioLabel() {
				AutomationId = "ATLabel_StateOfLongitudeLatitude",
				TextColor = theme.GetTextColor(AppTheme.COLOR_CELL_SUBTEXT),
				Style = SettingsStyle.SettingCellStatusStyle(),
				HorizontalTextAlignment = TextAlignment.End,
				Ellipsize = DordarioLabel.DordarioLabelTruncate.End,
			};
			#endregion
			var aLongitudeLatitude = CreateLineButton(AppResources.display_latitude_and_longitude, mLongitudeLatitude, "LongitudeLatitude") ;
			aLongitudeLatitude.Clicked += async( sender, e ) => {

				KeepConnection();	// SSEあり
				
				var answere = await DisplayActionSheet(
					null, 
					mCancelCaption,
					null, 
					mLongitudeLatitudeContents);

				// Option index 0 (decimal) maps to true and index 1 maps to false, matching
				// UpdateLayout.
				if (answere == this.mLongitudeLatitudeContents[0]) {
					AppSettings.Instance.IsDecimalForLongitudeLatitude = true;
					this.mLongitudeLatitude.Text = mLongitudeLatitudeContents[0];
				} else if (answere == this.mLongitudeLatitudeContents[1]) {
					AppSettings.Instance.IsDecimalForLongitudeLatitude = false;
					this.mLongitudeLatitude.Text = mLongitudeLatitudeContents[1];
				}
			};

			// Two rows with separators between them, on the themed cell background.
			var aLine = new StackLayout() { 
				Spacing = 0,
				BackgroundColor = theme.GetBackgroundColor(AppTheme.COLOR_CELL),
				Children = {
					new DordarioSeparator(),
				   	aElevation,
				   	new DordarioSeparator() {
				   		Style = SettingsStyle.SettingLineSeparatorStyle(),
				   	},
				   	aLongitudeLatitude,
					new DordarioSeparator(),
				},
			} ;
			// Width is fixed to the navigation content area, the same width CreateLineButton
			// halves.
			var aStack = new StackLayout { 
				WidthRequest = App.Model.Navigation.ContentsArea.Width,
				Spacing = 0,
				Children = { aHelp, aLine }
			} ;
			this.Content = aStack;
		}

		/// <summary>
		/// レイアウト更新
		/// </summary>
		private void UpdateLayout()
		{
			// The stored value indexes the array directly, so it must be 0 to 2, or this line
			// throws.
			this.mElevation.Text = mElevationContents[AppSettings.Instance.DataSourceForElevation];
			this.mLongitudeLatitude.Text = 
				AppSettings.Instance.IsDecimalForLongitudeLatitude ? 
							mLongitudeLatitudeContents[0] : 
			                mLongitudeLatitudeContents[1];
		}

		/// <summary>
		/// 設定用１行ボタンの作成
		/// </summary>
		/// <param name="aTitle">タイトル</param>
		/// <param name="aLabelValue">値表示用ラベル</param>
		public static DordarioSettingLineButton CreateLineButton(string aTitle, DordarioLabel aLabelValue, string automationID)
		{
			var theme = App.Model.AppTheme() ;
			// For example, a 360-wide area gives 180. The title then sits at x 15 with width 165,
			// and the value sits at x 180 with width 165, leaving a 15 right margin.
			var valueWidth = App.Model.Navigation.ContentsArea.Width / 2;
			#region 名称表示用
			DordarioLabel aLabelTitle = new DordarioLabel() {
				AutomationId = "ATLabel_" + automationID,
				Text = aTitle,
				Style = SettingsStyle.SettingCellNameStyle(),
				LineSpacingExtra = 3,
			} ;
			#endregion
			double aCalcWidth = DependencyService.Get<IDependencyUtils>().GetMeasureText(aLabelTitle);
			// Measured at the same width the title's layout bounds use, so a wrapped title yields
			// a taller row.
			double aCalcHeight = DependencyService.Get<IDependencyUtils>().GetHeight2(aLabelTitle, valueWidth - 15); 			// 右側に値を表示する分
			
			// 配置
			{
				// YProportional makes only y proportional, so 0.5 centres the label vertically
				// while x and width stay absolute.
				AbsoluteLayout.SetLayoutFlags(
					aLabelTitle,
					AbsoluteLayoutFlags.YProportional);
				AbsoluteLayout.SetLayoutBounds(
					aLabelTitle,
					new Rectangle(15, 0.5, valueWidth - 15, AbsoluteLayout.AutoSize));
			}
			{
				AbsoluteLayout.SetLayoutFlags(
					aLabelValue,
					AbsoluteLayoutFlags.YProportional);
				AbsoluteLayout.SetLayoutBounds(
					aLabelValue,
					new Rectangle(valueWidth, 0.5, valueWidth - 15, AbsoluteLayout.AutoSize));
			}

			// Adds 15 of padding above and below; for example, a 20-high title gives a 50-high
			// row.
			double height = 15 + aCalcHeight + 15 ;
			
			var tempResult = new DordarioSettingLineButton() {
				AutomationId = "ATButton_" + automationID,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = height,
				Children =
				{
					aLabelTitle,
					aLabelValue
				}
			};

			// The caller attaches the Clicked handler and places the button in its layout.
			return tempResult;
		}
	}
}
