#pragma warning disable 1591

namespace ObvaLix.Droid
{
	public partial class Resource
	{
		public partial class Drawable
		{

			public const int middle_icon = 2131230720;

			public const int quitting_button_arrow = 2131230721;
		}

		public partial class Id
		{

			public const int ContentView = 2131626588;

			public const int DragMarkImage = 2131626589;

			public const int SwitchView = 2131626590;

			public const int TextView = 2131626591;

			public const int ThumbImage = 2131626592;

			public const int UpMarkImage = 2131626593;
		}
	}
}
