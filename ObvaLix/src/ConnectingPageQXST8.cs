/*
 * Specializes the connecting page for the QXST8 model by overriding the logo image source and
 * passing the constructor's name unchanged to the base page.
 */
using Xamarin.Forms;
using DordarioEventLogger;
using DORDARIO_Lib;
using BraroVex;
using ObvaLix.Resx;

namespace ObvaLix
{
	internal sealed class ConnectingPageQXST8 : ConnectingPage
	{
		readonly WatchConstants.WatchModel mWatchModel = WatchConstants.WatchModel.QXST8;
		protected override ImageSource ImageLogoSource
		{
			get { return ""; }
		}

		public ConnectingPageQXST8(string name) : base(name)
		{
		}
	}
}
