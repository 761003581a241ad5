/*
 * Names CHUID fields with implicit values counting up from zero, so Card is 0 and SmartID is 17;
 * inserting or reordering members shifts every later value.
 */
namespace LanneDex.NextGen.Common.LogMessageFormats
{
    public enum JournalLogCHUID
    {
        Card,
        Facility,
        Issue,
        Agency,
        System,
        CS,
        CI,
        HMAC,
        CardInt1,
        CardInt2,
        CardInt3,
        CardInt4,
        PersonID,
        Category,
        OrgID,
        OrgCategory,
        AssociationCategory,
        SmartID
    }
}
