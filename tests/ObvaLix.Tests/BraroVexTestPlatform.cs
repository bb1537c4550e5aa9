// Test helper: the least Xamarin.Forms platform a control needs to be created off a phone.
// Main-thread work and timers run at once, animations end at once. The Android stand-in's
// Forms.Init replaces it.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using BraroVex;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace ObvaLix.Tests
{
    class TestPlatform : IPlatformServices, ISystemResourcesProvider
    {
        class NoTicker : Ticker
        {
            public override bool SystemEnabled => false;
            protected override void EnableTimer() { }
            protected override void DisableTimer() { }
        }

        public static void Init()
        {
            Device.PlatformServices = new TestPlatform();
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new TestPlatform());
        }

        public bool IsInvokeRequired => false;
        public OSAppTheme RequestedTheme => OSAppTheme.Light;
        public string RuntimePlatform => Device.Android;
        public void BeginInvokeOnMainThread(Action action) => action();
        public Ticker CreateTicker() => new NoTicker();
        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();
        public string GetHash(string input) => input;
        public string GetMD5Hash(string input) => input;
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => 14;
        public Color GetNamedColor(string name) => Color.Default;
        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Task.FromResult<Stream>(null);
        public IIsolatedStorageFile GetUserStoreForApplication() => null;
        public void OpenUriAction(Uri uri) { }
        public void StartTimer(TimeSpan interval, Func<bool> callback) { }
        public void QuitApplication() { }
        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => new SizeRequest(Size.Zero);
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }

    /// <summary>
    /// Application with a theme of fixed colours, as the app's App is to the controls.
    /// </summary>
    class TestApp : Application, IBraroVex, IDordarioTheme
    {
        public static readonly Color TEXT = Color.FromRgb(1, 2, 3);
        public static readonly Color BACKGROUND = Color.FromRgb(4, 5, 6);

        public IDordarioTheme GetTheme() => this;
        public DordarioContentPage CreateInstance(string aClassName) => (DordarioContentPage)Activator.CreateInstance(Type.GetType(aClassName));
        public Color GetTextColor(string aThemeKey) => TEXT;
        public Color GetBackgroundColor(string aThemeKey) => BACKGROUND;
        public string GetDesignFont(string aThemeKey) => null;
        public string GetImageString(string aThemeKey) => null;
        public string GetText(string aThemeKey) => aThemeKey;
        public BaseThemeColor GetBaseThemeColor(string aThemeKey) => BaseThemeColor.Dark;
        public double GetSize(string aThemeKey) => 10;
        public double GetOpacity(string aThemeKey) => 1;
    }
}
