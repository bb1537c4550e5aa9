// Stands in for Android's layout inflater as far as an activity's SetContentView goes: reads the
// app's layout file and builds its views, each with the id that its android:id names.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Views
{
	static class LayoutFile
	{
		static readonly XNamespace mAndroidNs = "http://schemas.android.com/apk/res/android";

		/// <summary>
		/// The layout of the id (Resource.Layout.name) from Resources/layout/name.xml beside the app's
		/// assembly.
		/// </summary>
		internal static View Inflate (Android.Content.Context context, int layoutResID)
		{
			var app = global::Android.App.Application.Context.GetType ().Assembly;
			var layouts = app.GetTypes ().First (t => t.Name == "Resource" && !t.IsNested).GetNestedType ("Layout");
			var name = layouts.GetFields ().First (f => f.IsLiteral && (int) f.GetRawConstantValue () == layoutResID).Name;
			var path = Path.Combine (Path.GetDirectoryName (app.Location), "Resources", "layout", name + ".xml");
			return Create (context, XDocument.Load (path).Root);
		}

		/// <summary>
		/// A view of the element's class (Android.Widget or Android.Views), with its children.
		/// </summary>
		static View Create (Android.Content.Context context, XElement element)
		{
			var assembly = typeof (View).Assembly;
			var type = assembly.GetType ("Android.Widget." + element.Name.LocalName) ?? assembly.GetType ("Android.Views." + element.Name.LocalName);
			var view = (View) Activator.CreateInstance (type, context);
			var id = (string) element.Attribute (mAndroidNs + "id");
			if (id != null)
				view.Id = context.Resources.GetIdentifier (id.Substring (id.IndexOf ('/') + 1), "id", null);
			foreach (var child in element.Elements ())
				((ViewGroup) view).AddView (Create (context, child));
			return view;
		}
	}
}
