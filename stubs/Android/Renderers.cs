// Stands in for Xamarin.Forms.Platform.Android's activity and renderer base classes: a renderer
// holds its element and hears its changes; nothing is drawn.
using System;
using System.ComponentModel;
using Android.Content;
using Android.OS;

namespace AndroidX.AppCompat.App
{
	public class AppCompatActivity : Android.App.Activity
	{
	}
}

namespace Xamarin.Forms.Platform.Android
{
	public class FormsAppCompatActivity : AndroidX.AppCompat.App.AppCompatActivity
	{
		Xamarin.Forms.Application mApplication;
		Page mShownTop;
		Page mShownLeaf;
		bool mStarted;

		/// <summary>
		/// Sets the application and shows its page: the top of the modal stack or the main page,
		/// laid out on the screen and sent Appearing, as it changes.
		/// </summary>
		protected void LoadApplication (Xamarin.Forms.Application application)
		{
			mApplication = application ?? throw new ArgumentNullException (nameof (application));
			Xamarin.Forms.Application.SetCurrentApplication (application);
			application.PropertyChanged += (sender, e) => {
				if (e.PropertyName == nameof (Xamarin.Forms.Application.MainPage))
					ShowPage ();
			};
			application.ModalPushed += (sender, e) => global::Android.OS.Looper.MainLooper.Post (ShowPage);
			application.ModalPopped += (sender, e) => global::Android.OS.Looper.MainLooper.Post (ShowPage);
			application.DescendantAdded += (sender, e) => {
				EnablePlatform (e.Element);
				global::Android.OS.Looper.MainLooper.Post (ShowPage);
			};
			application.DescendantRemoved += (sender, e) => global::Android.OS.Looper.MainLooper.Post (ShowPage);
			ShowPage ();
		}

		void ShowPage ()
		{
			var main = mApplication.MainPage;
			var modals = main?.Navigation.ModalStack;
			var top = modals != null && modals.Count > 0 ? modals [modals.Count - 1] : main;
			EnablePlatform (main);
			EnablePlatform (top);
			var screen = new Rectangle (Point.Zero, Device.Info.ScaledScreenSize);
			var leaf = top;
			while (leaf != null) {
				leaf.Layout (screen);
				var inner = leaf is FlyoutPage flyout ? flyout.Detail : (leaf as IPageContainer<Page>)?.CurrentPage;
				if (inner == null)
					break;
				leaf = inner;
			}
			if (top != mShownTop) {
				mShownTop?.SendDisappearing ();
				mShownTop = top;
				mShownLeaf = leaf;
				top?.SendAppearing ();
			} else if (leaf != mShownLeaf) {
				mShownLeaf?.SendDisappearing ();
				mShownLeaf = leaf;
				leaf?.SendAppearing ();
			}
		}

		/// <summary>
		/// Marks an element and its descendants as having a platform, as renderers do, so that
		/// they are measured and laid out.
		/// </summary>
		static void EnablePlatform (Element element)
		{
			if (element == null)
				return;
			if (element is VisualElement visual)
				visual.IsPlatformEnabled = true;
			foreach (var child in element.Descendants ())
				if (child is VisualElement v)
					v.IsPlatformEnabled = true;
		}

		protected override void OnStart ()
		{
			base.OnStart ();
			mApplication?.SendStart ();
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (mApplication != null && mStarted)
				mApplication.SendResume ();
			mStarted = true;
		}

		protected override void OnStop ()
		{
			base.OnStop ();
			mApplication?.SendSleep ();
		}
	}

	public interface IImageSourceHandler
	{
		System.Threading.Tasks.Task<global::Android.Graphics.Bitmap> LoadImageAsync (ImageSource imagesource, Context context, System.Threading.CancellationToken cancelationToken = default (System.Threading.CancellationToken));
	}

	/// <summary>
	/// Loads the app's drawable of the source's name from Resources/drawable beside the app's
	/// assembly; a drawable that the app doesn't ship gives null. The host has no screen, so only
	/// the image's size is read.
	/// </summary>
	public sealed class FileImageSourceHandler : IImageSourceHandler
	{
		public System.Threading.Tasks.Task<global::Android.Graphics.Bitmap> LoadImageAsync (ImageSource imagesource, Context context, System.Threading.CancellationToken cancelationToken = default (System.Threading.CancellationToken))
		{
			var app = global::Android.App.Application.Context;
			var dir = app != null ? System.IO.Path.GetDirectoryName (app.GetType ().Assembly.Location) : AppContext.BaseDirectory;
			var path = System.IO.Path.Combine (dir, "Resources", "drawable", System.IO.Path.GetFileNameWithoutExtension (((FileImageSource) imagesource).File) + ".png");
			if (!System.IO.File.Exists (path))
				return System.Threading.Tasks.Task.FromResult<global::Android.Graphics.Bitmap> (null);
			// A PNG's width and height stand big-endian at bytes 16 and 20 of its header.
			var header = new byte [24];
			using (var stream = System.IO.File.OpenRead (path))
				stream.Read (header, 0, header.Length);
			int width = header [16] << 24 | header [17] << 16 | header [18] << 8 | header [19];
			int height = header [20] << 24 | header [21] << 16 | header [22] << 8 | header [23];
			return System.Threading.Tasks.Task.FromResult (global::Android.Graphics.Bitmap.CreateBitmap (width, height, global::Android.Graphics.Bitmap.Config.Argb8888));
		}
	}

	public sealed class StreamImagesourceHandler : IImageSourceHandler
	{
		public System.Threading.Tasks.Task<global::Android.Graphics.Bitmap> LoadImageAsync (ImageSource imagesource, Context context, System.Threading.CancellationToken cancelationToken = default (System.Threading.CancellationToken))
		{
			// Always gives null without reading the stream, while the Xamarin.Forms handler
			// decodes the stream into a bitmap.
			return System.Threading.Tasks.Task.FromResult<global::Android.Graphics.Bitmap> (null);
		}
	}

