using System;
using Xamarin.Forms;

namespace ObvaLix {
    internal static class ViewExtensions {
        /// <summary>
        /// Runs a setup action (layout flags, bounds) on a view inside an initializer and hands the
        /// same view back.
        /// </summary>
        internal static T Manage<T> (this T view, Action<T> action) where T : View {
            action (view);
            return view;
        }
    }
}
