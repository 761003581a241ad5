namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The slot role a new GC board takes.
    public enum SystemBoardRole
    {
        TXDBoardRoleSingleBoard = 0
    }
}