	public sealed class ImageLoaderSourceHandler : IImageSourceHandler
	{
		public System.Threading.Tasks.Task<global::Android.Graphics.Bitmap> LoadImageAsync (ImageSource imagesource, Context context, System.Threading.CancellationToken cancelationToken = default (System.Threading.CancellationToken))
		{
			// Always gives null without loading anything, while the Xamarin.Forms handler fetches
			// and decodes the image.
			return System.Threading.Tasks.Task.FromResult<global::Android.Graphics.Bitmap> (null);
		}
	}

	public interface IVisualElementRenderer
	{
		VisualElement Element { get; }
		event EventHandler<VisualElementChangedEventArgs> ElementChanged;
		void SetElement (VisualElement element);
	}

	public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
	{
		public ElementChangedEventArgs (TElement oldElement, TElement newElement)
		{
			OldElement = oldElement;
			NewElement = newElement;
		}

		public TElement OldElement { get; }
		public TElement NewElement { get; }
	}

	public class VisualElementChangedEventArgs : ElementChangedEventArgs<VisualElement>
	{
		public VisualElementChangedEventArgs (VisualElement oldElement, VisualElement newElement) : base (oldElement, newElement)
		{
		}
	}

	public static class Platform
	{
		static readonly System.Runtime.CompilerServices.ConditionalWeakTable<VisualElement, IVisualElementRenderer> mRenderers = new System.Runtime.CompilerServices.ConditionalWeakTable<VisualElement, IVisualElementRenderer> ();

		public static IVisualElementRenderer GetRenderer (VisualElement element)
		{
			return element != null && mRenderers.TryGetValue (element, out var renderer) ? renderer : null;
		}

		public static void SetRenderer (VisualElement element, IVisualElementRenderer renderer)
		{
			mRenderers.AddOrUpdate (element, renderer);
		}
	}

	public abstract class VisualElementRenderer<TElement> : global::Android.Views.ViewGroup, IVisualElementRenderer where TElement : VisualElement
	{
		protected VisualElementRenderer (Context context) : base (context)
		{
		}

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use VisualElementRenderer(Context) instead.")]
		protected VisualElementRenderer () : base (Forms.Context)
		{
		}

		public TElement Element { get; private set; }

		VisualElement IVisualElementRenderer.Element { get { return Element; } }

		public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

		public void SetElement (VisualElement element)
		{
			var oldElement = Element;
			if (oldElement != null)
				oldElement.PropertyChanged -= OnElementPropertyChanged;
			Element = (TElement) element;
			if (Element != null) {
				Element.PropertyChanged += OnElementPropertyChanged;
				Platform.SetRenderer (Element, this);
			}
			OnElementChanged (new ElementChangedEventArgs<TElement> (oldElement, Element));
			ElementChanged?.Invoke (this, new VisualElementChangedEventArgs (oldElement, Element));
		}

		protected virtual void OnElementChanged (ElementChangedEventArgs<TElement> e)
		{
		}

		protected virtual void OnElementPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
		}
	}

	public abstract class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : global::Android.Views.View
	{
		protected ViewRenderer (Context context) : base (context)
		{
		}

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
		protected ViewRenderer () : base (Forms.Context)
		{
		}

		public TNativeView Control { get; private set; }

		protected void SetNativeControl (TNativeView control)
		{
			Control = control;
		}
	}

	public abstract class ViewRenderer : ViewRenderer<View, global::Android.Views.View>
	{
		protected ViewRenderer (Context context) : base (context)
		{
		}

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use ViewRenderer(Context) instead.")]
		protected ViewRenderer () : base (Forms.Context)
		{
		}
	}

	public class ListViewRenderer : ViewRenderer<ListView, global::Android.Widget.ListView>
	{
		public ListViewRenderer (Context context) : base (context)
		{
		}

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use ListViewRenderer(Context) instead.")]
		public ListViewRenderer () : base (Forms.Context)
		{
		}

		protected override void OnElementChanged (ElementChangedEventArgs<ListView> e)
		{
			base.OnElementChanged (e);
			// Makes only the bare native list. No adapter, header, footer or items are attached,
			// all of which the Xamarin.Forms renderer sets up.
			if (e.NewElement != null && Control == null)
				SetNativeControl (new global::Android.Widget.ListView (Context));
		}
	}

	/// <summary>
	/// Derives from a plain ViewGroup here, while the Xamarin.Forms renderer is a nested scroll
	/// view that scrolls the element's content.
	/// </summary>
	public class ScrollViewRenderer : global::Android.Views.ViewGroup, IVisualElementRenderer
	{
		public ScrollViewRenderer (Context context) : base (context)
		{
		}

		[Obsolete ("This constructor is obsolete as of version 2.5. Please use ScrollViewRenderer(Context) instead.")]
		public ScrollViewRenderer () : base (Forms.Context)
		{
		}

		public VisualElement Element { get; private set; }

		public event EventHandler<VisualElementChangedEventArgs> ElementChanged;

		/// <summary>
		/// Only stores the element and registers as its renderer. No property-change handler is
		/// hooked and no content view is made, unlike Xamarin.Forms.
		/// </summary>
		public void SetElement (VisualElement element)
		{
			var oldElement = Element;
			Element = element;
			if (element != null)
				Platform.SetRenderer (element, this);
			var args = new VisualElementChangedEventArgs (oldElement, element);
			OnElementChanged (args);
			ElementChanged?.Invoke (this, args);
		}

		protected virtual void OnElementChanged (VisualElementChangedEventArgs e)
		{
		}
	}
}
