namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The GC board's fixed input slots, in the order the board sets their input types.
    public enum SystemInputPoints
    {
        ElcInput = 0,
        FireInput,
        ElevatorInput,
        BleachTripInput,
        BadWaterControlInput,
        GCTamperInput,
        PimTamperInput
    }
}
