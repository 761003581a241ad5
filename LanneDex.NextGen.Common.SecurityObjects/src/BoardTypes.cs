namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The board types the door checks query the iStarBoard BoardType column with. AperioHub is the
    // stored iSTARBoardTypes value; the others have no number in the code and take values of their own
    // that no iSTARBoardTypes member uses.
    public enum BoardTypes
    {
        AperioHub = LanneDex.NextGen.Common.SecurityObjectDefinitions.iSTARBoardTypes.AperioHub,
        Osdp485Board = 80,
        TripleInputSingleOutputOsdpBoard = 81,
        iNET485Board = 82,
        Ultra24IPACM = 83,
        WirelessUltra24IPACM = 84,
        IpAcmColumbineWireless = 85,
        IpAcmColumbine = 86
    }
}
