/*
 * Declares an importable enumeration value for a Udf field, tied to it by FieldID, whose labels
 * come in three forms: XML-encoded text, displayable text and a TranslateableLabel object.
 */
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Shared;
using System;
using System.Runtime.InteropServices;

namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
    [ComVisible(true)]
    [Guid("9B04A74C-AFFF-48D4-B86F-4344B34D5105")]
    public interface IUdfEnumValue : IObject, IDataServiceObject, IImportable
    {
        Guid GUID { get; set; }
        string Name { get; set; }
        int FieldID { get; set; }
        string XmlEncodedLabels { get; set; }
        string DisplayableLabels { get; set; }
        TranslateableLabel TransLateableLabels { get; set; }
    }
}
