/*
 * Declares the C# binding for a Java share-search interface that produces a string for each of six
 * inputs. Four inputs are route queries nested in ShareSearch (bus, driving, navigation and walk),
 * and the other two are a LatLonSharePoint and a PoiItem. Each input has a synchronous method
 * whose descriptor returns Ljava/lang/String;, surfaced in C# as string, and an Asyn method that
 * returns void. A single setter accepts an OnShareSearchListener, and all handlers live on
 * IShareSearchInvoker.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Services.Interfaces
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IShareSearch']"
    [Register("com/amap/api/services/interfaces/IShareSearch", "", "Com.Amap.Api.Services.Interfaces.IShareSearchInvoker")]
    public interface IShareSearch : IJavaObject, IDisposable
    {
        /// <summary>
        /// Java String maps directly to C# string, so no wrapper result class sits between the call
        /// and its value, unlike the route interface.
        /// </summary>
        [Register("searchBusRouteShareUrl", "(Lcom/amap/api/services/share/ShareSearch$ShareBusRouteQuery;)Ljava/lang/String;", "GetSearchBusRouteShareUrl_Lcom_amap_api_services_share_ShareSearch_ShareBusRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        string SearchBusRouteShareUrl(global::Com.Amap.Api.Services.Share.ShareSearch.ShareBusRouteQuery p0);

        /// <summary>
        /// The descriptor ends in V, so no string is returned here, and SetOnShareSearchListener is
        /// the only member of this interface that takes a callback.
        /// </summary>
        [Register("searchBusRouteShareUrlAsyn", "(Lcom/amap/api/services/share/ShareSearch$ShareBusRouteQuery;)V", "GetSearchBusRouteShareUrlAsyn_Lcom_amap_api_services_share_ShareSearch_ShareBusRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        void SearchBusRouteShareUrlAsyn(global::Com.Amap.Api.Services.Share.ShareSearch.ShareBusRouteQuery p0);

        [Register("searchDrivingRouteShareUrl", "(Lcom/amap/api/services/share/ShareSearch$ShareDrivingRouteQuery;)Ljava/lang/String;", "GetSearchDrivingRouteShareUrl_Lcom_amap_api_services_share_ShareSearch_ShareDrivingRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        string SearchDrivingRouteShareUrl(global::Com.Amap.Api.Services.Share.ShareSearch.ShareDrivingRouteQuery p0);

        [Register("searchDrivingRouteShareUrlAsyn", "(Lcom/amap/api/services/share/ShareSearch$ShareDrivingRouteQuery;)V", "GetSearchDrivingRouteShareUrlAsyn_Lcom_amap_api_services_share_ShareSearch_ShareDrivingRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        void SearchDrivingRouteShareUrlAsyn(global::Com.Amap.Api.Services.Share.ShareSearch.ShareDrivingRouteQuery p0);

        /// <summary>
        /// The location and POI inputs come from the core package com/amap/api/services/core rather
        /// than being nested in ShareSearch, so their descriptors have no $ segment.
        /// </summary>
        [Register("searchLocationShareUrl", "(Lcom/amap/api/services/core/LatLonSharePoint;)Ljava/lang/String;", "GetSearchLocationShareUrl_Lcom_amap_api_services_core_LatLonSharePoint_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        string SearchLocationShareUrl(global::Com.Amap.Api.Services.Core.LatLonSharePoint p0);

        [Register("searchLocationShareUrlAsyn", "(Lcom/amap/api/services/core/LatLonSharePoint;)V", "GetSearchLocationShareUrlAsyn_Lcom_amap_api_services_core_LatLonSharePoint_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        void SearchLocationShareUrlAsyn(global::Com.Amap.Api.Services.Core.LatLonSharePoint p0);

        /// <summary>
        /// Navigation sharing has its own ShareNaviQuery type, separate from the driving route
        /// query.
        /// </summary>
        [Register("searchNaviShareUrl", "(Lcom/amap/api/services/share/ShareSearch$ShareNaviQuery;)Ljava/lang/String;", "GetSearchNaviShareUrl_Lcom_amap_api_services_share_ShareSearch_ShareNaviQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        string SearchNaviShareUrl(global::Com.Amap.Api.Services.Share.ShareSearch.ShareNaviQuery p0);

        [Register("searchNaviShareUrlAsyn", "(Lcom/amap/api/services/share/ShareSearch$ShareNaviQuery;)V", "GetSearchNaviShareUrlAsyn_Lcom_amap_api_services_share_ShareSearch_ShareNaviQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        void SearchNaviShareUrlAsyn(global::Com.Amap.Api.Services.Share.ShareSearch.ShareNaviQuery p0);

        /// <summary>
        /// The handler name drops the separators from the descriptor. The part
        /// Lcom/amap/api/services/core/PoiItem; becomes _Lcom_amap_api_services_core_PoiItem_
        /// inside GetSearchPoiShareUrl_..._Handler.
        /// </summary>
        [Register("searchPoiShareUrl", "(Lcom/amap/api/services/core/PoiItem;)Ljava/lang/String;", "GetSearchPoiShareUrl_Lcom_amap_api_services_core_PoiItem_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        string SearchPoiShareUrl(global::Com.Amap.Api.Services.Core.PoiItem p0);

        [Register("searchPoiShareUrlAsyn", "(Lcom/amap/api/services/core/PoiItem;)V", "GetSearchPoiShareUrlAsyn_Lcom_amap_api_services_core_PoiItem_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        void SearchPoiShareUrlAsyn(global::Com.Amap.Api.Services.Core.PoiItem p0);

        /// <summary>
        /// Walk sharing mirrors the bus pair and differs only in its ShareWalkRouteQuery argument
        /// type.
        /// </summary>
        [Register("searchWalkRouteShareUrl", "(Lcom/amap/api/services/share/ShareSearch$ShareWalkRouteQuery;)Ljava/lang/String;", "GetSearchWalkRouteShareUrl_Lcom_amap_api_services_share_ShareSearch_ShareWalkRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        string SearchWalkRouteShareUrl(global::Com.Amap.Api.Services.Share.ShareSearch.ShareWalkRouteQuery p0);

        [Register("searchWalkRouteShareUrlAsyn", "(Lcom/amap/api/services/share/ShareSearch$ShareWalkRouteQuery;)V", "GetSearchWalkRouteShareUrlAsyn_Lcom_amap_api_services_share_ShareSearch_ShareWalkRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        void SearchWalkRouteShareUrlAsyn(global::Com.Amap.Api.Services.Share.ShareSearch.ShareWalkRouteQuery p0);

        /// <summary>
        /// The Java nested interface OnShareSearchListener is exposed in C# as
        /// ShareSearch.IOnShareSearchListener, while the descriptor keeps the $ form.
        /// </summary>
        [Register("setOnShareSearchListener", "(Lcom/amap/api/services/share/ShareSearch$OnShareSearchListener;)V", "GetSetOnShareSearchListener_Lcom_amap_api_services_share_ShareSearch_OnShareSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IShareSearchInvoker, ObtaRel.Droid")]
        void SetOnShareSearchListener(global::Com.Amap.Api.Services.Share.ShareSearch.IOnShareSearchListener p0);
    }
}
