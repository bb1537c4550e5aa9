/*
 * Passes the fixed values 60 and 85 to the AnimConnectGuideView base constructor.
 */
using Xamarin.Forms;

namespace ObvaLix
{
	internal class AnimConnectGuideViewQXSQ9 : AnimConnectGuideView
	{
		public AnimConnectGuideViewQXSQ9():base(60,85) {}
	}
}
