/*
 * Declares two public two-value enums, one for check-in versus check-out and one naming which time
 * column to update.
 */
using System.Windows;
using System.Windows.Controls;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.NextGen.Common.SecurityObjects;

namespace LanneDex.NextGen.Client.ClientComponents.VisitorManagement
{
    #region ENUMS

    public enum CheckInOutType
    {
        CheckIn,
        CheckOut
    }
    public enum WhatToUpdate
    {
        CheckInTimeColumn,
        CheckOutTimeColumn
    }

    #endregion
}
