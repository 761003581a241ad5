/*
 * Carries a success flag, a numeric status, error text and an optional exception, and defaults to
 * success with status zero, an empty message and no exception.
 */
#pragma warning disable IDE1006 // Naming Styles

#nullable enable

using System;

namespace XPressEntry
{
public class SyncResult
{
    public bool bRet;
    public int iStatus;
    public Exception? innerException;
    public string? sErr;

    public SyncResult()
    {
        bRet = true;
        iStatus = 0;
        innerException = null;
        sErr = "";
    }

    public SyncResult(bool ret, string err)
    {
        bRet = true;
        iStatus = 0;
        innerException = null;
        sErr = "";
        bRet = ret;
        sErr = err;
    }

    /// <summary>
    /// Every field is first reset to its default, then all four are overwritten with the arguments.
    /// </summary>
    public SyncResult(bool ret, string err, int iStatusCode, Exception innerEx)
    {
        bRet = true;
        iStatus = 0;
        innerException = null;
        sErr = "";
        bRet = ret;
        sErr = err;
        iStatus = iStatusCode;
        innerException = innerEx;
    }
}
}
