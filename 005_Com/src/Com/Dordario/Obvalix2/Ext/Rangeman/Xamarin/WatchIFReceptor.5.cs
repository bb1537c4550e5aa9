using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Dordario.Obvalix2.Ext.Rangeman.Xamarin 
{
    public partial class WatchIFReceptor
    {
    }
}
