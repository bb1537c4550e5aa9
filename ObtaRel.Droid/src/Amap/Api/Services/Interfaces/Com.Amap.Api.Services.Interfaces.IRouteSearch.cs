/*
 * Declares the C# binding for a Java route-search interface. It covers six kinds of route query:
 * bus, drive plan, drive route, ride, truck and walk. Each kind has a blocking method that returns
 * a result object and an Asyn twin that returns void, and three setters accept listener objects.
 * In every member's Register attribute, the first string is the Java method name and the second is
 * the JNI descriptor the runtime matches against that method. The third names a handler on
 * IRouteSearchInvoker in ObtaRel.Droid, and the interface-level attribute ties the Java type path
 * to that same invoker.
 */
using System;
using Android.Runtime;

namespace Com.Amap.Api.Services.Interfaces
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.amap.api.services.interfaces']/interface[@name='IRouteSearch']"
    [Register("com/amap/api/services/interfaces/IRouteSearch", "", "Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker")]
    public interface IRouteSearch : IJavaObject, IDisposable
    {
        /// <summary>
        /// The descriptor reads as one BusRouteQuery argument, written with $ because it is a
        /// nested Java class, and a BusRouteResult return. The handler name repeats the argument
        /// part with slashes, $ and semicolons turned into underscores, giving
        /// _Lcom_amap_api_services_route_RouteSearch_BusRouteQuery_. Changing the C# signature
        /// without changing both strings puts the binding out of step with Java.
        /// </summary>
        [Register("calculateBusRoute", "(Lcom/amap/api/services/route/RouteSearch$BusRouteQuery;)Lcom/amap/api/services/route/BusRouteResult;", "GetCalculateBusRoute_Lcom_amap_api_services_route_RouteSearch_BusRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        global::Com.Amap.Api.Services.Route.BusRouteResult CalculateBusRoute(global::Com.Amap.Api.Services.Route.RouteSearch.BusRouteQuery p0);

        /// <summary>
        /// This takes the same argument as CalculateBusRoute, but the descriptor ends in V, so no
        /// value comes back from the call. The listener setters below are the only members of this
        /// interface that take callback objects.
        /// </summary>
        [Register("calculateBusRouteAsyn", "(Lcom/amap/api/services/route/RouteSearch$BusRouteQuery;)V", "GetCalculateBusRouteAsyn_Lcom_amap_api_services_route_RouteSearch_BusRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        void CalculateBusRouteAsyn(global::Com.Amap.Api.Services.Route.RouteSearch.BusRouteQuery p0);

        /// <summary>
        /// Drive plan and drive route are separate pairs with their own types, DrivePlanQuery with
        /// DriveRoutePlanResult versus DriveRouteQuery with DriveRouteResult, so a query of one
        /// kind cannot be passed to the other method.
        /// </summary>
        [Register("calculateDrivePlan", "(Lcom/amap/api/services/route/RouteSearch$DrivePlanQuery;)Lcom/amap/api/services/route/DriveRoutePlanResult;", "GetCalculateDrivePlan_Lcom_amap_api_services_route_RouteSearch_DrivePlanQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        global::Com.Amap.Api.Services.Route.DriveRoutePlanResult CalculateDrivePlan(global::Com.Amap.Api.Services.Route.RouteSearch.DrivePlanQuery p0);

        /// <summary>
        /// Each Asyn method takes the same argument type as its synchronous partner and differs
        /// from it only in the V return in its descriptor and in its Java name.
        /// </summary>
        [Register("calculateDrivePlanAsyn", "(Lcom/amap/api/services/route/RouteSearch$DrivePlanQuery;)V", "GetCalculateDrivePlanAsyn_Lcom_amap_api_services_route_RouteSearch_DrivePlanQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        void CalculateDrivePlanAsyn(global::Com.Amap.Api.Services.Route.RouteSearch.DrivePlanQuery p0);

        [Register("calculateDriveRoute", "(Lcom/amap/api/services/route/RouteSearch$DriveRouteQuery;)Lcom/amap/api/services/route/DriveRouteResult;", "GetCalculateDriveRoute_Lcom_amap_api_services_route_RouteSearch_DriveRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        global::Com.Amap.Api.Services.Route.DriveRouteResult CalculateDriveRoute(global::Com.Amap.Api.Services.Route.RouteSearch.DriveRouteQuery p0);

        [Register("calculateDriveRouteAsyn", "(Lcom/amap/api/services/route/RouteSearch$DriveRouteQuery;)V", "GetCalculateDriveRouteAsyn_Lcom_amap_api_services_route_RouteSearch_DriveRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        void CalculateDriveRouteAsyn(global::Com.Amap.Api.Services.Route.RouteSearch.DriveRouteQuery p0);

        [Register("calculateRideRoute", "(Lcom/amap/api/services/route/RouteSearch$RideRouteQuery;)Lcom/amap/api/services/route/RideRouteResult;", "GetCalculateRideRoute_Lcom_amap_api_services_route_RouteSearch_RideRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        global::Com.Amap.Api.Services.Route.RideRouteResult CalculateRideRoute(global::Com.Amap.Api.Services.Route.RouteSearch.RideRouteQuery p0);

        [Register("calculateRideRouteAsyn", "(Lcom/amap/api/services/route/RouteSearch$RideRouteQuery;)V", "GetCalculateRideRouteAsyn_Lcom_amap_api_services_route_RouteSearch_RideRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        void CalculateRideRouteAsyn(global::Com.Amap.Api.Services.Route.RouteSearch.RideRouteQuery p0);

        /// <summary>
        /// The return type name TruckRouteRestult appears identically in the C# signature and in
        /// the descriptor. Both refer to one Java class, so renaming it on one side alone breaks
        /// the match.
        /// </summary>
        [Register("calculateTruckRoute", "(Lcom/amap/api/services/route/RouteSearch$TruckRouteQuery;)Lcom/amap/api/services/route/TruckRouteRestult;", "GetCalculateTruckRoute_Lcom_amap_api_services_route_RouteSearch_TruckRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        global::Com.Amap.Api.Services.Route.TruckRouteRestult CalculateTruckRoute(global::Com.Amap.Api.Services.Route.RouteSearch.TruckRouteQuery p0);

        [Register("calculateTruckRouteAsyn", "(Lcom/amap/api/services/route/RouteSearch$TruckRouteQuery;)V", "GetCalculateTruckRouteAsyn_Lcom_amap_api_services_route_RouteSearch_TruckRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        void CalculateTruckRouteAsyn(global::Com.Amap.Api.Services.Route.RouteSearch.TruckRouteQuery p0);

        [Register("calculateWalkRoute", "(Lcom/amap/api/services/route/RouteSearch$WalkRouteQuery;)Lcom/amap/api/services/route/WalkRouteResult;", "GetCalculateWalkRoute_Lcom_amap_api_services_route_RouteSearch_WalkRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        global::Com.Amap.Api.Services.Route.WalkRouteResult CalculateWalkRoute(global::Com.Amap.Api.Services.Route.RouteSearch.WalkRouteQuery p0);

        [Register("calculateWalkRouteAsyn", "(Lcom/amap/api/services/route/RouteSearch$WalkRouteQuery;)V", "GetCalculateWalkRouteAsyn_Lcom_amap_api_services_route_RouteSearch_WalkRouteQuery_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        void CalculateWalkRouteAsyn(global::Com.Amap.Api.Services.Route.RouteSearch.WalkRouteQuery p0);

        [Register("setOnRoutePlanSearchListener", "(Lcom/amap/api/services/route/RouteSearch$OnRoutePlanSearchListener;)V", "GetSetOnRoutePlanSearchListener_Lcom_amap_api_services_route_RouteSearch_OnRoutePlanSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        void SetOnRoutePlanSearchListener(global::Com.Amap.Api.Services.Route.RouteSearch.IOnRoutePlanSearchListener p0);

        /// <summary>
        /// Truck routes have their own listener setter alongside the plan and general route
        /// setters, and each of the three takes a different listener type.
        /// </summary>
        [Register("setOnTruckRouteSearchListener", "(Lcom/amap/api/services/route/RouteSearch$OnTruckRouteSearchListener;)V", "GetSetOnTruckRouteSearchListener_Lcom_amap_api_services_route_RouteSearch_OnTruckRouteSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        void SetOnTruckRouteSearchListener(global::Com.Amap.Api.Services.Route.RouteSearch.IOnTruckRouteSearchListener p0);

        /// <summary>
        /// The third handler string names the invoker type and the ObtaRel.Droid assembly.
        /// Renaming or moving the invoker means updating every one of these strings.
        /// </summary>
        [Register("setRouteSearchListener", "(Lcom/amap/api/services/route/RouteSearch$OnRouteSearchListener;)V", "GetSetRouteSearchListener_Lcom_amap_api_services_route_RouteSearch_OnRouteSearchListener_Handler:Com.Amap.Api.Services.Interfaces.IRouteSearchInvoker, ObtaRel.Droid")]
        void SetRouteSearchListener(global::Com.Amap.Api.Services.Route.RouteSearch.IOnRouteSearchListener p0);
    }
}
