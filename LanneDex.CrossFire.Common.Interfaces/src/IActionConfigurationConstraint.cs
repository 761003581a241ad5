namespace LanneDex.CrossFire.Common.Interfaces
{
    /// <summary>
    /// An action configuration whose target choice can be limited by a filter and by group.
    /// </summary>
    public interface IActionConfigurationConstraint
    {
        string WhereClause { get; set; }

        object[] WhereClauseArgs { get; set; }

        string GroupWhereClause { get; set; }

        object[] GroupWhereClauseArgs { get; set; }

        bool ShowGroupsInEditor { get; set; }
    }
}
