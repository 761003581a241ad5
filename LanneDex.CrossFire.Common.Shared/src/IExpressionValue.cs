namespace LanneDex.CrossFire.Common.Shared
{
    /// <summary>
    /// Marks a value that a criteria expression takes as its operand beside the plain values
    /// (an object key, a field name, a date range, a nested query...).
    /// </summary>
    public interface IExpressionValue
    {
    }
}
