using System;

using Xamarin.Forms;

namespace BraroVex
{
#if ANDROID
    using Android.Content;
    using Android.Graphics;
#endif
#if IOS
	using CoreGraphics;
#endif

    /// <summary>
    ///     To implementing extended feature, use this class instead of others class for Dordario Xamarin.
    /// </summary>
    public class DordarioImage : Image, IControlProperty
    {
        internal delegate void OnDisposeHandler();

        public enum FilterMode
        {
            SrcIn = 1,
            SrcAtop = 2,
            Multiply = 3
        }

        public enum MaskAnimationMode
        {
            none = 0,
            appearLeftToRight = 1,
        }

        public enum FitSizeFlags
        {
            None = 0,
            FitWidth = 1<<0,
            FitHeight = 1<<1,
            Fit = FitWidth | FitHeight,
        }

        public DordarioImage()
        {
            var current = Application.Current as IBraroVex;
            if (current != null)
            {
                SetTheme(current.GetTheme());
            }

            ColorFilter = Color.Transparent;
            FitSize = FitSizeFlags.None;
        }

        internal event OnDisposeHandler mDisposeHandler;
        public void Dispose()
        {
            var disposeHandler = mDisposeHandler;
            disposeHandler?.Invoke();
        }

        protected override SizeRequest OnSizeRequest(double widthConstraint, double heightConstraint)
        {
            if (FitSize == FitSizeFlags.None) return base.OnSizeRequest(Double.PositiveInfinity, Double.PositiveInfinity);
            
            var preferredSize = base.OnSizeRequest(Double.PositiveInfinity, Double.PositiveInfinity);
            var preferredWidth = preferredSize.Request.Width;
            var preferredHeight = preferredSize.Request.Height;
            if (preferredWidth == 0 || preferredHeight == 0) return new SizeRequest(new Size(0.0, 0.0));

            var fitSizeWidth = preferredWidth;
            var fitSizeHeight = preferredHeight;
            
            switch (FitSize) {
                case FitSizeFlags.FitWidth:
                    // scale the size ( keep aspect ratio )
                    if (!Double.IsInfinity(widthConstraint)) {
                        fitSizeWidth = widthConstraint;
                        fitSizeHeight = widthConstraint * ( fitSizeHeight / preferredWidth );
                    }
                break;
                case FitSizeFlags.FitHeight:
                    if (!Double.IsInfinity(heightConstraint)) {
                        // scale the size ( keep aspect ratio )
                        fitSizeHeight = heightConstraint;
                        fitSizeWidth = heightConstraint * ( fitSizeWidth / preferredHeight );
                    }
                break;
                default:
                break;
            }
            return new SizeRequest(new Size(fitSizeWidth, fitSizeHeight));
        }

        public FitSizeFlags FitSize
        {
            get;
            set;
        }

        // Blur BindableProperty
        public static readonly BindableProperty BlurProperty = BindableProperty.Create(
                                                                   propertyName: "Blur",
                                                                   returnType: typeof(float),
                                                                   declaringType: typeof(DordarioImage),
                                                                   defaultValue: -1f,
                                                                   defaultBindingMode: BindingMode.OneWayToSource
                                                               );
        public float Blur
        {
            get { return (float)GetValue(BlurProperty); }
        }

        // ColorFilterMode BindableProperty
        public static readonly BindableProperty ColorFilterModeProperty = BindableProperty.Create(
                                                                              propertyName: "ColorFilterMode",
                                                                              returnType: typeof(FilterMode),
                                                                              declaringType: typeof(DordarioImage),
                                                                              defaultValue: FilterMode.SrcIn,
                                                                              defaultBindingMode: BindingMode.OneWayToSource
                                                                          );
        public FilterMode ColorFilterMode
        {
            get { return (FilterMode)GetValue(ColorFilterModeProperty); }
            set { SetValue(ColorFilterModeProperty, value); }
        }


        // ColorFilter BindableProperty
        public static readonly BindableProperty ColorFilterProperty = BindableProperty.Create(
                                                                          propertyName: "ColorFilter",
                                                                          returnType: typeof(Color),
                                                                          declaringType: typeof(DordarioImage),
                                                                          defaultValue: Color.Transparent,
                                                                          defaultBindingMode: BindingMode.OneWayToSource
                                                                      );
        public Color ColorFilter
        {
            get { return (Color)GetValue(ColorFilterProperty); }
            set { SetValue(ColorFilterProperty, value); }
        }

        public static readonly BindableProperty MaskedProperty = BindableProperty.Create(
                                                                     propertyName: "Masked",
                                                                     returnType: typeof(double),
                                                                     declaringType: typeof(DordarioImage),
                                                                     defaultValue: 1.0,
                                                                     defaultBindingMode: BindingMode.OneWayToSource
                                                                 );
        public double Masked
        {
            get { return (double)GetValue(MaskedProperty); }
            set { SetValue(MaskedProperty, value); }
        }


        public static readonly BindableProperty MaskeAnimationModeProperty = BindableProperty.Create(
                    propertyName: "MaskedAnimationMode",
                    returnType: typeof(MaskAnimationMode),
                    declaringType: typeof(DordarioImage),
                    defaultValue: MaskAnimationMode.none,
                    defaultBindingMode: BindingMode.OneWayToSource
                );
        public MaskAnimationMode MaskedAnimationMode
        {
            get { return (MaskAnimationMode)GetValue(MaskeAnimationModeProperty); }
            set { SetValue(MaskeAnimationModeProperty, value); }
        }

        public static readonly BindableProperty RoundProperty = BindableProperty.Create(
                                                                    propertyName: "Round",
                                                                    returnType: typeof(double),
                                                                    declaringType: typeof(DordarioImage),
                                                                    defaultValue: 0.0,
                                                                    defaultBindingMode: BindingMode.OneWayToSource
                                                                );
        public double Round
        {
            get { return (double)GetValue(RoundProperty); }
            set { SetValue(RoundProperty, value); }
        }

        public static readonly BindableProperty MaskedMarginProperty = BindableProperty.Create(
                    propertyName: "MaskedMargin",
#pragma warning disable 618
                    returnType: typeof(Thickness),
#pragma warning restore 618
                    declaringType: typeof(DordarioImage),
#pragma warning disable 618
                    defaultValue: new Thickness(0, 0, 0, 0),
#pragma warning restore 618
                    defaultBindingMode: BindingMode.OneWayToSource
                );
        public Thickness MaskedMargin
        {
            get { return (Thickness)GetValue(MaskedMarginProperty); }
            set { SetValue(MaskedMarginProperty, value); }
        }

        public void SetTheme(IDordarioTheme aTheme)
        {
        }

        public static readonly BindableProperty TileImageProperty = BindableProperty.Create(
                    propertyName: "TileImage",
                    returnType: typeof(bool),
                    declaringType: typeof(DordarioImage),
#pragma warning disable 618
                    defaultValue: false,
#pragma warning restore 618
                    defaultBindingMode: BindingMode.OneWayToSource
                );
        public bool TileImage
        {
            get { return (bool)GetValue(TileImageProperty); }
        }

    }
}
