namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The CBUS controller slot, compared as an IStarBoardInputs value: it takes the value after the
    // last IStarBoardInputs member so no case of that switch shares it.
    public enum MercuryBoardInputs
    {
        SlotIndex_CBUSController = 32
    }
}
