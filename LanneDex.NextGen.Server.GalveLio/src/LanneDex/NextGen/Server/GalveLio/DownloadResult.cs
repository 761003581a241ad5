/*
 * Flags with one bit each, so results combine, e.g. Ok | Rejected = 0x9.
 */
using System;

namespace LanneDex.NextGen.Server.GalveLio
{
    [Flags]
    public enum DownloadResult
    {
        None = 0,
        Ok = 0x1,
        FailedOk = 0x2,
        Failed = 0x4,
        Rejected = 0x8,
        ClearAllQueuesAndStartOver = 0x10
    }
}
