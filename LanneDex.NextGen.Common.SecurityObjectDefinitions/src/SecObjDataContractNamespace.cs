namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
    /// <summary>
    /// The data-contract namespace of the security object definitions, the same one that this
    /// assembly's other contracts name literally, so serialized values keep their names.
    /// </summary>
    public static class SecObjDataContractNamespace
    {
        public const string Identifier = "LanneDex.NextGen.Common.SecurityObjectDefinitions";
    }
}
