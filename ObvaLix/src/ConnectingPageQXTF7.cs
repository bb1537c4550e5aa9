/*
 * Specializes the base connecting page for the QXTF7 model, passing the page name straight
 * through.
 */
using Xamarin.Forms;
using BraroVex;
using DORDARIO_Lib;
using ObvaLix.Resx;

namespace ObvaLix
{
	class ConnectingPageQXTF7 : ConnectingPage
	{
		protected override ImageSource ImageLogoSource => "";
		public ConnectingPageQXTF7(string name) : base(name) { }
	}
}
