/*
 * Sets up the QXSL9 connect-guide animation view with base values 60 and 146.
 */
namespace ObvaLix
{
	class AnimConnectGuideViewQXSL9 : AnimConnectGuideView
	{
		public AnimConnectGuideViewQXSL9() : base(60, 146)
		{
		}
	}
}
