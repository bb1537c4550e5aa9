/*
 * Binds a Java weather-search interface with a readable and writable Query property, a
 * parameterless asynchronous search call and a listener setter.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Services.Interfaces
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IWeatherSearch']"
    [Register("com/amap/api/services/interfaces/IWeatherSearch", "", "Com.Amap.Api.Services.Interfaces.IWeatherSearchInvoker")]
    public interface IWeatherSearch : IJavaObject, IDisposable
    {
        /// <summary>
        /// The getter and setter are registered separately as getQuery and setQuery, each with its
        /// own descriptor and handler, so this one C# property stands for two Java methods.
        /// </summary>
        global::Com.Amap.Api.Services.Weather.WeatherSearchQuery Query {
            [Register("getQuery", "()Lcom/amap/api/services/weather/WeatherSearchQuery;", "GetGetQueryHandler:Com.Amap.Api.Services.Interfaces.IWeatherSearchInvoker, ObtaRel.Droid")] get;
            [Register("setQuery", "(Lcom/amap/api/services/weather/WeatherSearchQuery;)V", "GetSetQuery_Lcom_amap_api_services_weather_WeatherSearchQuery_Handler:Com.Amap.Api.Services.Interfaces.IWeatherSearchInvoker, ObtaRel.Droid")] set;
        }

        /// <summary>
        /// Its descriptor ()V has no arguments and no return value. Within this interface, the only
        /// member that accepts a WeatherSearchQuery is the Query setter.
        /// </summary>
        [Register("searchWeatherAsyn", "()V", "GetSearchWeatherAsynHandler:Com.Amap.Api.Services.Interfaces.IWeatherSearchInvoker, ObtaRel.Droid")]
        void SearchWeatherAsyn();

        [Register("setOnWeatherSearchListener", "(Lcom/amap/api/services/weather/WeatherSearch$OnWeatherSearchListener;)V", "GetSetOnWeatherSearchListener_Lcom_amap_api_services_weather_WeatherSearch_OnWeatherSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IWeatherSearchInvoker, ObtaRel.Droid")]
        void SetOnWeatherSearchListener(global::Com.Amap.Api.Services.Weather.WeatherSearch.IOnWeatherSearchListener p0);
    }
}
