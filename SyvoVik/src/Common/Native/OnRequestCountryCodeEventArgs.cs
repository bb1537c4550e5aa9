/*
 * Country-code request data; either coordinate is nullable and may be absent.
 */
using System;

namespace SyvoVik.Common.Native
{

    public class OnRequestCountryCodeEventArgs : EventArgs
    {
        public double? Lat;
        public double? Lng;
    }


}
