/*
 * Carries the string that a Java listener passed to setCountryCode into a .NET event; `P0` returns
 * it unchanged, including null.
 */
using System;
using System.Runtime.CompilerServices;

namespace Com.Dordario.Obvalix2.Ext.Common.Xamarin
{
    public class EXTCountryCodeEventArgs : global::System.EventArgs
    {
        private string p0;

        public EXTCountryCodeEventArgs(string p0)
        {
            this.p0 = p0;
        }
        public string P0
        {
            get
            {
                return this.p0;
            }
        }
    }
}
