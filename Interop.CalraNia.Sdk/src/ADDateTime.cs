/*
 * Lets new ADDateTime() create an ADDateTimeClass, which is used through IADDateTime.
 */
using System;
using System.Runtime.InteropServices;

namespace CalraNia.Sdk
{
    [ComImport]
    [Guid("1E5A3F64-AD15-4B4D-ADA0-B3245729B745")]
    [CoClass(typeof(ADDateTimeClass))]
    public interface ADDateTime : IADDateTime
    {
    }
}
