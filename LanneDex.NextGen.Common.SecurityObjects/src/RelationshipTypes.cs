namespace LanneDex.NextGen.Common.SecurityObjects
{
    /// <summary>
    /// How a board's children belong to it, as flags its ChildCollection attributes combine: an
    /// aggregation is linked to the board, a composition is part of it.
    /// </summary>
    public static class RelationshipTypes
    {
        public const int Aggregation = 1;

        public const int Composition = 2;
    }
}
