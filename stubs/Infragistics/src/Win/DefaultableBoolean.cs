// Stand-in for Infragistics.Win.DefaultableBoolean: a yes/no setting that may be left to the default.
namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }
}
