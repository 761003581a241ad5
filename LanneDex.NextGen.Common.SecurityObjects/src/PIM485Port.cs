namespace LanneDex.NextGen.Common.SecurityObjects
{
    // The PIM485 slots a door's switch, reader output and REX input must sit on.
    public enum PIM485Port
    {
        PortInReader = 0,
        PortOutReader,
        PortREX
    }
}
