// Does Android's part of a start and no more: the Android stand-in creates the [Application]
// class and the MainLauncher activity (or the activity named) of the app's assembly and runs their
// lifecycle; the main looper is pumped for a while; then the page that the app shows is printed,
// or, before the app shows its pages, the activities started and what the last one shows.
using System;
using System.Linq;
using Xamarin.Forms;

namespace AndroidHost
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            // A number is the seconds to run; another argument names the activity to start at.
            var seconds = args.Where(a => double.TryParse(a, out _)).Select(double.Parse).DefaultIfEmpty(5).First();
            var activity = args.FirstOrDefault(a => !double.TryParse(a, out _));
            Android.App.Launcher.Start(typeof(ObvaLix.Droid.MainActivity).Assembly, activity);
            Android.OS.Looper.MainLooper.Loop(TimeSpan.FromSeconds(seconds));
            Console.Write(ObvaLix.App.Model != null ? Describe(ShownPage()) : DescribeActivities());
        }

        /// <summary>
        /// The activities started, in order, then the texts on the last one's window and the dialogs
        /// that it shows, with their buttons.
        /// </summary>
        public static string DescribeActivities()
        {
            var lines = new System.Text.StringBuilder();
            foreach (var started in Android.App.Launcher.Started)
            {
                lines.AppendLine("Activity: " + started.GetType().FullName + (started.IsFinishing ? " (finished)" : ""));
            }
            var front = Android.App.Launcher.Started.Last();
            foreach (var text in AndroidViews(front.Window.DecorView).OfType<Android.Widget.TextView>().Where(t => t.Alpha > 0 && !string.IsNullOrEmpty(t.Text)))
            {
                lines.AppendLine("  TextView: " + text.Text);
            }
            foreach (var dialog in Android.App.AlertDialog.Showing.Where(d => d.Context == front))
            {
                lines.AppendLine("  AlertDialog: " + dialog.Message);
                foreach (var button in dialog.Buttons.Values)
                {
                    lines.AppendLine("    Button: " + button);
                }
            }
            return lines.ToString();
        }

        static System.Collections.Generic.IEnumerable<Android.Views.View> AndroidViews(Android.Views.View view)
        {
            yield return view;
            var group = view as Android.Views.ViewGroup;
            for (int i = 0; group != null && i < group.ChildCount; i++)
            {
                foreach (var child in AndroidViews(group.GetChildAt(i)))
                {
                    yield return child;
                }
            }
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
