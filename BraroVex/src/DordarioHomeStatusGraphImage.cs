/*
 * An image view, derived from DordarioImage, that carries the data and styling for a step-count
 * graph as bindable properties: the data list, an offset, the displayed period, the left margin,
 * two colours and a mask image. The class has no drawing code of its own. At construction it reads
 * colours from the application theme when the current Application implements IBraroVex. SetTheme
 * looks up ThemeKey and ThemeKeyOffset and stores the results in GraphColor and GraphOffsetColor,
 * replacing the bindable defaults.
 */
using System.Collections.Generic;
using Xamarin.Forms;
namespace BraroVex
{
	/// <summary>
	/// ヘルスケアアプリで使用される、常設時刻表示ビューのグラフ部分
	/// </summary>
	public class DordarioHomeStatusGraphImage : DordarioImage
	{
		/// <summary>
		/// 歩数データ配列
		/// 0時始まりで48個指定する。なお1つ目のDoubleは前日分として扱われ、表示には使用されない。
		/// </summary>
		public List<double> GraphData {
			// Returns null until a list is assigned, because the property default is null.
			get { return (List<double>)GetValue (GraphDataProperty); }
			set { SetValue (GraphDataProperty, value); }
		}

		/// <summary>
		/// 歩数データのオフセット。歩数計が予測歩数を表示する際等に使用する
		/// </summary>
		public double Offset {
			// This property has a setter only, so the stored value is read back only through
			// GetValue(OffsetProperty).
			set { SetValue (OffsetProperty, value); }
		}
			
		/// <summary>
		/// 表示するグラフ上の時間。
		/// </summary>
		public double Period {
			get { return (double)GetValue (PeriodProperty); }
			set { SetValue (PeriodProperty, value); }
		}

		/// <summary>
		/// 一番左のグラフの左位置を表す数値。
		/// 歩数計等で時間情報を表示させる場合に左余白を設ける等する場合、その位置はこの値を参考にすると良い。
		/// </summary>
		public double LeftMargin {
			get { return (double)GetValue (LeftMarginProperty); }
		}

		//歩数グラフの標準色
		public Color GraphColor {
			get { return (Color)GetValue (GraphColorProperty); }
			set { SetValue (GraphColorProperty, value); }
		}

		/// <summary>
		/// A setter-only colour, filled from the theme's ThemeKeyOffset entry by SetTheme.
		/// </summary>
		public Color GraphOffsetColor {
			set { SetValue (GraphOffsetColorProperty, value); }
		}

		/// <summary>
		/// A setter-only image source whose default is null.
		/// </summary>
		public ImageSource GraphMaskSource {
			set { SetValue (GraphMaskSourceProperty, value); }
		}


		/// <summary>
		/// Applies the app theme at construction only when the current Application implements
		/// IBraroVex; otherwise the BindableProperty default colours stay in effect.
		/// </summary>
		public DordarioHomeStatusGraphImage ()
		{
			var braroVex = Application.Current as IBraroVex;
			if (braroVex != null) {
				SetTheme (braroVex.GetTheme ());
			}
		}

		/// <summary>
		/// Both colours come from aTheme.GetBackgroundColor, so aTheme must not be null. The method
		/// can also be called again later to switch themes after construction.
		/// </summary>
		public void SetTheme(IDordarioTheme aTheme)
		{
			//背景画像はCasioImage側から
			GraphColor = aTheme.GetBackgroundColor (ThemeKey);
			//実行中のオフセット色
			GraphOffsetColor = aTheme.GetBackgroundColor (ThemeKeyOffset);
		}

		/// <summary>
		/// These lookup keys are passed to IDordarioTheme.GetBackgroundColor: this one gives
		/// GraphColor, and ThemeKeyOffset gives GraphOffsetColor.
		/// </summary>
		public static readonly string ThemeKey = "DordarioGraphImage";
		public static readonly string ThemeKeyOffset = "DordarioGraphImageOffset";

		public static readonly BindableProperty GraphDataProperty = BindableProperty.Create (
			"GraphData", typeof(List<double>), typeof(DordarioHomeStatusGraphImage),
			null, BindingMode.TwoWay);

		public static readonly BindableProperty OffsetProperty = BindableProperty.Create (
			"Offset", typeof(double), typeof(DordarioHomeStatusGraphImage),
			0.0, BindingMode.TwoWay);

		/// <summary>
		/// GraphColor and GraphOffsetColor share the same default: an RGBA colour built with the
		/// 0–255 integer overload and alpha 80, so it is partly transparent. The two colours differ
		/// only after SetTheme or a setter assigns them.
		/// </summary>
		public static readonly BindableProperty GraphColorProperty = BindableProperty.Create (
			"GraphColor", typeof(Color), typeof(DordarioHomeStatusGraphImage),
			Color.FromRgba(53, 100, 169, 80), BindingMode.TwoWay);

		public static readonly BindableProperty GraphOffsetColorProperty = BindableProperty.Create (
			"GraphOffsetColor", typeof(Color), typeof(DordarioHomeStatusGraphImage),
			Color.FromRgba(53, 100, 169, 80), BindingMode.TwoWay);

		public static readonly BindableProperty PeriodProperty = BindableProperty.Create (
			"Period", typeof(double), typeof(DordarioHomeStatusGraphImage),
			0.0, BindingMode.TwoWay);

		/// <summary>
		/// There is only a getter for this margin, so it stays at 0.0 unless it is written through
		/// SetValue or a binding.
		/// </summary>
		public static readonly BindableProperty LeftMarginProperty = BindableProperty.Create (
			"LeftMargin", typeof(double), typeof(DordarioHomeStatusGraphImage),
			0.0, BindingMode.TwoWay);

		public static readonly BindableProperty GraphMaskSourceProperty = BindableProperty.Create (
			"GraphMaskSource", typeof(ImageSource), typeof(DordarioHomeStatusGraphImage),
			null, BindingMode.TwoWay);

		/// <summary>
		/// This property has no C# wrapper; its default size is 10 by 10, and it is reached only
		/// through GetValue and SetValue.
		/// </summary>
		public static readonly BindableProperty UpdateSizeProperty = BindableProperty.Create (
			"UpdateSize", typeof(Size), typeof(DordarioHomeStatusGraphImage),
			new Size (10, 10), BindingMode.TwoWay);
	}
}
