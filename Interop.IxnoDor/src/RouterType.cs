/*
 * Three router kinds, valued 0, 1 and 2 in declaration order.
 */
namespace IxnoDor
{
    public enum RouterType
    {
        CommandRouter_Local,
        CommandRouter_Remote,
        CommandRouter_Publish
    }
}
