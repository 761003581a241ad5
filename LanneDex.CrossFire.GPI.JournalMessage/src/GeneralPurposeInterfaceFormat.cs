/*
 * Holds the tag names that the numbered GeneralPurposeInterfaceFormat subclasses share when they
 * list their message items.
 */
namespace LanneDex.CrossFire.GPI.JournalMessage
{
    using LanneDex.CrossFire.Common.DataServiceLayer;

    public class GeneralPurposeInterfaceFormat : MessageFormatBase
    {
        public const string TAG_GeneralPurposeInterface_InfoCode = "InfoCode";
        public const string TAG_GeneralPurposeInterface_Name = "Name";
    }
}
