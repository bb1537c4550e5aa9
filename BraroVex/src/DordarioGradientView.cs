/*
 * A view that holds gradient settings (direction, start point, start and end colours, an image
 * path, and a multi-colour mode with colour and point arrays) as bindable properties. The class
 * has no drawing code; it only stores the values and returns them through GetValue. Only
 * GradientStartPoint and the two colours have C# setters. The other properties can be changed only
 * through SetValue or a binding on their BindableProperty fields. Every property is registered
 * with BindingMode.TwoWay.
 */
using System;
using System.Linq;
using Xamarin.Forms;

namespace BraroVex
{
	/// <summary>
	/// コール画面で使用される、グラデーションLayoutコントロール
	/// </summary>
	public class DordarioGradientView : View
	{
		/// <summary>
		/// グラデーション方向
		/// </summary>
		public enum Direction
		{
			/// <summary>
			/// 水平方向
			/// </summary>
			Horizontal,
			/// <summary>
			/// 垂直方向
			/// </summary>
			Vertical
		}

		/// <summary>
		/// グラデーション方向
		/// </summary>
		public Direction GradientDirection {
			get { return ((Direction)GetValue (GradientDirectionProperty)); }
		}

		/// <summary>
		/// グラデーションのオフセットを設定。
		/// </summary>
		public double GradientStartPoint {
			get { return ((double)GetValue (GradientStartPointProperty)); }
			set { 
				// Clamps to the range 0 to 1 before storing: 1.7 is stored as 1 and -0.2 as 0.
				// Values written straight through SetValue or a binding do not pass through this
				// clamp.
				double lValue = Math.Max (0f, Math.Min (1f, value));
				SetValue (GradientStartPointProperty, lValue);
			}
		}

		/// <summary>
		/// グラデーションの開始色を設定。
		/// </summary>
		public Color GradientStartColor {
			get { return ((Color)GetValue (GradientStartColorProperty)); }
			set { SetValue (GradientStartColorProperty, value); }
		}

		/// <summary>
		/// グラデーションの終了色を設定。
		/// </summary>
		public Color GradientEndColor {
			get { return ((Color)GetValue (GradientEndColorProperty)); }
			set { SetValue (GradientEndColorProperty, value); }
		}

		/// <summary>
		/// Imageの画像ファイルパス。
		/// </summary>
		public string ImageResource {
			get { return ((string)GetValue (ImageResourceProperty)); }
		}

		/// <summary>
		/// グラデーション多色使用の有無。
		/// <br/>
		/// GradientMultiColorModeをtrueにするとGradientColorsとGradientPointsに設定した値で表示される。
		/// </summary>
		public bool GradientMultiColorMode {
			get { return ((bool)GetValue (GradientMultiColorModeProperty)); }
		}

		/// <summary>
		/// 多色のグラデーション使用OKの色の配列。
		/// </summary>
		public Color[] GradientColors {
			get { return ((Color[])GetValue (GradientColorsProperty)); }
		}

		/// <summary>
		/// グラデーションのポイント。
		/// </summary>
		public double[] GradientPoints {
			get { return (double[])GetValue (GradientPointsProperty); }
		}

		#region BindableProperty
		/// <summary>
		/// The default is Horizontal, so a view that never sets this property reports horizontal.
		/// </summary>
		public static readonly BindableProperty GradientDirectionProperty = BindableProperty.Create (
			"GradientDirection", typeof(Direction), typeof(DordarioGradientView),
			Direction.Horizontal, BindingMode.TwoWay);

		public static readonly BindableProperty GradientStartPointProperty = BindableProperty.Create (
			"GradientStartPoint", typeof(double), typeof(DordarioGradientView),
			0.0, BindingMode.TwoWay);

		/// <summary>
		/// Both the start and end colours default to Transparent, so an unconfigured view has no
		/// visible colour.
		/// </summary>
		public static readonly BindableProperty GradientStartColorProperty = BindableProperty.Create (
			"GradientStartColor", typeof(Color), typeof(DordarioGradientView),
			Color.Transparent, BindingMode.TwoWay);

		public static readonly BindableProperty GradientEndColorProperty = BindableProperty.Create (
			"GradientEndColor", typeof(Color), typeof(DordarioGradientView),
			Color.Transparent, BindingMode.TwoWay);

		/// <summary>
		/// The default is null, meaning no image path.
		/// </summary>
		public static readonly BindableProperty ImageResourceProperty = BindableProperty.Create (
			"ImageResource", typeof(string), typeof(DordarioGradientView),
			null, BindingMode.TwoWay);

		/// <summary>
		/// The default is false, so GradientColors and GradientPoints matter only once this is set
		/// to true.
		/// </summary>
		public static readonly BindableProperty GradientMultiColorModeProperty = BindableProperty.Create (
			"GradientMultiColorMode", typeof(bool), typeof(DordarioGradientView),
			false, BindingMode.TwoWay);

		/// <summary>
		/// The default array holds two colours, Black then White. This one array object is the
		/// default for every instance that has not set its own.
		/// </summary>
		public static readonly BindableProperty GradientColorsProperty = BindableProperty.Create (
			"GradientColors", typeof(Color[]), typeof(DordarioGradientView),
			new Color[]{ Color.Black, Color.White }, BindingMode.TwoWay);

		/// <summary>
		/// The default array holds two points, 0.0 and 1.0, which match the length of the default
		/// colour array.
		/// </summary>
		public static readonly BindableProperty GradientPointsProperty = BindableProperty.Create (
			"GradientPoints", typeof(double[]), typeof(DordarioGradientView),
			new double[]{ 0.0, 1.0 }, BindingMode.TwoWay);
		#endregion
	}
}
