namespace TemplateValidation
{
    /// <summary>
    /// Card format field types that are indexed (looked up through an index rather than written
    /// as they stand): the verify dialogs give them no column of their own. Their values lie above
    /// the card format field types so that no plain field is taken for one.
    /// </summary>
    public enum AttributeTypes
    {
        Indexed_Account_Number = 100,
        Indexed_AlphNum_Field = 101,
        Indexed_Numeric = 102,
        Indexed_Alpha_Field = 103,
    }
}
