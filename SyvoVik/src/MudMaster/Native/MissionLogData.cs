/*
 * Pairs a mission log state with its date; IMudMaster.UpdateMissionLogStatus takes this struct
 * together with a watch identifier.
 */
using System;
namespace SyvoVik.MudMaster.Native
{
    public struct MissionLogData
    {
        public MissionLogState Status;
        public DateTime Date;
    }

    public enum MissionLogState
    {
        NoFunction,
        Start,
        Continue,
        Stop,
        NotMeasured,
        OtherSport_Running,
        OtherSport_Triathlon,
    }
}
