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

			public const int CompleteMessage = 2131626594;

			public const int DownloadingIndicator = 2131626595;

			public const int DownloadingIndicatorBase = 2131626596;

			public const int DownloadingIndicatorFix = 2131626597;

			public const int DownloadingIndicatorFixMask = 2131626598;

			public const int DownloadingMessage = 2131626599;

			public const int ProgressImage00 = 2131626600;

			public const int ProgressImage01 = 2131626601;

			public const int ProgressImage02 = 2131626602;

			public const int ProgressImage03 = 2131626603;

			public const int ProgressImage04 = 2131626604;

			public const int ProgressImage05 = 2131626605;

			public const int ProgressImage06 = 2131626606;

			public const int ProgressImage07 = 2131626607;

			public const int ProgressImage08 = 2131626608;

			public const int ProgressImage09 = 2131626609;

			public const int ProgressImage10 = 2131626610;

			public const int ProgressImage11 = 2131626611;

			public const int ProgressImage12 = 2131626612;

			public const int ProgressImage13 = 2131626613;

			public const int ProgressImage14 = 2131626614;

			public const int ProgressImage15 = 2131626615;

			public const int ProgressImage16 = 2131626616;

			public const int ProgressImage17 = 2131626617;

			public const int ProgressImage18 = 2131626618;

			public const int ProgressImage19 = 2131626619;

			public const int ProgressImage20 = 2131626620;

			public const int ProgressImage21 = 2131626621;

			public const int ProgressImage22 = 2131626622;

			public const int ProgressImage23 = 2131626623;
		}
	}
}
