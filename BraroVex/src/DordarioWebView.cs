using Xamarin.Forms;

namespace BraroVex
{
#if ANDROID
    using Android.Content;
#endif
#if IOS
	using CoreGraphics;
#endif

    public class DordarioWebView : WebView, IControlProperty
    {
        // ColorFilter
        private Color mColorFilter;
        public Color ColorFilter { set { mColorFilter = value; } }

		public Point ScrollPosition
		{
			set
			{
				this.mScrollPosition = value;
				this.Scrolled.Invoke(this.mScrollPosition);
			}
			get { return this.mScrollPosition; }
		}

		public double ContentHeight
		{
			set
			{
				this.contentHeight = value;
			}
		}

		public bool IsFlashScrollBarOnPageFinished{ get { return this.isFlashScrollBarOnPageFinished; } }

		public delegate void ScrolledHandler(Point scrollPosition);

		public delegate void PageFinishedHandler(DordarioWebView webView);

		public event ScrolledHandler Scrolled = d => { };
        private PageFinishedHandler PageFinished = d => { };

		private Point mScrollPosition = Point.Zero;
		private double contentHeight = -1;
		private bool isFlashScrollBarOnPageFinished = true;

		public DordarioWebView()
		{
			var current = Application.Current as IBraroVex;
			if (current != null)
            {
				SetTheme(current.GetTheme());
            }
		}

		public void SetTheme(IDordarioTheme aTheme)
        {
		}

		public void NotifyPageFinished()
		{
			this.PageFinished(this);
		}

		public void NotifyPageScrolled(Point scrollPosition)
		{
			this.Scrolled(scrollPosition);
		}
    }
}
