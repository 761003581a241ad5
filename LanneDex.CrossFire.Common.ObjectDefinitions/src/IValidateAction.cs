/*
 * Declares a COM-visible validator whose single method checks an IActionItem and returns nothing.
 */
using System;
using System.Runtime.InteropServices;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("C03FF999-9D56-494A-8F6D-2F458459F7D0")]
    public interface IValidateAction
    {
        void Validate(IActionItem actionItem);        
    }
}
