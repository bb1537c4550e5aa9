/*
 * Android implementation of IDependencyUtils, registered with the Xamarin.Forms dependency service
 * through the assembly attribute above, so shared code reaches these platform services through
 * that interface. It measures label text in dp, using Paint, TextView and StaticLayout and
 * converting between dp and pixels with the display density. It reads licence, EULA, privacy and
 * warranty text from APK assets, composes and captures bitmaps into the app's private
 * "drawing_cache" directory, and forwards many screen requests to the watch-feature library
 * singletons. It also opens system settings and pickers, checks permissions, shows native dialogs,
 * exports or shares event logs and builds a diagnostic report. Two fields each hold one pending
 * callback: a starting call sets it and the matching result handler clears it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using AndroidX.Core.Content;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Locations;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using DORDARIO_Lib;
using DORDARIO_Lib.Droid;
using BraroVex;
using BraroVex.Droid;
using DordarioEventLogger;
using SyvoVik;
using SyvoVik.FrogMan;
using SyvoVik.GravityMaster;
using SyvoVik.GarreZo;
using SyvoVik.GarreZo.Native;
using SyvoVik.MudMaster;
using SyvoVik.MudMaster.Native;
using SyvoVik.Rangeman;
using SyvoVik.StepTracker;
using SyvoVik.Droid;
using ObvaLix.Resx;
using Java.IO;
using Java.Lang;
using Java.Util;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Environment = Android.OS.Environment;
using Application = Android.App.Application;
using View = Android.Views.View;
using Point = Android.Graphics.Point;
using Layout = Android.Text.Layout;
using Log = DORDARIO_Lib.Log;
using StringBuilder = System.Text.StringBuilder;
using Thread = System.Threading.Thread;
using LocationManager = Android.Locations.LocationManager;

[assembly: Xamarin.Forms.Dependency(typeof(ObvaLix.Droid.DependencyUtilsImpl))]

namespace ObvaLix.Droid
{
	/// <summary>
	/// Every measuring method converts the font size from dp to pixels with DisplayMetrics.Density
	/// before measuring, and divides the result by the same factor, so callers always pass and
	/// receive dp values.
	/// </summary>
	public class DependencyUtilsImpl : IDependencyUtils
	{
		/// <summary>
		/// Receiver for the pending music-pick result. LunchMusicPicker sets it and
		/// OnActivityResult clears it after one delivery, so only one pick can be waiting; a second
		/// launch replaces the first receiver.
		/// </summary>
		private IDordarioMusicPicker mCallback;
		/// <summary>
		/// Completion action for the export that is running. ExportEventLogs stores it and
		/// Logger_LogExported invokes it once and then clears it.
		/// </summary>
		private Action mOnFinishedExport;

		/// <summary>
		/// Takes the label's own text, design font and size; the result is the single-line width in
		/// dp, with no wrapping.
		/// </summary>
		public double GetMeasureText(DordarioLabel aLabel)
		{
			return GetMeasureTextImpl(aLabel.Text, aLabel.DesignFont, aLabel.FontSize);
		}

		double IDependencyUtils.GetMeasureText(string aText, string aDesignFont, double aFontSize)
		{
			return GetMeasureTextImpl(aText, aDesignFont, aFontSize);
		}

		/// <summary>
		/// Gives the same result as the three-argument overload for the same text, font and size.
		/// </summary>
		double IDependencyUtils.GetMeasureText(string aText, string aDesignFont, DordarioLabel.DordarioLabelFontFamily aNonJapaneseFontFamily, double aFontSize)
		{
			return GetMeasureTextImpl(aText, aDesignFont, aFontSize);
		}

		/// <summary>
		/// Example: size 14 dp at density 3 sets a 42 px text size; a measured width of 300 px
		/// comes back as 100 dp. The Typeface and Paint are disposed when the using blocks end.
		/// </summary>
		private double GetMeasureTextImpl(string aText, string aDesignFont, double aFontSize)
		{
			double width = -1;

			using (Typeface designFontTypeface = CreateDesignFont(aDesignFont)) {
				using (Paint paint = new Paint()) {
					double density = Application.Context.Resources.DisplayMetrics.Density; // 乗変換係数
					paint.SetTypeface(designFontTypeface);
					paint.TextSize = (float)(aFontSize * density);
					width = paint.MeasureText(aText);
					width /= density;
				}
			}

			return width;
		}

		/// <summary>
		/// Returns the font's descent (the distance below the baseline, positive) in dp for the
		/// given font and size, measured the same way as GetMeasureTextImpl.
		/// </summary>
		double IDependencyUtils.GetFontMetricsDescent(string aDesignFont, double aFontSize)
		{
			double descent = -1;

			using (Typeface designFontTypeface = CreateDesignFont(aDesignFont)) {
				using (Paint paint = new Paint()) {
					double density = Application.Context.Resources.DisplayMetrics.Density; // 乗変換係数
					paint.SetTypeface(designFontTypeface);
					paint.TextSize = (float)(aFontSize * density);
					// FontMetrics values are in pixels at the scaled size, so dividing by density
					// returns dp.
					descent = paint.GetFontMetrics().Descent / density;
				}
			}

			return descent;
		}

		/// <summary>
		/// Gives the same result as the two-argument overload for the same font and size.
		/// </summary>
		double IDependencyUtils.GetFontMetricsDescent(string aDesignFont, DordarioLabel.DordarioLabelFontFamily aNonJapaneseFontFamily, double aFontSize)
		{
			double descent = -1;

			using (Typeface designFontTypeface = CreateDesignFont(aDesignFont)) {
				using (Paint paint = new Paint()) {
					double density = Application.Context.Resources.DisplayMetrics.Density; // 乗変換係数
					paint.SetTypeface(designFontTypeface);
					paint.TextSize = (float)(aFontSize * density);
					descent = paint.GetFontMetrics().Descent / density;
				}
			}

			return descent;
		}

		/// <summary>
		/// Estimates the label's height by wrapping its text greedily, one character at a time,
		/// against aWidth. A negative aWidth skips wrapping and yields a single line. The result is
		/// the number of lines multiplied by the line height, in dp.
		/// </summary>
		double IDependencyUtils.GetHeight(DordarioLabel aLabel, double aWidth)
		{
			double height = -1;

			using (Typeface designFontTypeface = CreateDesignFont(aLabel.DesignFont)) {
				using (Paint paint = new Paint()) {
					// 文字列
					string text = aLabel.Text;

					// 文字列サイズ
					double density = Application.Context.Resources.DisplayMetrics.Density; // 乗変換係数
					paint.SetTypeface(designFontTypeface);
					paint.TextSize = (float)(aLabel.FontSize * density);

					// フォントメトリクス
					var fontMetrics = paint.GetFontMetrics();
					float ascent = fontMetrics.Ascent;
					// Ascent is negative, so descent minus ascent is the full line height in
					// pixels; the variable holds that height and not the descent alone.
					double descent = fontMetrics.Descent - ascent;

					// 高さ
					height = 0;

					// 折り返し
					if (aWidth >= 0) {
						// The wrap width is converted to pixels so it can be compared with
						// Paint.MeasureText, which measures in pixels.
						double maxWidth = aWidth * density;
						int currentChar = 0;
						string currentText = "";

						// Each pass measures the text from the start of the current line up to
						// character i. When that exceeds maxWidth, the line breaks before
						// character i-1 and one line height is added. The last partial line is
						// added after the loop. Example: "ABCD" where only three characters fit
						// gives a break at index 3, so the height is two lines.
						for (int i = 1; i <= text.Length; i++) {
							currentText = text.Substring(currentChar, i - currentChar);
							if (paint.MeasureText(currentText) > maxWidth) {
								// The character that overflowed starts the next line, so that
								// line's measuring begins at i-1 and not at i.
								currentChar = i - 1;
								height += descent;
								currentText = text.Substring(currentChar, 1);
							}
						}
					}

					// 算出
					height += descent;

					// 乗変換係数で割る
					height /= density;
				}
			}

			return height;
		}

		/// <summary>
		/// Measures height with a real TextView set up the same way as the rendered label.
		/// Properties, auto-shrink and middle truncation are applied first, so the measured text
		/// and font size match what is shown. The result is MeasuredHeight converted to dp.
		/// </summary>
		double IDependencyUtils.GetHeight2(DordarioLabel aLabel, double aWidth)
		{
			double rtnHeight = -1;
			// Usable width after the horizontal margins. Example: aWidth 200 with margins 10 and
			// 10 gives 180 dp, which is 360 px at density 2. When aWidth is negative this stays
			// negative, so FitText and UpdateMultilineEllipsize return without changes.
			double tWidth = aWidth - aLabel.Margin.Left - aLabel.Margin.Right;

			using (Typeface tDesignFontTypeface = CreateDesignFont(aLabel.DesignFont)) {
				// density
				float density = Application.Context.Resources.DisplayMetrics.Density; // 乗変換係数

				// ビューの生成と設定
				TextView textView = new TextView(Application.Context);
				textView.Text = aLabel.Text;
				textView.SetTextSize(ComplexUnitType.Dip, (float)aLabel.FontSize);
				textView.Typeface = tDesignFontTypeface;
				textView.SetIncludeFontPadding(false);
				// UpdateProperty must run before FitText. FitText reads the line count from the
				// TextView's line spacing and padding-related settings, and those are set here.
				UpdateProperty(aLabel, textView);

				// FitText対応
				FitText(aLabel, textView, tWidth * density);

				// Ellipsize対応
				UpdateMultilineEllipsize(aLabel, textView, tWidth * density);

				// サイズ算出
				int widthMeasureSpec =
					aWidth < 0 ?
						View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified) : // 未指定
						View.MeasureSpec.MakeMeasureSpec((int)(tWidth * density), MeasureSpecMode.Exactly); // ピッタリ(aWidth)
				// Width is exactly tWidth in pixels, or unspecified when aWidth is negative.
				// Height is unspecified, so MeasuredHeight is the full height of the wrapped text
				// rather than a clipped one.
				int heightMeasureSpec = View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified); // 未指定

				// サイズ算出
				textView.Measure(widthMeasureSpec, heightMeasureSpec);

				// 高さ
				rtnHeight = textView.MeasuredHeight / density;
			}

			return rtnHeight;
		}

		/// <summary>
		/// Example: a real display height of 2400 px at density 3 returns 800 dp.
		/// </summary>
		double IDependencyUtils.GetSplashScreenHeight()
		{
			Context context = Application.Context;

			// density
			float density = context.Resources.DisplayMetrics.Density; // 乗変換係数

			// Window
			Display display = context.GetSystemService("window").JavaCast<IWindowManager>().DefaultDisplay;
			Point point = new Point();
			display.GetRealSize(point); // includes window decorations (status bar/button bar)
			return point.Y / density;
		}

		/// <summary>
		/// Copies the label's MaxLines, line spacing and padding onto the TextView. Label values
		/// are in dp and are multiplied by density here, because TextView setters take pixels.
		/// </summary>
		private void UpdateProperty(DordarioLabel aLabel, TextView aTextView)
		{
			//Density
			float density = Application.Context.Resources.DisplayMetrics.Density; // 乗変換係数

			// MaxLines
			if (aLabel.MaxLines > 0) {
				// A MaxLines of zero or less leaves the TextView's own line limit unchanged.
				aTextView.SetMaxLines(aLabel.MaxLines);
			}

			// Multiline
			if (aLabel.MaxLines > 1) {
				// Single-line mode is turned off only when more than one line is allowed; with
				// MaxLines 1 or unset, the TextView keeps its current setting.
				aTextView.SetSingleLine(false);
			}

			// LineSpacingExtra
			double descent = GetFontMetricDescent(aLabel, aTextView); // フォントメトリクスのdescent
			// Example: LineSpacingExtra 6 dp and a descent of 3.5 dp give 2.5 dp, which is 5 px at
			// density 2. Any result below zero is clamped to 0, so the spacing is never reduced.
			float lineSpacingExtra = (float)System.Math.Max(aLabel.LineSpacingExtra - descent, 0); // 補正対象は常に0以上
			aTextView.SetLineSpacing(lineSpacingExtra * density, aTextView.LineSpacingMultiplier);

			// Padding (LineSpacingExtra追加分を考慮)
			Thickness padding = aLabel.Padding;
			// Each side is rounded to the nearest pixel on its own, so the four sides can differ
			// from their dp values by up to half a pixel each.
			int paddingBottom = (int)System.Math.Round(padding.Bottom * density);
			int paddingTop = (int)System.Math.Round(padding.Top * density);
			int paddingRight = (int)System.Math.Round(padding.Right * density);
			int paddingLeft = (int)System.Math.Round(padding.Left * density);
			double linespacingextra = aLabel.LineSpacingExtra;
			if (linespacingextra > 0) {
				// Half of the label's LineSpacingExtra, truncated to an integer, is added to both
				// top and bottom padding without the density factor. Example: 5 adds 2 pixels to
				// each side.
				int addTopPadding = (int)(linespacingextra / 2.0);
				paddingTop += addTopPadding;
				paddingBottom += addTopPadding;
			}
			aTextView.SetPadding(paddingLeft, paddingTop, paddingRight, paddingBottom);
		}

		/// <summary>
		/// Shrinks the TextView's font size in steps of 1 dp until the label text fits within the
		/// allowed number of lines at aWidth pixels. It does nothing unless MinimumFontSize and
		/// aWidth are both positive.
		/// </summary>
		private void FitText(DordarioLabel aLabel, TextView aTextView, double aWidth)
		{
			if (aLabel.MinimumFontSize > 0 && aWidth > 0) {
				// No MaxLines means the text must fit on one line.
				int maxLines = aLabel.MaxLines > 0 ? aLabel.MaxLines : 1;

				// The Ellipsize setting is read before the loop and assigned back after it, so it
				// is the same when the method returns.
				var ellipsize = aTextView.Ellipsize;

				// フォントサイズ降順
				for (int index = (int)aLabel.FontSize; index >= aLabel.MinimumFontSize; index--) {
					// フォントサイズ
					aTextView.SetTextSize(ComplexUnitType.Dip, index);

					// StaticLayoutで高さを計算する(通常の計算と乗変換率の前後逆)
					var textPaint = aTextView.Paint;
					var lineSpacingMultiplier = aTextView.LineSpacingMultiplier;
					var lineSpacingExtra = aTextView.LineSpacingExtra;
					var includeFontPadding = aTextView.IncludeFontPadding;
					var alignment = aTextView.Layout?.GetAlignment() ?? Layout.Alignment.AlignNormal;
					// StaticLayout lays out the text with the TextView's current paint, spacing
					// and padding flag, which gives the line count for the size just set without a
					// measure pass. The Layout is null before the first layout, in which case
					// normal alignment is used.
					StaticLayout staticLayout = new StaticLayout(aLabel.Text, textPaint, (int)aWidth, alignment, lineSpacingMultiplier, lineSpacingExtra, includeFontPadding);

					// 収まる範囲なら終了
					if (staticLayout.LineCount <= maxLines) {
						// The first size that fits stays set. The loop starts at the integer part
						// of FontSize, so a 16.5 dp label is tried at 16 dp first. If no size
						// fits, the TextView is left at the smallest whole size not below
						// MinimumFontSize. If MinimumFontSize exceeds FontSize, the loop does not
						// run.
						break;
					}
				}

				// Ellipsize
				aTextView.Ellipsize = ellipsize;
			}
		}

		/// <summary>
		/// Handles only labels that ask for middle truncation, emulating it with end truncation. A
		/// single line gets end ellipsizing with horizontal scrolling. For several lines, the text
		/// itself is shortened so that it ends in an ellipsis within the allowed lines.
		/// </summary>
		private void UpdateMultilineEllipsize(DordarioLabel aLabel, TextView aTextView, double aWidth)
		{
			// アンドロイドの描画交点とiOSの描画交点の差異補正
			if (aLabel.Ellipsize == DordarioLabel.DordarioLabelTruncate.Middle) {
				// End truncation is used in place of the Middle value the label asked for.
				TextUtils.TruncateAt ellipsize = TextUtils.TruncateAt.End;

				// A non-positive width, including the case where GetHeight2 was given a negative
				// width, leaves the TextView untouched.
				if (aWidth <= 0) {
					return;
				}
				int maxLines = aLabel.MaxLines > 0 ? aLabel.MaxLines : 1;
				float width = 0f;

				// With one line, the TextView's own ellipsizing is enough. Horizontal scrolling
				// keeps the text on one line so that the ellipsis appears at the end.
				if (maxLines == 1) {
					aTextView.Ellipsize = ellipsize;
					aTextView.SetHorizontallyScrolling(true);
				} else {
					// EllipsizeはOFF
					aTextView.Ellipsize = null;
					// For several lines, the built-in ellipsizing is turned off and the text is
					// shortened by hand below.
					aTextView.SetHorizontallyScrolling(false);

					// StaticLayoutで高さを計算する(通常の計算と乗変換率の前後逆)
					var textPaint = aTextView.Paint;
					var lineSpacingMultiplier = aTextView.LineSpacingMultiplier;
					var lineSpacingExtra = aTextView.LineSpacingExtra;
					var includeFontPadding = aTextView.IncludeFontPadding;
					var alignment = aTextView.Layout?.GetAlignment() ?? Layout.Alignment.AlignNormal;
					// This is the same layout construction as in FitText, so the line count
					// reflects the font size that FitText may have chosen.
					StaticLayout staticLayout = new StaticLayout(aLabel.Text, textPaint, (int)aWidth, alignment, lineSpacingMultiplier, lineSpacingExtra, includeFontPadding);

					if (staticLayout.LineCount <= maxLines) {
						// 補正不要
						return;
					}

					// 先頭maxLinesぶんの幅
					for (int line = 0; line < maxLines; line++) {
						// GetLineMax gives each line's laid-out width. Summing the first maxLines
						// lines gives the total room the text may use. Example: two lines of 300
						// and 280 px give 580 px, and TextUtils.Ellipsize then cuts the text to
						// fit 580 px ending in an ellipsis, which wraps back over about two lines.
						width += staticLayout.GetLineMax(line);
					}

					// Ellipsize作成
					string ellipsized = TextUtils.Ellipsize(aLabel.Text, aTextView.Paint, width, ellipsize);

					// Ellipsize適用
					aTextView.Text = ellipsized;
				}
			}
		}

		/// <summary>
		/// Returns the TextView paint's descent in dp at the text size currently set.
		/// UpdateProperty subtracts this from the label's LineSpacingExtra.
		/// </summary>
		private double GetFontMetricDescent(DordarioLabel aLabel, TextView aTextView)
		{
			//Density
			float density = Application.Context.Resources.DisplayMetrics.Density; // 乗変換係数

			// フォントメトリクスのdescent
			// ※複数行のときはLabelの高さは[((descent - ascent)×行数)×乗変換率]となる。余白補正用の差分は乗変換対象外で計算した値。(※)
			double descent = aTextView.Paint.GetFontMetrics().Descent / density;

			// 余白補正
			return descent;
		}

		// =============================================================
		// Private methods
		// =============================================================
		private const string SANS_SERIF_LIGHT = "sans-serif-light";
		private const string SANS_SERIF_MEDIUM = "sans-serif-medium";
		private const string SANS_SERIF = "sans-serif";

		/// <summary>
		/// Maps a design-font name to a Typeface. Names with a bundled file load from the APK
		/// assets; Helvetica Neue names map to the matching Roboto weight, and HIRA_KAKU_PRO_N_W6
		/// maps to bold system sans-serif. A name that matches none of the constants falls to the
		/// final else and gets system sans-serif.
		/// </summary>
		private Typeface CreateDesignFont(string designFont)
		{
			Typeface designFontTypeface = null;

			// The UI culture decides whether the default and TITLE fonts come from the system
			// sans-serif (Japanese) or from bundled Roboto files (any other culture).
			var isJa = CultureInfo.CurrentUICulture.Name.StartsWith("ja");

			if (string.IsNullOrWhiteSpace(designFont)) {
				if (isJa) {
					designFontTypeface = Typeface.SansSerif;
				} else {
					designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Roboto-Regular.ttf");
				}
			}

			// TITLE is bold system sans-serif under a Japanese UI culture and Roboto Medium
			// otherwise.
			if (DordarioLabel.TITLE.Equals(designFont)) {
				if (isJa) {
					designFontTypeface = Typeface.Create(Typeface.SansSerif, TypefaceStyle.Bold);
				} else {
					designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Roboto-Medium.ttf");
				}
			} else if (DordarioLabel.HIRA_KAKU_PRO_N_W6.Equals(designFont)) {
				designFontTypeface = Typeface.Create(Typeface.SansSerif, TypefaceStyle.Bold);
			} else if (DordarioLabel.ROBOTO_LIGHT.Equals(designFont)) {
				designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Roboto-Light.ttf");
			} else if (DordarioLabel.ROBOTO_MEDIUM.Equals(designFont)) {
				designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Roboto-Medium.ttf");
			} else if (DordarioLabel.ROBOTO_REGULAR.Equals(designFont)) {
				designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Roboto-Regular.ttf");
			} else if (DordarioLabel.ROBOTO_BOLD.Equals(designFont)) {
				designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Roboto-Bold.ttf");
			} else if (DordarioLabel.CO2_REGULAR.Equals(designFont)) {
				designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "CO2-Regular.ttf");
			} else if (DordarioLabel.HELVETICA_NEUE_LIGHT.Equals(designFont)) {
				designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Roboto-Light.ttf");
			} else if (DordarioLabel.HELVETICA_NEUE_MEDIUM.Equals(designFont)) {
				designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Roboto-Medium.ttf");
			} else if (DordarioLabel.HELVETICA_NEUE_REGULAR.Equals(designFont)) {
				designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Roboto-Regular.ttf");
			} else if (DordarioLabel.HELVETICA_NEUE_BOLD.Equals(designFont)) {
				designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Roboto-Bold.ttf");
			} else if (DordarioLabel.CRIMSONTEXT_ROMAN.Equals(designFont)) {
				designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "CrimsonText-Roman.ttf");
			} else if (DordarioLabel.OSWALD_DEMIBOLD.Equals(designFont)) {
				designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Oswald-DemiBold.ttf");
			} else if (DordarioLabel.OSWALD_MEDIUM.Equals(designFont)) {
				designFontTypeface = Typeface.CreateFromAsset(Forms.Context.Assets, "Oswald-Medium.ttf");
			} else {
				// This branch also runs for a null or blank name, since such a name equals none of
				// the constants, so the value it assigns is the one returned.
				designFontTypeface = Typeface.SansSerif;
			}

			return designFontTypeface;
		}

		/// <summary>
		/// Each licence text comes from APK assets through LoadTextAsset, so a missing file yields
		/// an empty string and not an exception.
		/// </summary>
		public string GetOSSLicenseSummary()
		{
			return LoadTextAsset("Licenses/summary.txt");
		}

		public int GetOSSLicenseCount()
		{
			// Fixed number of licence entries. Callers are expected to use indexes that have
			// matching two-digit folders under Licenses.
			return 33;
		}

		public string GetOSSLicenseTitle(int index)
		{
			return LoadTextAsset(GetOSSLicenseTitleFileName(index));
		}

		private string GetOSSLicenseTitleFileName(int index)
		{
			// The index is zero-padded to two digits, so 5 reads "Licenses/05/title.txt". An index
			// of 100 or more gives three digits.
			return string.Format("Licenses/{0:D2}/title.txt", index);
		}

		private string GetOSSLicenseNoticeFileName(int index)
		{
			return string.Format("Licenses/{0:D2}/notice.txt", index);
		}

		private string GetOSSLicenseCopyrightFileName(int index)
		{
			return string.Format("Licenses/{0:D2}/copyright.txt", index);
		}

		private string GetOSSLicenseLicenseFileName(int index)
		{
			return string.Format("Licenses/{0:D2}/license.txt", index);
		}

		public string GetOSSLicenseBody(int index)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			// LoadTextAsset returns an empty string rather than null on failure, so the
			// IsNullOrEmpty checks below are what filter out missing files.
			string notice = LoadTextAsset(GetOSSLicenseNoticeFileName(index))?.TrimEnd();
			string copyright = LoadTextAsset(GetOSSLicenseCopyrightFileName(index))?.TrimEnd();
			string license = LoadTextAsset(GetOSSLicenseLicenseFileName(index))?.TrimEnd();

			if (!string.IsNullOrEmpty(notice)) {
				sb.AppendLine(notice);
				sb.AppendLine();
			}
			if (!string.IsNullOrEmpty(copyright)) {
				sb.AppendLine(copyright);
				sb.AppendLine();
			}
			if (!string.IsNullOrEmpty(license)) {
				sb.AppendLine(license);
				sb.AppendLine();
			}

			return sb.ToString();
		}

		/// <summary>
		/// Ordinal prefix tests on the culture name: "ja", then "en", then "zh-Hans" or "zh-CN".
		/// Any other culture, or null, gets the English EULA.
		/// </summary>
		public string GetEulaHtml(string cultureName)
		{
			if (cultureName != null) {
				if (cultureName.StartsWith("ja", StringComparison.Ordinal)) {
					return LoadTextAsset("html/eula_ja.html");
				} else if (cultureName.StartsWith("en", StringComparison.Ordinal)) {
					return LoadTextAsset("html/eula_en.html");
				} else if (cultureName.StartsWith("zh-Hans", StringComparison.Ordinal)
						   || cultureName.StartsWith("zh-CN", StringComparison.Ordinal)) {
					return LoadTextAsset("html/eula_zh.html");
				}
			}
			return LoadTextAsset("html/eula_en.html");
		}

		/// <summary>
		/// Prefixes are tested in the order shown. A match on "pt" loads the pt-BR file for any
		/// Portuguese culture. Null or unmatched names get English. "zh-Hans" and "zh-CN" share the
		/// Chinese file.
		/// </summary>
		public string GetPrivacyNoticeHtml(string cultureName)
		{
			if (cultureName != null) {
				if (cultureName.StartsWith("de", StringComparison.Ordinal)) {
					return LoadTextAsset("html/privacy_notice_de.html");
				} else if (cultureName.StartsWith("es", StringComparison.Ordinal)) {
					return LoadTextAsset("html/privacy_notice_es.html");
				} else if (cultureName.StartsWith("fr", StringComparison.Ordinal)) {
					return LoadTextAsset("html/privacy_notice_fr.html");
				} else if (cultureName.StartsWith("it", StringComparison.Ordinal)) {
					return LoadTextAsset("html/privacy_notice_it.html");
				} else if (cultureName.StartsWith("ja", StringComparison.Ordinal)) {
					return LoadTextAsset("html/privacy_notice_ja.html");
				} else if (cultureName.StartsWith("pt", StringComparison.Ordinal)) {
					return LoadTextAsset("html/privacy_notice_pt-BR.html");
				} else if (cultureName.StartsWith("en", StringComparison.Ordinal)) {
					return LoadTextAsset("html/privacy_notice_en.html");
				} else if (cultureName.StartsWith("zh-Hans", StringComparison.Ordinal)
						   || cultureName.StartsWith("zh-CN", StringComparison.Ordinal)) {
					return LoadTextAsset("html/privacy_notice_zh.html");
				}
			}
			return LoadTextAsset("html/privacy_notice_en.html");
		}

		/// <summary>
		/// Short toast shown centred on the screen through the application context, so it does not
		/// depend on any activity.
		/// </summary>
		public void ShowToast(string message)
		{
			var toast = Toast.MakeText(Android.App.Application.Context, message, ToastLength.Short);
			toast.SetGravity(GravityFlags.Center, 0, 0);
			toast.Show();
		}

		/// <summary>
		/// Unlike the EULA and privacy methods, these StartsWith calls use the current culture's
		/// comparison, and there is no null check on cn. Any unmatched culture, including "zh-CN",
		/// gets the English warranty text.
		/// </summary>
		public string GetWarrantyText(string cn)
		{
			if (cn.StartsWith("de")) {
				return LoadTextAsset("Warranty/warranty_de.txt");
			} else if (cn.StartsWith("es")) {
				return LoadTextAsset("Warranty/warranty_es.txt");
			} else if (cn.StartsWith("fr")) {
				return LoadTextAsset("Warranty/warranty_fr.txt");
			} else if (cn.StartsWith("it")) {
				return LoadTextAsset("Warranty/warranty_it.txt");
			} else if (cn.StartsWith("ja")) {
				return LoadTextAsset("Warranty/warranty_ja.txt");
			} else if (cn.StartsWith("pt")) {
				return LoadTextAsset("Warranty/warranty_pt.txt");
			} else if (cn.StartsWith("en")) {
				return LoadTextAsset("Warranty/warranty_en.txt");
			} else if (cn.StartsWith("ru")) {
				return LoadTextAsset("Warranty/warranty_ru.txt");
			} else if (cn.StartsWith("zh-Hans")) {
				// Simplified Chinese maps to the "cn" file and Traditional Chinese to the "tw"
				// file; other Chinese culture names fall through to English.
				return LoadTextAsset("Warranty/warranty_cn.txt");
			} else if (cn.StartsWith("zh-Hant")) {
				return LoadTextAsset("Warranty/warranty_tw.txt");
			} else {
				return LoadTextAsset("Warranty/warranty_en.txt");
			}
		}

		/// <summary>
		/// Reads a whole APK asset as UTF-8. Any failure, including a missing file, is logged and
		/// yields an empty string, so callers never receive null and need no exception handling.
		/// </summary>
		private string LoadTextAsset(string fileName)
		{
			string text = string.Empty;
			var assets = Application.Context.Assets;
			try {
				// The encoding is looked up by its body name, which resolves to UTF-8.
				using (StreamReader stream = new StreamReader(assets.Open(fileName), System.Text.Encoding.GetEncoding(System.Text.Encoding.UTF8.BodyName))) {
					text = stream.ReadToEnd();
				}
			} catch (Java.IO.FileNotFoundException ex) {
				// A missing asset is logged only at debug level, because licence entries may lack
				// some of their files. Any other exception is logged as an error.
				Log.Debug(string.Empty, "LoadTextAsset() FileNotFoundException. Message={0}", ex.Message);
			} catch (System.Exception ex) {
				Log.Error(string.Empty, "LoadTextAsset() Exception. Message={0}", ex.Message);
			}
			return text;
		}


		/// <summary>
		/// マーカー生成
		/// </summary>
		Task<string> IDependencyUtils.CreateWorldTimeMapSelectedMarker(
			string filename, string baseFilename, string centerFilename, string targetFilename)
		{
			// Runs on a thread-pool thread. It draws the base image, the target image in four
			// orientations and the centre image onto one bitmap the size of the base image, writes
			// it as PNG into the private drawing_cache directory under the given name, and returns
			// that path.
			return Task.Run(async () => {
				// context
				Context context = Android.App.Application.Context;

				// ファイルパスの取得
				Java.IO.File file = new Java.IO.File(context.GetDir("drawing_cache", FileCreationMode.Private), filename);
				// An existing file of the same name is overwritten, because the stream below opens
				// with FileMode.Create.
				string absoluteFilepath = file.AbsolutePath;

				// ベース画像
				var baseImageSource = new Xamarin.Forms.FileImageSource { File = baseFilename };
				// The three images load one after another. CreateBitmap returns null when loading
				// is cancelled or fails with an IO error.
				var mapSelectBitmap = await CreateBitmap(context, baseImageSource);

				// ターゲット画像
				var targetImageSource = new Xamarin.Forms.FileImageSource { File = targetFilename };
				var mapSelectTargetBitmap = await CreateBitmap(context, targetImageSource);

				// センター画像
				var centerImageSource = new Xamarin.Forms.FileImageSource { File = centerFilename };
				var mapSelectCenterBitmap = await CreateBitmap(context, centerImageSource);

				// 出力
				int width = mapSelectBitmap.Width;
				int height = mapSelectBitmap.Height;
				// The output takes its size from the base image, and all three images are drawn at
				// the origin, so the other two are expected to share that size.
				var bmp = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
				Canvas canvas = new Canvas(bmp);
				Paint paint = new Paint();

				// map_select.png
				canvas.DrawBitmap(mapSelectBitmap, 0, 0, paint);

				// map_select_target.png
				canvas.DrawBitmap(mapSelectTargetBitmap, 0, 0, paint); // 通常状態

				// Canvas.Rotate adds to the current rotation about the centre point, so the three
				// rotations place the target at 90, then 270 (90+180), then 180 (270+270, modulo
				// 360) degrees. With the unrotated draw, the target appears in all four
				// orientations.
				canvas.Rotate(90, width / 2, height / 2);
				canvas.DrawBitmap(mapSelectTargetBitmap, 0, 0, paint); // x90度

				canvas.Rotate(180, width / 2, height / 2);
				canvas.DrawBitmap(mapSelectTargetBitmap, 0, 0, paint);

				// After this draw the canvas is left turned 180 degrees in total, and the centre
				// image drawn next is rendered with that rotation.
				canvas.Rotate(270, width / 2, height / 2);
				canvas.DrawBitmap(mapSelectTargetBitmap, 0, 0, paint);

				// map_target.png
				canvas.DrawBitmap(mapSelectCenterBitmap, 0, 0, paint);

				// Bitmapの保存
				using (FileStream fl = new FileStream(absoluteFilepath, FileMode.Create)) {
					// Quality 100 is passed, although PNG compression is lossless and ignores the
					// quality value.
					bmp.Compress(Bitmap.CompressFormat.Png, 100, fl);
				}

				// 解放
				mapSelectBitmap?.Recycle();
				// Recycle frees the native pixel memory straight away and Dispose releases the
				// managed wrapper; all three sources and the output are freed after the file is
				// written.
				mapSelectBitmap?.Dispose();
				mapSelectTargetBitmap?.Recycle();
				mapSelectTargetBitmap?.Dispose();
				mapSelectCenterBitmap?.Recycle();
				mapSelectCenterBitmap?.Dispose();
				mapSelectCenterBitmap = null;
				bmp?.Recycle();
				bmp?.Dispose();
				bmp = null;

				return absoluteFilepath;
			});
		}

		/// <summary>
		/// キャプチャ
		/// </summary>
		Task<string> IDependencyUtils.CaptureScreen(string filename)
		{
			// The task only works out the path. The capture, crop and save are posted to the main
			// thread, and the path is returned without waiting for them, so the file is written
			// once that posted block has run.
			return Task.Run(() => {
				// context
				Context context = Android.App.Application.Context;

				// ファイルパスの取得
				Java.IO.File file = new Java.IO.File(context.GetDir("drawing_cache", FileCreationMode.Private), filename);
				string absoluteFilepath = file.AbsolutePath;

				// View drawing and DrawingCache must be used on the UI thread, so the capture runs
				// in this block.
				Device.BeginInvokeOnMainThread(() => {
					var main = Forms.Context as Activity;

					// タブバーの高さを算出しスクリーンショットの高さを補正する。
					double density = context.Resources.DisplayMetrics.Density; // 乗変換係数
					// App.Model.Navigation.ContentsArea.Height is in dp and is converted to
					// pixels. Example: 60 dp at density 3 is 180 px, so a 1920 px tall capture
					// keeps rows 1740 to 1919.
					int tabBarHeight = (int)(App.Model.Navigation.ContentsArea.Height * density);

					// スクリーンショット
					var v = main.Window.DecorView.RootView;
					// TextViews under the root get software layers while the drawing cache is
					// built. Afterwards they are set to hardware layers, whatever their type was
					// before.
					ChangeLayerType(v, LayerType.Software);
					v.DrawingCacheEnabled = true;
					v.BuildDrawingCache(true);
					Bitmap bitmap = v.DrawingCache;
					int width = bitmap.Width;
					int height = bitmap.Height;
					// Only the bottom strip of tabBarHeight rows is kept, across the full width.
					var croppedBitmap = Bitmap.CreateBitmap(bitmap, 0, height - tabBarHeight, width, tabBarHeight);
					bitmap?.Recycle();
					bitmap?.Dispose();
					bitmap = null;
					v.DrawingCacheEnabled = false;
					v.DestroyDrawingCache();
					ChangeLayerType(v, LayerType.Hardware);

					// Bitmapの保存
					using (FileStream fl = new FileStream(absoluteFilepath, FileMode.Create)) {
						croppedBitmap.Compress(Bitmap.CompressFormat.Png, 100, fl);
					}

					// 解放
					croppedBitmap?.Recycle();
					croppedBitmap?.Dispose();
					croppedBitmap = null;
				});

				// This is the path the posted block writes to, computed before that block runs.
				return absoluteFilepath;
			});
		}

		/// <summary>
		/// Walks the view tree depth-first and sets the layer type only on TextViews. ViewGroups
		/// themselves and non-text leaves, such as ImageViews, keep their layer type. Exceptions
		/// from SetLayerType are ignored so one view cannot stop the walk.
		/// </summary>
		private void ChangeLayerType(View aRoot, LayerType aLayerType)
		{
			if (aRoot is ViewGroup) {
				// Groupならば子供を全て調べる
				var viewGroup = aRoot as ViewGroup;
				for (int index = 0; index < viewGroup.ChildCount; index++) {
					ChangeLayerType(viewGroup.GetChildAt(index), aLayerType);
				}
			} else if (aRoot is TextView) {
				// Textviewならばレイヤータイプを指定する
				var textView = aRoot as TextView;
				try {
					textView.SetLayerType(aLayerType, null);
				} catch (System.Exception) {
					// noop
				}
			} // ImageViewはしない
		}

		// ImageSourceから、LoadImageAsyncによるBitmap作成を行う
		private static async Task<Bitmap> CreateBitmap(Context aContext, ImageSource aSource)
		{
			// Loads the image through the Xamarin.Forms Android handler that matches the source
			// type. On cancellation or a Java IO error it returns null rather than throwing, so
			// callers receive null for an image that could not be loaded.
			Bitmap bitmap = null;
			try {
				// Load the image and get the result.
				bitmap = await CreateImageSourceHandler(aSource).LoadImageAsync(aSource, aContext);
			} catch (TaskCanceledException) {
				// noop
			} catch (Java.IO.IOException) {
				// noop
			}

			return bitmap;
		}

		// ImageSourceから、適切なImageSourceHandlerを作成する
		private static IImageSourceHandler CreateImageSourceHandler(ImageSource aSource)
		{
			// File sources use the file handler, stream sources the stream handler and URI sources
			// the image-loader handler. Any other ImageSource type gets null.
			IImageSourceHandler imageSourceHandler = null;

			// Determine which image source handler to use based on the provider type of source images.
			FileImageSource fileSource = aSource as FileImageSource;
			StreamImageSource streamSource = aSource as StreamImageSource;
			UriImageSource uriSource = aSource as UriImageSource;

			if (fileSource != null) {
				imageSourceHandler = new FileImageSourceHandler();
			} else if (streamSource != null) {
				imageSourceHandler = new StreamImagesourceHandler();
			} else if (uriSource != null) {
				imageSourceHandler = new ImageLoaderSourceHandler();
			}

			return imageSourceHandler;
		}

		/// <summary>
		/// Model of the watch selected in App.Model. With no selected watch it is the enum value 0,
		/// which is then passed to ConvertWatchName.
		/// </summary>
		private WatchConstants.WatchModel SelectedWatchModel {
			get {
				IWatch selectedWatch = App.Model.SelectedWatch;
				return (selectedWatch != null) ? selectedWatch.WatchModel : 0;
			}
		}

		/// <summary>
		/// ミッションオールデータ画面を表示します。
		/// </summary>
		public void ShowMissionAllData(string watchIdentifier)
		{
			// Forwarding methods like this one look up the selected watch's name and hand it to
			// the feature library singleton. Those without a watch name pass only their arguments
			// through.
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			GravityMaster.Instance.ShowMissionAllData(watchIdentifier, watchName);
		}

		/// <summary>
		/// ミッション詳細画面を表示します。
		/// </summary>
		public void ShowMissionDetail(string watchIdentifier)
		{
			GravityMaster.Instance.ShowMissionDetail(watchIdentifier);
		}

		/// <summary>
		/// ウォークスルー画面を表示します。
		/// </summary>
		/// <param name="showSlideUp">SlideUpタイプなら、真を指定します。</param>
		public void ShowWalkThrough(bool showSlideUp)
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			GravityMaster.Instance.ShowWalkThrough(showSlideUp, watchName);
		}

		/// <summary>
		/// 単位設定画面を表示します。
		/// </summary>
		public void ShowUnitSetting()
		{
			GravityMaster.Instance.ShowUnitSetting();
		}

		/// <summary>
		/// 日時を伝える・時刻(都市)を選択時に実行されます
		/// SettingsModel.SendAppDateに対応
		/// </summary>
		/// <param name="htCityTimeInfo"></param>
		public void SendAppDate(CityTimeInfo htCityTimeInfo)
		{
			// チェック
			if (htCityTimeInfo == null || htCityTimeInfo.DateTime == System.DateTime.MinValue) {
				// A null info or an unset DateTime (MinValue) sends nothing to any library.
				return;
			}

			int timeZone = htCityTimeInfo.TimeZone; // 分
			System.DateTime date = htCityTimeInfo.DateTime;
			// TimeZone is in minutes, and the city time is moved back by that offset before
			// sending. Example: 12:00 with TimeZone 540 sends 03:00 together with 540.
			date = date.AddMinutes(-1 * timeZone);

			// ライブラリ呼び出し
			GravityMaster.Instance.SendAppDate(date, timeZone);

			// The same date and offset go to all five libraries, one after another, in the order
			// shown.
			Rangeman.Instance.SendAppDate(date, timeZone);

			StepTracker.Instance.SendAppDate(date, timeZone);

			MudMaster.Instance.SendAppDate(date, timeZone);

			FrogMan.Instance.SendAppDate(date, timeZone);
		}

		/// <summary>
		/// QXGX7 ルート設定画面を表示します。
		/// </summary>
		public void ShowRouteSettingQXGX7(string watchIdentifier)
		{
			Rangeman.Instance.ShowRouteAllData(watchIdentifier);
		}

		/// <summary>
		/// QXGX7 アクティビティ一覧画面を表示します。
		/// </summary>
		public void ShowAllActivityQXGX7(string watchIdentifier)
		{
			Rangeman.Instance.ShowActivityAllData(watchIdentifier);
		}

		/// <summary>
		/// QXGX7 潮汐設定画面を表示します。
		/// </summary>
		public void ShowTIDEGraphQXGX7(string watchIdentifier)
		{
			Rangeman.Instance.ShowTideSetting(watchIdentifier);
		}

		/// <summary>
		/// QXGX7 ウォークスルー画面を表示します。
		/// </summary>
		public void ShowWalkThroughQXGX7(bool showSlideUp)
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			Rangeman.Instance.ShowWalkThrough(showSlideUp, watchName);
		}


		/// <summary>
		/// QXSA8 カレンダー画面を表示します
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowActivityCalendarDataQXSA8(string watchIdentifier)
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			StepTracker.Instance.ShowActivityCalendarData(watchIdentifier, watchName);
		}

		/// <summary>
		/// QXSA8 カレンダーログ画面を表示します
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowActivityCalendarDetailDataQXSA8(string watchIdentifier)
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			StepTracker.Instance.ShowActivityCalendarDetailData(watchIdentifier, watchName);
		}

		/// <summary>
		/// QXSA8 インターバル一覧画面を表示します
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowIntervalListQXSA8(string watchIdentifier)
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			StepTracker.Instance.ShowIntervalList(watchIdentifier, watchName);
		}

		/// <summary>
		/// QXSA8 インターバル詳細画面を表示します
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowIntervalDetailQXSA8(string watchIdentifier)
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			StepTracker.Instance.ShowIntervalDetail(watchIdentifier, watchName);
		}

		/// <summary>
		/// QXSA8 インターバル差設定ダイアログを表示します
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowIntervalDifferenceDialogQXSA8(string watchIdentifier)
		{
			StepTracker.Instance.ShowIntervaDifferenceDialog(watchIdentifier);
		}

		/// <summary>
		/// QXSA8 ストップウォッチ設定画面を表示します
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowStopWatchSettingQXSA8(string watchIdentifier)
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			StepTracker.Instance.ShowStopWatchSetting(watchIdentifier, watchName);
		}

		/// <summary>
		/// QXSA8 ストップウォッチログ画面を表示します
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowStopWatchLogQXSA8(string watchIdentifier)
		{
			StepTracker.Instance.ShowStopWatchLog(watchIdentifier);
		}

		/// <summary>
		/// QXSA8 ストップウォッチ設定ダイアログを表示します
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowStopWatchDialogQXSA8(string watchIdentifier)
		{
			StepTracker.Instance.ShowStopWatchDialog(watchIdentifier);
		}

		/// <summary>
		/// QXSA8 ウォークスルー画面を表示します
		/// </summary>
		public void ShowWalkThroughQXSA8(bool showSlideUp, bool isFromSetting)
		{
			StepTracker.Instance.ShowWalkThrough(showSlideUp, isFromSetting);
		}

		/// <summary>
		/// QXSA8 シェアログ画面を表示します。
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowShareLogQXSA8(string watchIdentifier)
		{
			StepTracker.Instance.ShowShareLog(watchIdentifier);
		}

		/// <summary>
		/// QXSA8 プロフィール設定画面を表示します
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowProfileSettingQXSA8(string watchIdentifier)
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			StepTracker.Instance.ShowProfileSetting(watchIdentifier, watchName);
		}

		/// <summary>
		/// QXSA8 初期画面を表示します
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowFirstTimeDialogQXSA8(string watchIdentifier)
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			StepTracker.Instance.ShowFirstTimeDialog(watchIdentifier, watchName);
		}

		/// <summary>
		/// QXSA8 アクティビティ目標達成時のコーチ画面を表示します。
		/// </summary>
		public void ShowSNSActivityQXSA8(object intent, string watchIdentifier, object apiDataId)
		{
			// Any extra-page activity is closed before the coach screen opens, here and in
			// ShowSNSIntervalQXSA8.
			CloseExtraPage();
			StepTracker.Instance.ShowSNSActivity(intent, watchIdentifier, apiDataId);
		}

		/// <summary>
		/// QXSA8 インターバル目標達成時のコーチ画面を表示します。
		/// </summary>
		public void ShowSNSIntervalQXSA8(object intent, string watchIdentifier, object apiDataId)
		{
			CloseExtraPage();
			StepTracker.Instance.ShowSNSInterval(intent, watchIdentifier, apiDataId);
		}

		/// <summary>
		/// QXGV1 WT選択ポイントTOP画面を表示します。
		/// </summary>
		public void ShowWTSelectPointTopQXGV1(int wtId, List<WTData> wtList, string watchIdentifier)
		{
			// The list is passed as is to the QXGV1 singleton together with the selected id.
			SyvoVik.GarreZo.QXGV1.Instance.ShowWTSelectPointTop(wtId, wtList, watchIdentifier);
		}

		/// <summary>
		/// QXGV1 ワールドタイムを表示します。
		/// </summary>
		public void ShowTimePlaceListQXGV1()
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			SyvoVik.GarreZo.QXGV1.Instance.ShowTimePlaceList(watchName);
		}

		/// <summary>
		/// QXGV1 時刻 都市詳細画面を表示します。
		/// </summary>
		public void ShowTimePlaceDetailQXGV1()
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			SyvoVik.GarreZo.QXGV1.Instance.ShowTimePlaceDetail(watchName);
		}

		/// <summary>
		/// QXGV1 リマインダー設定画面を表示します。
		/// </summary>
		public void ShowReminderSettingQXGV1()
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			SyvoVik.GarreZo.QXGV1.Instance.ShowReminderSetting(watchName);
		}

		/// <summary>
		/// QXGV1 ウォークスルー画面を表示します。
		/// </summary>
		public void ShowWalkThroughQXGV1(bool slideUp)
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			SyvoVik.GarreZo.QXGV1.Instance.ShowWalkThrough(slideUp, watchName);
		}

		/// <summary>
		/// QXGV1 HOME_時刻調整DST設定画面を表示します。
		/// </summary>
		public void ShowHomeTimeDSTSettingQXGV1()
		{
			SyvoVik.GarreZo.QXGV1.Instance.ShowHomeTimeDSTSetting();
		}


		/// <summary>
		/// 単位設定画面を表示します。
		/// </summary>
		/// <param name="watchIdentifier"></param>
		/// <param name="callWalkThrough"></param>
		/// <param name="canChangeSetting"></param>
		public void ShowUnitSettingQXSD9(string watchIdentifier, bool callWalkThrough, bool canChangeSetting)
		{
			MudMaster.Instance.ShowUnitSetting(watchIdentifier, callWalkThrough, canChangeSetting);
		}

		/// <summary>
		/// プロフィール設定画面を表示します。
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowProfileSettingQXSD9(string watchIdentifier)
		{
			MudMaster.Instance.ShowProfileSetting(watchIdentifier);
		}

		/// <summary>
		/// カレンダー画面を表示します。
		/// </summary>
		/// <param name="watchIdentifier"></param>
		/// <param name="date"></param>
		public void ShowStepTrackerCalendarAtDateQXSD9(string watchIdentifier, DateTime date)
		{
			MudMaster.Instance.ShowStepTrackerCalendarAtDate(watchIdentifier, date);
		}

		/// <summary>
		/// 今日の詳細画面を表示します。
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowStepTrackerTodayDetailQXSD9(string watchIdentifier)
		{
			MudMaster.Instance.ShowStepTrackerTodayDetail(watchIdentifier);
		}

		/// <summary>
		/// アクティビティ一覧画面を表示します。
		/// </summary>
		/// <param name="watchIdentifier"></param>
		/// <param name="watchModel"></param>
		public void ShowActivityListQXSD9(string watchIdentifier, WatchConstants.WatchModel watchModel)
		{
			// Only GPR_H1000 gets its own name; every other model, including Unknown, is shown as
			// GSQ_S110. ShowWalkThroughQXSD9 and ShowLocationIndicatorDialogQXSD9 choose the same
			// way.
			if (watchModel == WatchConstants.WatchModel.GPR_H1000) {
				MudMaster.Instance.ShowActivityList(watchIdentifier, CommonConstants.WatchName.GPR_H1000);
			} else {
				MudMaster.Instance.ShowActivityList(watchIdentifier, CommonConstants.WatchName.GSQ_S110);
			}
		}

		/// <summary>
		/// ウォークスルー画面を表示します。
		/// </summary>
		/// <param name="watchIdentifier"></param>
		/// <param name="callSetting"></param>
		/// <param name="canChangeSetting"></param>
		/// <param name="watchModel"></param>
		public void ShowWalkThroughQXSD9(string watchIdentifier, bool callSetting, bool canChangeSetting, WatchConstants.WatchModel watchModel)
		{
			if (watchModel == WatchConstants.WatchModel.GPR_H1000) {
				MudMaster.Instance.ShowWalkThrough(watchIdentifier, callSetting, canChangeSetting, CommonConstants.WatchName.GPR_H1000);
			} else {
				MudMaster.Instance.ShowWalkThrough(watchIdentifier, callSetting, canChangeSetting, CommonConstants.WatchName.GSQ_S110);
			}
		}

		/// <summary>
		/// 指定されたロケーションポイントまでの約路線を表示します。
		/// </summary>
		/// <param name="locationPoint"></param>
		/// <param name="watchIdentifier"></param>
		public void ShowLocationPointQXSD9(LocationPointData locationPoint, string watchIdentifier)
		{
			MudMaster.Instance.ShowLocationPoint(locationPoint, watchIdentifier);
		}

		/// <summary>
		/// 位置情報保持インジケータ設定を表示します。
		/// </summary>
		/// <param name="watchIdentifier"></param>
		/// <param name="watchModel"></param>
		public void ShowLocationIndicatorDialogQXSD9(string watchIdentifier, WatchConstants.WatchModel watchModel)
		{
			if (watchModel == WatchConstants.WatchModel.GPR_H1000) {
				MudMaster.Instance.ShowLocationIndicatorDialog(watchIdentifier, CommonConstants.WatchName.GPR_H1000);
			} else {
				MudMaster.Instance.ShowLocationIndicatorDialog(watchIdentifier, CommonConstants.WatchName.GSQ_S110);
			}
		}

		/// <summary>
		/// 地図表示設定を表示します。
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowDisplayMapSettingQXSD9(string watchIdentifier)
		{
			MudMaster.Instance.ShowDisplayMapSetting(watchIdentifier);
		}

		/// <summary>
		/// QXMZ1 ダイビングログ一覧画面を表示します。
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowDivingLogListQXMZ1(string watchIdentifier)
		{
			FrogMan.Instance.ShowDivingLogList(watchIdentifier);
		}
		/// <summary>
		/// QXMZ1 ダイビングログ詳細画面を表示します。
		/// </summary>
		/// <param name="watchIdentifier"></param>
		public void ShowDivingLogDetailQXMZ1(string watchIdentifier)
		{
			FrogMan.Instance.ShowDivingLogDetail(watchIdentifier);
		}

		/// <summary>
		/// QXMZ1 潮汐設定
		/// </summary>
		public void ShowTideSettingQXMZ1(string watchIdentifier)
		{
			FrogMan.Instance.ShowTideSetting(watchIdentifier);
		}

		/// <summary>
		/// QXMZ1 ウォークスルー画面を表示します
		/// </summary>
		public void ShowWalkThroughQXMZ1(bool showSlideUp)
		{
			var watchName = SyvoVikUtils.ConvertWatchName(SelectedWatchModel);
			FrogMan.Instance.ShowWalkThrough(showSlideUp, watchName);
		}

		/// <summary>
		/// QXMZ1 位置情報保持インジケータ設定を表示する
		/// </summary>
		public void ShowLocationIndicatorDialogQXMZ1(string watchIdentifier)
		{
			FrogMan.Instance.ShowLocationIndicatorDialog(watchIdentifier);
		}

		/// <summary>
		/// QXMZ1 地図表示設定を表示する
		/// </summary>
		public void ShowDisplayMapSettingQXMZ1(string watchIdentifier)
		{
			FrogMan.Instance.ShowDisplayMapSetting(watchIdentifier);
		}

		/// <summary>
		/// QXSA8 地図表示設定を表示する
		/// </summary>
		public void ShowDisplayMapSetting(string watchIdentifier)
		{
			StepTracker.Instance.ShowDisplayMapSetting(watchIdentifier);
		}

		/// <summary>
		/// Closes the extra-page activities through MyApplication; the SNS methods call this before
		/// opening their screen.
		/// </summary>
		public void CloseExtraPage()
		{
			MyApplication.CloseExtraPageActivity();
		}

		public void InitLibrary()
		{
		}

		public bool IsApplicationInForeground()
		{
			return MyApplication.IsApplicationInForeground();
		}

		/// <summary>
		/// The main page counts as in front whenever MyApplication reports no extra-page
		/// activities, whatever the app's own foreground state.
		/// </summary>
		public bool IsMainPageInForeground()
		{
			// 拡張機能画面を表示していない
			return !MyApplication.HasExtraPageActivities;
		}

		/// <summary>
		/// NewTask is needed because the activity is started from the application context rather
		/// than from an activity.
		/// </summary>
		public void LaunchLocationSourceSettings()
		{
			Application.Context.StartActivity(
				new Intent(Android.Provider.Settings.ActionLocationSourceSettings).AddFlags(ActivityFlags.NewTask));
			// App.Model is switched into watch-setting mode after each settings screen is
			// launched, here and in the Bluetooth, app-details and music-picker launchers.
			App.Model.SetWatchSettingMode();
		}

		public void LaunchBluetoothSettings()
		{
			Application.Context.StartActivity(
				new Intent(Android.Provider.Settings.ActionBluetoothSettings).AddFlags(ActivityFlags.NewTask));
			App.Model.SetWatchSettingMode();
		}

		/// <summary>
		/// True when either the GPS or the network location provider is enabled; both off gives
		/// false.
		/// </summary>
		public bool IsSetLocationInfo()
		{
			var manager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
			bool isGPSEnabled = manager.IsProviderEnabled(LocationManager.GpsProvider);
			bool isNWEnabled = manager.IsProviderEnabled(LocationManager.NetworkProvider);
			if (isGPSEnabled || isNWEnabled) {
				return true;
			}
			return false;
		}

		public void LaunchApplicationDetailsSettings()
		{
			var intent = new Intent(Android.Provider.Settings.ActionApplicationDetailsSettings)
			  .AddFlags(ActivityFlags.NewTask)
			  .SetData(Android.Net.Uri.FromParts("package", Application.Context.PackageName, null));
			Application.Context.StartActivity(intent);
			App.Model.SetWatchSettingMode();
		}

		/// <summary>
		/// Android Q and later and Android M and later both come down to whether fine location is
		/// granted. Below M, permissions are granted at install, so the method returns true.
		/// </summary>
		public bool IsSetLocationPermission()
		{
			if (IsAccessBackgroundLocation()) {
				var manager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
				var isGranted = ContextCompat.CheckSelfPermission(Application.Context, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted;
				if (isGranted) {
					return true;
				}
				return false;
			} else if (Build.VERSION.SdkInt >= BuildVersionCodes.M) {
				var manager = (LocationManager)Application.Context.GetSystemService(Context.LocationService);
				var isGranted = ContextCompat.CheckSelfPermission(Application.Context, Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted;
				if (isGranted) {
					return true;
				}
				return false;
			} else {
				return true;
			}
		}

		/// <summary>
		/// True on Android Q (API 29) and later.
		/// </summary>
		public bool IsAccessBackgroundLocation()
		{
			return Build.VERSION.SdkInt >= BuildVersionCodes.Q;
		}

		/// <summary>
		/// Opens the audio picker from MainActivity. The result arrives in OnActivityResult, which
		/// reports to the callback stored here.
		/// </summary>
		public void LunchMusicPicker(IDordarioMusicPicker aCallback)
		{
			MainActivity main = Forms.Context as MainActivity;
			Intent intent = new Intent(Intent.ActionPick);
			intent.SetType("audio/*");
			intent.SetData(Android.Provider.MediaStore.Audio.Media.ExternalContentUri);

			// The callback is stored before the activity starts, so it is in place when the result
			// handler runs.
			this.mCallback = aCallback;

			main.StartActivityForResult(intent, OnActivityResult);

			App.Model.SetWatchSettingMode();
		}

		/// <summary>
		/// Always calls the stored callback once and then clears it, even on cancellation, when the
		/// list is empty. A result with no receiver stored is ignored.
		/// </summary>
		void OnActivityResult(Result resultCode, Intent data)
		{
			if (this.mCallback != null) {
				List<string> songList = new List<string>();
				// A single pick comes back in Data; several picks come back in ClipData, and items
				// without a URI are skipped.
				if (resultCode == Result.Ok && data != null) {
					if (data.Data != null) {
						Android.Net.Uri uri = data.Data; // URIを取得
						songList.Add(uri.ToString());
					} else {
						ClipData clips = (ClipData)data.ClipData;
						for (int i = 0; i < clips.ItemCount; i++) {
							Android.Net.Uri uri = clips.GetItemAt(i).Uri;
							if (uri != null) {
								songList.Add(uri.ToString());
							}
						}
					}
				}
				// Clearing after the call means a later stray result does not reach the same
				// receiver a second time.
				mCallback.OnMusicPicked(songList);
				mCallback = null;
			}
		}

		/// <summary>
		/// Does nothing below Android M, where runtime permission requests do not exist.
		/// </summary>
		public void RequestAppPermissions()
		{
			if (Build.VERSION.SdkInt >= BuildVersionCodes.M) {
				var activity = Forms.Context as MainActivity;
				// The fine-location state is read before the request so the callback can tell a
				// change from denied to granted.
				var beforeLocationGranted = ((Context)activity).CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted;
				activity.RequestPermissions(() => {
					var afterLocationGranted = ((Context)activity).CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) == Android.Content.PM.Permission.Granted;
					if (!beforeLocationGranted && afterLocationGranted) {
						//位置情報権限が不許可状態から許可へ推移した場合のみ「位置情報座標受信状態遷移(DORDARIO_Lib.GTSManager)」を再起動して、状態リセットしたい。
						GTSManager.Instance.StartUpdate();
					}
				});
			}
		}

		/// <summary>
		/// True below Android M, or when the app may draw overlays; otherwise the overlay
		/// permission page must be shown first.
		/// </summary>
		public bool IsEnableLunchDemoModePage()
		{
			if (Build.VERSION.SdkInt < BuildVersionCodes.M
			|| Android.Provider.Settings.CanDrawOverlays(Forms.Context)) {
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Opens the overlay-permission settings page for this package and runs the callback when
		/// it returns, whatever the result. The callback has to check the permission again itself.
		/// </summary>
		public void LunchPermissionPageForDemoMode(Action callback)
		{
			MainActivity main = Forms.Context as MainActivity;
			Intent intent = new Intent(Android.Provider.Settings.ActionManageOverlayPermission,
						  Android.Net.Uri.Parse("package:" + main.PackageName));
			main.StartActivityForResult(
			intent,
			(Result result, Intent resultIntent) => {
				callback();
			});
		}

		/// <summary>
		/// Non-cancellable dialog that reports the automatic time-adjustment check. "Check" opens
		/// settings. "OK" shows the store-comment dialog when all watches are normal, and otherwise
		/// the first-time dialog for the selected watch.
		/// </summary>
		public void ShowTimeAdjustmentCheckDialog(bool isTimeAdjustmentNormal)
		{
			string title = AppResources.an_operating_check_of_the_auto_time_adjustment_function_was_performed;
			string message = AppResources.the_auto_time_adjustment_function_is_working_normally_on_all_registered_watches; // 自動時刻調整機能が登録済みの全ての時計で継続動作しています
			if (!isTimeAdjustmentNormal) {
				// The abnormal message is the two resource strings concatenated directly, with no
				// separator added.
				message = AppResources.more_than_3_days_have_passed_on_some_of_the_watches_since_the_last_successful_auto_time_adjustment + AppResources.tap_to_confirm; // 稼働を再開し、前回の自動時刻調整から3日
			}
			var dialog = new AlertDialog.Builder(Forms.Context)
					.SetTitle(title)
					.SetMessage(message)
					.SetCancelable(false)
					.SetNegativeButton(AppResources.check, (object sender, DialogClickEventArgs args) => {
						App.Model.GotoSettingByClick();
					})
					.SetPositiveButton(AppResources.ok, (object sender, DialogClickEventArgs args) => {
						if (isTimeAdjustmentNormal) {
							var dialogRenderer = new StoreCommentDialogRenderer.NativeStoreCommentDialog(Forms.Context);
							dialogRenderer.ShowAlterDialog();
						} else {
							ShowFirstTimeDialog();
						}
					}
					)
					.Create();
			// The listener's action is empty; the listener is used for its button styling on show.
			dialog.SetOnShowListener(new OnShowListener(() => {
			}));
			dialog.Show();
			// The flag is cleared right after Show returns, which is before the user presses
			// either button, because Show does not block.
			App.Model.IsBackFromTimeAdjustment = false;
		}

		/// <summary>
		/// Single-button notice with an empty title; OK only closes the dialog.
		/// </summary>
		public void ShowTimeAdjustmentTimeResolveDialog()
		{
			string message = AppResources.the_hand_position_may_be_misaligned_due_to_magnetism_connect_the_watch_and_check_by_adjusting_the_home_positions;
			var dialog = new AlertDialog.Builder(Forms.Context)
					.SetTitle("")
					.SetMessage(message)
					.SetCancelable(false)
					.SetPositiveButton(AppResources.ok, (object sender, DialogClickEventArgs args) => {
					})
					.Create();
			dialog.SetOnShowListener(new OnShowListener(() => {
			}));
			dialog.Show();
		}

		/// <summary>
		/// Shows the StepTracker first-time dialog once per model group. GBA_800 and GMA_B800 share
		/// the QXSA8 flag and GBD_800 uses the QXGY8 flag. The flags live on App.Model, so once set
		/// they stop further calls.
		/// </summary>
		private void ShowFirstTimeDialog()
		{
			var watchModel = WatchConstants.WatchModel.Unknown;
			var watch = App.Model.SelectedWatch;
			if (watch != null) {
				watchModel = watch.WatchModel;
			}
			var watchName = SyvoVikUtils.ConvertWatchName(watchModel);
			// The watch name is compared through its ToString text, so the enum member names must
			// match these strings exactly.
			if ("GBA_800".Equals(watchName.ToString()) || "GMA_B800".Equals(watchName.ToString())) {
				if (!App.Model.IsCalledDialogForQXSA8) {
					StepTracker.Instance.ShowFirstTimeDialog(watch.Identifier, watchName);
					App.Model.IsCalledDialogForQXSA8 = true;
				}
			}
			if ("GBD_800".Equals(watchName.ToString())) {
				if (!App.Model.IsCalledDialogForQXGY8) { // タップするとTOPを出すだけのため、毎回はださない
					StepTracker.Instance.ShowFirstTimeDialog(watch.Identifier, watchName);
					App.Model.IsCalledDialogForQXGY8 = true;
				}
			}
		}

		/// <summary>
		/// Shows the store-comment dialog only when TimeAdjustmentIsShow is set, then clears it so
		/// the dialog appears once per setting of the flag.
		/// </summary>
		public void ShowStoreCommentDialog()
		{
			// アプリを表示したタイミングで時刻調整の通知が発火されることがあるのでネイティブ側からダイアログ表示
			if (AppSettings.Instance.TimeAdjustmentIsShow) {
				var dialogRenderer = new StoreCommentDialogRenderer.NativeStoreCommentDialog(Forms.Context);
				dialogRenderer.ShowAlterDialog();
				AppSettings.Instance.TimeAdjustmentIsShow = false;
			}
		}

		/// <summary>
		/// 自己診断の「前回通信成功日時(時刻調整成功日時)」から3日経過している場合に時刻調整を促す問い合わせダイアログ
		/// </summary>
		public void ShowSelfCheckTimeAdjustmentFailedDialog()
		{
			// Non-cancellable dialog. Cancel only closes it, and "sync now" shows the
			// synchronizing overlay and then starts the sync.
			string title = AppResources.time_is_out_of_sync; // 時刻ずれ
			string message = AppResources.the_time_displayed_in_the_application_may_differ_depending_on_the_operation_of_the_watch + "\r\n" +
				   AppResources.synchronization_may_take_some_time;
			var dialog = new AlertDialog.Builder(Forms.Context)
					.SetTitle(title)
					.SetMessage(message)
					.SetCancelable(false)
					.SetNegativeButton(AppResources.cancel, (object sender, DialogClickEventArgs args) => {
					})
					.SetPositiveButton(AppResources.sync_now, (object sender, DialogClickEventArgs args) => {
						// The overlay is shown before the sync starts, so it is on screen while
						// synchronization runs.
						App.Model.ShowTimeAdjustmentSynchronizingOverlay();
						App.Model.doTimeAdjustmentSynchronizing();
					}
					)
					.Create();
			dialog.SetOnShowListener(new OnShowSelfCheckTimeAdjustmentFailedDialogListener(() => {
			}));
			dialog.Show();
		}

		/// <summary>
		/// Starts an asynchronous export into the public Downloads directory. Completion comes
		/// through the LogExported event, which Logger_LogExported handles by running aOnFinished
		/// and, on success, sharing the file.
		/// </summary>
		public void ExportEventLogs(DateTime fromDate, DateTime toDate, string prefix, Func<DordarioEventLog, bool> filter, Action aOnFinished)
		{
			mOnFinishedExport = aOnFinished;

			IDordarioEventLogger logger = DordarioEventLoggerUtil.GetLogger();
			// The handler is subscribed before the export starts, so a fast completion cannot be
			// missed.
			logger.LogExported += new LogExportedHandler(Logger_LogExported);

			DordarioEventLog log = new DordarioEventLog() {
				Source = "ObvaLix_DenpendencyUtilsImpl",
				Target = "none"
			};
			log.Info["mthd"] = "ExportEventLogs";
			logger.AddEventLog(log);

			// The export goes to the public Downloads directory, not to app-private storage.
			var dir = Environment.GetExternalStoragePublicDirectory(Environment.DirectoryDownloads);
			logger.ExportLogs(fromDate, toDate, dir.AbsolutePath, prefix, filter);
		}

		/// <summary>
		/// Runs once per export. It unsubscribes first; a new delegate for the same instance and
		/// method counts as equal, so removal works. It then runs and clears the finish action
		/// whether or not the export succeeded.
		/// </summary>
		void Logger_LogExported(string filePath, DordarioEventLoggerError error)
		{
			DordarioEventLoggerUtil.GetLogger().LogExported -= new LogExportedHandler(Logger_LogExported);

			mOnFinishedExport?.Invoke();
			mOnFinishedExport = null;

			if (error == DordarioEventLoggerError.OK) {
				var context = Forms.Context;
				var intent = new Intent(Intent.ActionSend);
				// The file is shared through a FileProvider URI whose authority is the package
				// name plus ".fileprovider". Only an OK result triggers the share.
				var uri = FileProvider.GetUriForFile(context, context.PackageName + ".fileprovider", new Java.IO.File(filePath));
				intent.PutExtra(Intent.ExtraStream, uri);
				intent.SetType("application/zip");
				context.StartActivity(intent);
			}
		}

		/// <summary>
		/// Asynchronous counterpart to ExportEventLogs that loads log text instead of writing a
		/// file. The LogLoaded handler shares the text when it succeeds.
		/// </summary>
		public void LoadEventLogs(DateTime fromDate, DateTime toDate, string prefix, Func<DordarioEventLogger.DordarioEventLog, bool> filter = null)
		{
			IDordarioEventLogger logger = DordarioEventLoggerUtil.GetLogger();
			logger.LogLoaded += new LogLoadedHandler(Logger_LogLoaded);

			DordarioEventLog log = new DordarioEventLog() {
				Source = "ObvaLix_DenpendencyUtilsImpl",
				Target = "none"
			};
			log.Info["mthd"] = "LoadEventLogs";
			logger.AddEventLog(log);

			logger.LoadLogs(fromDate, toDate, prefix, filter);
		}

		/// <summary>
		/// Unsubscribes itself as Logger_LogExported does, then shares the loaded text as plain
		/// text only when the result is OK.
		/// </summary>
		void Logger_LogLoaded(string log, DordarioEventLoggerError error)
		{
			DordarioEventLoggerUtil.GetLogger().LogLoaded -= new LogLoadedHandler(Logger_LogLoaded);

			if (error == DordarioEventLoggerError.OK) {
				Intent intent = new Intent(Intent.ActionSend);
				intent.SetType("text/plain");
				intent.PutExtra(Intent.ExtraText, log);
				Forms.Context.StartActivity(intent);
			}
		}

		/// <summary>
		/// Opens the system send action with plain text; no chooser is forced, so the system
		/// decides how to present the targets.
		/// </summary>
		public void SendTextToShare(string aText)
		{
			Intent intent = new Intent(Intent.ActionSend);
			intent.SetType("text/plain");
			intent.PutExtra(Intent.ExtraText, aText);
			Forms.Context.StartActivity(intent);
		}

		/// <summary>
		/// Builds a multi-section plain-text report: summary, device information, settings,
		/// Bluetooth, status, permissions, app settings and registered watches. All values are
		/// gathered first and written out in a fixed order. Sizes are whole megabytes or gigabytes,
		/// rounded down by integer division.
		/// </summary>
		public string GetDiagnosticText()
		{
			var sb = new StringBuilder();
			var context = Forms.Context;
			var pm = context.PackageManager;
			var packageInfo = pm.GetPackageInfo(context.PackageName, (PackageInfoFlags)(PackageInfoFlags.Permissions | PackageInfoFlags.MetaData));
			var appName = context.ApplicationInfo.LoadLabel(pm);
			string appVerCode;
			if (Build.VERSION.SdkInt >= BuildVersionCodes.P) {
				appVerCode = packageInfo.LongVersionCode.ToString();
			} else {
				appVerCode = packageInfo.VersionCode.ToString();
			}
			var primaryAbi = Build.SupportedAbis;
			var memory = context.GetSystemService(Context.ActivityService) as ActivityManager;
			var info = new ActivityManager.MemoryInfo();
			memory.GetMemoryInfo(info);
			// Byte counts divided by 1024×1024 give whole MB. Example: 3,221,225,472 bytes gives
			// 3072 MB.
			var totalMemory = info.TotalMem / (1024 * 1024);
			var availableMemory = info.AvailMem / (1024 * 1024);
			var lowMemThreshold = info.Threshold / (1024 * 1024);
			var maxHeapSize = Java.Lang.Runtime.GetRuntime().MaxMemory() / (1024 * 1024);
			var totalHeapSize = Java.Lang.Runtime.GetRuntime().TotalMemory() / (1024 * 1024);
			var freeHeapSize = Java.Lang.Runtime.GetRuntime().FreeMemory() / (1024 * 1024);

			var windowManager = context.GetSystemService(Context.WindowService) as IWindowManager;
			var physicalSize = new Point();
			var displayMetrics = new DisplayMetrics();
			if (windowManager != null) {
				var display = windowManager.DefaultDisplay;
				display.GetRealSize(physicalSize);
				display.GetRealMetrics(displayMetrics);
			}
			int statusbarId = context.Resources.GetIdentifier("status_bar_height", "dimen", "android");
			// A resource id of 0 means the system does not define that dimension, and the height
			// is reported as 0.
			int statusbarHeight = (statusbarId > 0) ? context.Resources.GetDimensionPixelSize(statusbarId) : 0;
			int navibarId = context.Resources.GetIdentifier("navigation_bar_height", "dimen", "android");
			int navibarHeight = (navibarId > 0) ? context.Resources.GetDimensionPixelSize(navibarId) : 0;

			bool isAirplaneEnabled;
			// Airplane mode counts as on for any non-zero setting value; a missing setting counts
			// as off.
			isAirplaneEnabled = Settings.System.GetInt(context.ContentResolver, Settings.System.AirplaneModeOn, 0) != 0;
			var powerManager = PowerManager.FromContext(context);
			var locale = Locale.Default;
			var currentThread = Thread.CurrentThread;

			var btAdapter = BluetoothAdapter.DefaultAdapter;
			var btMgr = context.GetSystemService(Context.BluetoothService) as BluetoothManager;
			// Lists GATT devices in any of the four connection states, so devices that are
			// disconnected are included too.
			var btdevList = btMgr.GetDevicesMatchingConnectionStates(
				ProfileType.Gatt, new[] {
					(int)ProfileState.Connected,
					(int)ProfileState.Connecting,
				    (int)ProfileState.Disconnected,
					(int)ProfileState.Disconnecting,
				});

			var ifilter = new IntentFilter(Intent.ActionBatteryChanged);
			// Registering a null receiver for the sticky battery broadcast returns its last intent
			// without subscribing to anything.
			var batteryStatus = context.RegisterReceiver(null, ifilter);
			var level = batteryStatus.GetIntExtra(BatteryManager.ExtraLevel, -1);
			var scale = batteryStatus.GetIntExtra(BatteryManager.ExtraScale, -1);
			// Example: level 45 with scale 100 gives 45. The "{0:#}" format used below prints no
			// decimals, and prints nothing at all for 0.
			var batteryPct = level * 100 / (float)scale;
			var dataDir = Android.OS.Environment.DataDirectory.Path;
			var dataDirStatFs = new Android.OS.StatFs(dataDir);
			// Block size times block count gives total bytes, and available blocks give the free
			// bytes. The long casts keep the product from overflowing int.
			var totalInternalStorage = (long)dataDirStatFs.BlockSizeLong * (long)dataDirStatFs.BlockCountLong / (1024 * 1024);
			var freeInternalStorage = (long)dataDirStatFs.BlockSizeLong * (long)dataDirStatFs.AvailableBlocksLong / (1024 * 1024);
			// The GB values decide the unit below. Example: 4096-byte blocks × 16,000,000 blocks
			// is 65,536,000,000 bytes, or 61 GB after integer division; under 1 GB, the totals are
			// shown in MB.
			var totalInternalStorageGB = (long)dataDirStatFs.BlockSizeLong * (long)dataDirStatFs.BlockCountLong / (1024 * 1024 * 1024);
			var freeInternalStorageGB = (long)dataDirStatFs.BlockSizeLong * (long)dataDirStatFs.AvailableBlocksLong / (1024 * 1024 * 1024);

			var connectivityManager = context.GetSystemService(Context.ConnectivityService) as ConnectivityManager;
			var tmpNetworkList = new List<Network>();
			foreach (Network nw in connectivityManager.GetAllNetworks()) {
				if (nw != null) {
					var nwCap = connectivityManager.GetNetworkCapabilities(nw);
					// A network counts only when it offers Internet and the system has validated
					// it, so a connected network with no working Internet is not counted.
					if (nwCap != null && nwCap.HasCapability(NetCapability.Internet) && nwCap.HasCapability(NetCapability.Validated)) {
						tmpNetworkList.Add(nw);
					}
				}
			}
			bool isAvailable = (tmpNetworkList.Count > 0);

			// Fixed list of permissions printed in this order in the App Permissions section.
			var permissionArray = new string[] {
				"android.permission.BLUETOOTH",
				"android.permission.BLUETOOTH_ADMIN",
				"android.permission.ACCESS_FINE_LOCATION",
				"android.permission.ACCESS_COARSE_LOCATION",
				"android.permission.READ_EXTERNAL_STORAGE",
				"android.permission.WRITE_EXTERNAL_STORAGE",
				"android.permission.SYSTEM_ALERT_WINDOW"
				,"android.permission.READ_CALENDAR",
				"android.permission.WRITE_CALENDAR"
			};

			// === Summary ===
			sb.AppendLine("=== Summary ===");
			// First summary lines: app label, version name and version code; then maker, model and
			// Android release. The four helper lines follow, each reporting OK or its first
			// failing check.
			sb.Append(appName).Append(" ").Append(packageInfo.VersionName).Append(" / ").Append(appVerCode).AppendLine();
			sb.Append(Build.Manufacturer).Append(" ").Append(Build.Model).Append("(Android ").Append(Build.VERSION.Release).AppendLine(")");
			sb.AppendLine(GetDiagnosticTextForSummaryOfBLE());
			sb.AppendLine(GetDiagnosticTextForSummaryOfLocation());
			sb.AppendLine(GetDiagnosticTextForSummaryOfPermission());
			sb.AppendLine(GetDiagnosticTextForSummaryOfPowerSaving());
			sb.AppendLine();
			// === Device Information ===
			sb.AppendLine("=== Device Information ===");
			sb.Append("Build: ").AppendLine(Build.Display);
			// The first supported ABI is printed as ABI1 and the second, when there is one, as
			// ABI2; otherwise ABI2 is left empty.
			sb.Append("ABI1: ").AppendLine(primaryAbi[0]);
			sb.Append("ABI2: ").AppendLine(primaryAbi.Count >= 2 ? primaryAbi[1] : "");
			sb.AppendLine("---");
			sb.Append("MemoryInfo.TotalMem: ").Append(totalMemory).AppendLine(" MB");
			sb.Append("MemoryInfo.AvailMem: ").Append(availableMemory).AppendLine(" MB");
			sb.Append("MemoryInfo.Threshold: ").Append(lowMemThreshold).AppendLine(" MB");
			sb.Append("Runtime.MaxMemory: ").Append(maxHeapSize).AppendLine(" MB");
			sb.Append("ActivityManager.IsLowRamDevice: ").AppendLine(convertYesNo(memory.IsLowRamDevice));
			sb.AppendLine("---");
			sb.Append("Display.getRealSize(W): ").Append(physicalSize.X).AppendLine(" px");
			sb.Append("Display.getRealSize(H): ").Append(physicalSize.Y).AppendLine(" px");
			sb.Append("DisplayMetrics.widthPixels: ").Append(displayMetrics.WidthPixels).AppendLine(" px");
			sb.Append("DisplayMetrics.heightPixels: ").Append(displayMetrics.HeightPixels).AppendLine(" px");
			sb.Append("Statusbar Height: ").Append(statusbarHeight).AppendLine(" px");
			sb.Append("Navibar Height: ").Append(navibarHeight).AppendLine(" px");
			sb.AppendLine();
			// === Device Settings ===
			sb.AppendLine("=== Device Settings ===");
			sb.Append("Airplane Mode: ").AppendLine(convertOnOff(isAirplaneEnabled));
			sb.Append("Power Save Mode: ").AppendLine(convertOnOff(powerManager.IsPowerSaveMode));
			sb.AppendLine("---");
			sb.Append("[Java] Locale: ").AppendLine(locale.ToString());
			sb.Append("[Java] Locale Language: ").AppendLine(locale.Language);
			sb.Append("[Java] Locale Country: ").AppendLine(locale.Country);
			sb.Append("[.NET] CurrentCulture: ").AppendLine(currentThread.CurrentCulture?.Name);
			sb.Append("[.NET] CurrentUICulture: ").AppendLine(currentThread.CurrentUICulture?.Name);
			sb.AppendLine();
			// === Bluetooth ===
			sb.AppendLine("=== Bluetooth ===");
			sb.Append("Bluetooth: ").AppendLine(convertAvailableUnavailable(context.PackageManager.HasSystemFeature(PackageManager.FeatureBluetooth)));
			sb.Append("Bluetooth Low Energy: ").AppendLine(convertAvailableUnavailable(context.PackageManager.HasSystemFeature(PackageManager.FeatureBluetoothLe)));
			sb.Append("Bluetooth On/Off: ").AppendLine(convertOnOff(btAdapter.IsEnabled));
			foreach (var extant in btdevList) {
				var connectionStatte = btMgr.GetConnectionState(extant, ProfileType.Gatt);
				sb.Append("Connected Device: Addr=").Append(extant.Address).Append(", Name=").Append(extant.Name)
					.Append(", BondState=").Append(extant.BondState).Append(", ConnectionState=").Append(connectionStatte)
					.AppendLine();
			}
			sb.AppendLine();
			// === Device Status ===
			sb.AppendLine("=== Device Status ===");
			sb.Append("Battery: ").AppendFormat("{0:#}", batteryPct).AppendLine(" %");
			// Free and total space are shown in GB when the total is at least 1 GB, and in MB
			// otherwise, so small volumes do not show as 0 GB.
			if (totalInternalStorageGB > 0) {
				sb.Append("Storage(").Append(dataDir).Append("): ").Append(freeInternalStorageGB).Append("/").Append(totalInternalStorageGB).AppendLine(" GB Available");
			} else {
				sb.Append("Storage(").Append(dataDir).Append("): ").Append(freeInternalStorage).Append("/").Append(totalInternalStorage).AppendLine(" MB Available");
			}
			sb.Append("Internet: ").AppendLine(convertAvailableUnavailable(isAvailable));
			if (Build.VERSION.SdkInt >= BuildVersionCodes.M) {
				sb.Append("IsDeviceIdleMode: ").AppendLine(convertOnOff(powerManager.IsDeviceIdleMode));
			}
			sb.Append("IsInteractive: ").AppendLine(convertOnOff(powerManager.IsInteractive));
			sb.AppendLine("---");
			sb.Append("MemoryInfo.LowMemory: ").AppendLine(convertYesNo(info.LowMemory));
			sb.Append("Runtime.TotalMemory: ").Append(totalHeapSize).AppendLine(" MB");
			sb.Append("Runtime.FreeMemory: ").Append(freeHeapSize).AppendLine(" MB");
			sb.AppendLine();
			// === App Permissions ===
			sb.AppendLine("=== App Permissions ===");
			foreach (var permission in permissionArray) { //権限周りは影響大のため、ちゃんと１つ分すべて書く。他の権限が増えたら、追加して
				var state = ContextCompat.CheckSelfPermission(context, permission);
				// The overlay permission is replaced by the Settings.CanDrawOverlays result,
				// mapped to Granted or Denied, in place of the normal check result.
				if (permission == "android.permission.SYSTEM_ALERT_WINDOW") {
					// アンドロイドの設定で明示変更が必要な項目
					state = Settings.CanDrawOverlays(context) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
				}
				sb.Append(permission).Append(": ").AppendLine(state.ToString());
			}
			sb.AppendLine();
			// === App Settings ===
			sb.AppendLine("=== App Settings ===");
			if (Build.VERSION.SdkInt >= BuildVersionCodes.M) {
				sb.Append("IsIgnoringBatteryOptimizations: ").AppendLine(convertYesNo(powerManager.IsIgnoringBatteryOptimizations(context.PackageName)));
			}
			if (Build.VERSION.SdkInt >= BuildVersionCodes.P) {
				sb.Append("IsBackgroundRestricted: ").AppendLine(convertYesNo(memory.IsBackgroundRestricted));
			} else {
				sb.AppendLine("IsBackgroundRestricted: N/A");
			}
			sb.AppendLine();
			// === Registered Watches ===
			sb.AppendLine("=== Registered Watches ===");
			var bleManager = DORDARIO_Lib.BLEManager.Instance;
			// A NullReferenceException anywhere in this section appends "none. (Null)" after
			// whatever lines were already written for earlier watches.
			try {
				if (bleManager.RegisteredWatches.Count > 0) {
					var connectingWatch = bleManager.ConnectingWatch;
					foreach (var watch in bleManager.RegisteredWatches) {
						// LastUpdatedTime is moved forward by the city offset in minutes, the
						// reverse of the shift in SendAppDate, and printed with the invariant
						// culture in month-abbreviation, day, year and 24-hour time order.
						var lastUpdateTime = watch.LastUpdatedTime.AddMinutes(watch.HTCityTimeInfo.TimeZone);
						var formattedtime = lastUpdateTime.ToString("MMM.dd,yyyy H:mm", CultureInfo.InvariantCulture);
						sb.Append("--- ").Append(watch.NickName).AppendLine(" ---");
						sb.Append("ModelName: ").AppendLine(watch.ModelName);
						sb.Append("Identifier: ").AppendLine(watch.Identifier);
						sb.Append("LastUpdatedTime: ").AppendLine(formattedtime);
						foreach (var displayData in watch.DisplayDataList) {
							// Only the first entry whose title contains "Air Data" is printed; the
							// loop stops there.
							if (displayData.Title.Contains("Air Data")) { // タイトルに「Air Data」が含まれる否かで、atTimeCheck/atLogCheck/atOtherの情報が含まれるかどうかを判定する
								sb.Append("Watch Data: ").AppendLine(displayData.Title); // 現在時刻
								sb.AppendLine(displayData.Contents);
								break;
							}
						}
						// Connection kind and battery are added only for the registered watch
						// whose Identifier matches the watch currently connecting.
						if (connectingWatch != null && connectingWatch.Identifier == watch.Identifier) {
							sb.Append("KindOfConnection: ").Append(connectingWatch.KindOfConnection).AppendLine();
							sb.Append("BatteryLevel: ").Append(connectingWatch.BatteryLevel).AppendLine();
						}
					}
				} else {
					sb.AppendLine("none.");
				}
			} catch (System.NullReferenceException) {
				// Reached when the BLE manager, its lists or a watch field is null.
				sb.AppendLine("none. (Null)");
			}
			return sb.ToString();
		}

		/// <summary>
		/// The checks run in order and only the first failure is reported: no Bluetooth feature, no
		/// BLE feature, adapter off. Otherwise the result is OK.
		/// </summary>
		private string GetDiagnosticTextForSummaryOfBLE()
		{
			var sb = new StringBuilder("BLE: ");
			var pm = Forms.Context.PackageManager;
			var btAdapter = BluetoothAdapter.DefaultAdapter;
			if (!pm.HasSystemFeature(PackageManager.FeatureBluetooth)) {
				sb.Append("NG(Bluetooth is not available)");
			} else if (!pm.HasSystemFeature(PackageManager.FeatureBluetoothLe)) {
				sb.Append("NG(BLE is not available)");
			} else if (!btAdapter.IsEnabled) {
				sb.Append("NG(Bluetooth is not enabled)");
			} else {
				sb.Append("OK");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Reports the first failure among: missing location, GPS or network features; fine or
		/// coarse permission not granted; location switched off. When all pass, it lists the
		/// enabled providers joined by commas.
		/// </summary>
		private string GetDiagnosticTextForSummaryOfLocation()
		{
			var sb = new StringBuilder("Location: ");
			var context = Forms.Context;
			var pm = context.PackageManager;
			var locationMgr = context.GetSystemService(Context.LocationService) as LocationManager;
			bool isEnabled = false;
			// From Android P the LocationManager flag is used; before that, any non-zero location
			// mode setting counts as enabled.
			if (Build.VERSION.SdkInt >= BuildVersionCodes.P) {
				isEnabled = locationMgr.IsLocationEnabled;
			} else {
				isEnabled = Settings.Secure.GetInt(context.ContentResolver, Settings.Secure.LocationMode, 0) != 0;
			}

			if (!pm.HasSystemFeature(PackageManager.FeatureLocation)) {
				sb.Append("NG(Location is not available)");
			} else if (!pm.HasSystemFeature(PackageManager.FeatureLocationGps)) {
				sb.Append("NG(GPS Location is not available)");
			} else if (!pm.HasSystemFeature(PackageManager.FeatureLocationNetwork)) {
				sb.Append("NG(Network Location is not available)");
			} else if (context.CheckSelfPermission(Android.Manifest.Permission.AccessFineLocation) != Android.Content.PM.Permission.Granted) {
				sb.Append("NG(AccessFineLocation is not granted)");
			} else if (context.CheckSelfPermission(Android.Manifest.Permission.AccessCoarseLocation) != Android.Content.PM.Permission.Granted) {
				sb.Append("NG(AccessCoarseLocation is not granted)");
			} else if (!isEnabled) {
				sb.Append("NG(Location is not enabled)");
			} else {
				sb.Append("OK(").Append(string.Join(",", locationMgr.GetProviders(true))).Append(")");
			}
			return sb.ToString();
		}

		/// <summary>
		/// Checks external storage read and write, then calendar read and write, and reports only
		/// the first one not granted.
		/// </summary>
		private string GetDiagnosticTextForSummaryOfPermission()
		{
			var sb = new StringBuilder("Permission: ");
			var context = Forms.Context;
			if (ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.ReadExternalStorage) != Android.Content.PM.Permission.Granted) {
				sb.Append("NG(ReadExternalStorage is not granted)");
			} else if (ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.WriteExternalStorage) != Android.Content.PM.Permission.Granted) {
				sb.Append("NG(WriteExternalStorage is not granted)");
			} else if (ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.ReadCalendar) != Android.Content.PM.Permission.Granted) {
				sb.Append("NG(ReadCalendar is not granted)");
			} else if (ContextCompat.CheckSelfPermission(context, Android.Manifest.Permission.WriteCalendar) != Android.Content.PM.Permission.Granted) {
				sb.Append("NG(WriteCalendar is not granted)");
			} else {
				sb.Append("OK");
			}
			return sb.ToString();
		}

		/// <summary>
		/// The first matching condition is reported: power-save mode on, then (from Android M) the
		/// app not exempt from battery optimizations, then (from Android P) background-restricted.
		/// Otherwise OK.
		/// </summary>
		private string GetDiagnosticTextForSummaryOfPowerSaving()
		{
			var sb = new StringBuilder("Power Saving: ");
			var context = Forms.Context;
			var powerMgr = PowerManager.FromContext(context);
			var activityMgr = context.GetSystemService(Context.ActivityService) as ActivityManager;
			if (powerMgr.IsPowerSaveMode) {
				sb.Append("NG(IsPowerSaveMode)");
			} else if (Build.VERSION.SdkInt >= BuildVersionCodes.M &&
					   !powerMgr.IsIgnoringBatteryOptimizations(context.PackageName)) {
				sb.Append("NG(IsIgnoringBatteryOptimizations)");
			} else if (Build.VERSION.SdkInt >= BuildVersionCodes.P && activityMgr.IsBackgroundRestricted) {
				sb.Append("NG(IsBackgroundRestricted)");
			} else {
				sb.Append("OK");
			}
			return sb.ToString();
		}

		/// <summary>
		/// The three converters turn a flag into the fixed words used in the report: YES/NO, ON/OFF
		/// and Available/Unavailable.
		/// </summary>
		private static string convertYesNo(bool value)
		{
			return value ? "YES" : "NO";
		}

		private static string convertOnOff(bool value)
		{
			return value ? "ON" : "OFF";
		}

		private static string convertAvailableUnavailable(bool value)
		{
			return value ? "Available" : "Unavailable";
		}

		/// <summary>
		/// Dialog show listener that runs the given action and then restyles the positive and
		/// negative buttons. Both buttons must exist when the dialog is shown, because GetButton's
		/// result is used without a null check.
		/// </summary>
		private class OnShowListener : Java.Lang.Object, IDialogInterfaceOnShowListener
		{
			private readonly Action action;

			public OnShowListener(Action action)
			{
				this.action = action;
			}

			public void OnShow(IDialogInterface dialog)
			{
				// The action runs first; then both buttons get the same fixed RGB text colour and
				// have all-caps turned off, so the labels show in their resource casing.
				action();
				((AlertDialog)dialog).GetButton(((int)DialogButtonType.Positive))
							.SetTextColor(Android.Graphics.Color.Rgb(00, 201, 87));
				((AlertDialog)dialog).GetButton((int)DialogButtonType.Negative)
							.SetTextColor(Android.Graphics.Color.Rgb(00, 201, 87));
				((AlertDialog)dialog).GetButton(((int)DialogButtonType.Positive))
							.SetAllCaps(false);
				((AlertDialog)dialog).GetButton((int)DialogButtonType.Negative)
							.SetAllCaps(false);

			}
		}

		/// <summary>
		/// Behaves the same as OnShowListener, with the same button colour and casing changes; it
		/// is the listener used only by the self-check time-adjustment dialog.
		/// </summary>
		private class OnShowSelfCheckTimeAdjustmentFailedDialogListener : Java.Lang.Object, IDialogInterfaceOnShowListener
		{
			private readonly Action action;

			public OnShowSelfCheckTimeAdjustmentFailedDialogListener(Action action)
			{
				this.action = action;
			}

			public void OnShow(IDialogInterface dialog)
			{
				action();
				((AlertDialog)dialog).GetButton(((int)DialogButtonType.Positive))
									 .SetTextColor(Android.Graphics.Color.Rgb(00, 201, 87));
				((AlertDialog)dialog).GetButton((int)DialogButtonType.Negative)
									 .SetTextColor(Android.Graphics.Color.Rgb(00, 201, 87));
				((AlertDialog)dialog).GetButton(((int)DialogButtonType.Positive))
									 .SetAllCaps(false);
				((AlertDialog)dialog).GetButton((int)DialogButtonType.Negative)
									 .SetAllCaps(false);
			}
		}
	}
}
