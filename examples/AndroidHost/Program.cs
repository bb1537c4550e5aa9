// Does Android's part of a start and no more: the Android stand-in creates the [Application]
// class and the MainLauncher activity of the app's assembly and runs their lifecycle; the main
// looper is pumped for a while; then the page that the app shows is printed.
using System;
using System.Linq;
using Xamarin.Forms;

namespace AndroidHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var seconds = args.Length > 0 ? double.Parse(args[0]) : 5;
            Android.App.Launcher.Start(typeof(ObvaLix.Droid.MainActivity).Assembly);
            Android.OS.Looper.MainLooper.Loop(TimeSpan.FromSeconds(seconds));
            Console.Write(Describe(ShownPage()));
        }

        /// <summary>
        /// The top page of the app's navigation.
        /// </summary>
        public static BraroVex.DordarioContentPage ShownPage()
        {
            var navigation = ObvaLix.App.Model.Navigation;
            return navigation.PageAt(navigation.CountPages - 1);
        }

        /// <summary>
        /// The page's type, then one line for each visible text, button and control on its
        /// navigation bar and in its content (the navigation page holds both).
        /// </summary>
        public static string Describe(BraroVex.DordarioContentPage page)
        {
            var lines = new System.Text.StringBuilder();
            lines.AppendLine("Page: " + page.GetType().FullName);
            var parts = new Element[] { page.NavigationBar, page.PageContent }.Where(e => e != null);
            foreach (var element in parts.SelectMany(e => e.Descendants()).OfType<View>().Where(IsShown))
            {
                var getText = element.GetType().GetProperty("Text")?.GetMethod;
                var text = getText?.Invoke(element, null) as string;
                if (element is WebView web && web.Source is HtmlWebViewSource html)
                {
                    text = System.Text.RegularExpressions.Regex.Match(html.Html ?? "", "<title>(.*?)</title>", System.Text.RegularExpressions.RegexOptions.Singleline).Groups[1].Value;
                }
                if (!string.IsNullOrWhiteSpace(text))
                {
                    lines.AppendLine($"  {element.GetType().Name}: {text.Trim()}");
                }
                else if (getText != null || element.GetType().GetEvent("Clicked") != null || !(element is Layout || element is Image || element is BoxView))
                {
                    lines.AppendLine($"  {element.GetType().Name}");
                }
            }
            return lines.ToString();
        }

        static bool IsShown(View view)
        {
            for (Element e = view; e is VisualElement v; e = e.Parent)
            {
                if (!v.IsVisible)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
