/*
 * Carries a success flag and error text; the parameterless constructor reports success with an
 * empty message.
 */
#pragma warning disable IDE1006 // Naming Styles

#nullable enable

namespace XPressEntry
{
public class ErrorResult
{
    public bool bRet;
    public string? sErr;

    public ErrorResult()
    {
        bRet = true;
        sErr = "";
    }

    public ErrorResult(bool ret, string err)
    {
        bRet = true;
        sErr = "";
        bRet = ret;
        sErr = err;
    }
}
}
