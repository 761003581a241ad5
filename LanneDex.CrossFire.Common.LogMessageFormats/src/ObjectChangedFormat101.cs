/*
 * Changed-with-owner message in which the modified object is shown by ID and its owner by name,
 * built from fixed IDs, a text key, a default pattern and five ordered tags.
 */
using System.Collections.Generic;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Multitenancy.Logs;

namespace LanneDex.CrossFire.Common.LogMessageFormats
{
    [UADJournalMessageFormat]
    public class ObjectChangedFormat101 : ObjectChangedFormatBase
    {
        public override int ObjectID
        {
            get
            {
                return 101;
            }
        }

        public override int MessageId
        {
            get
            {
                return 1000101;
            }
        }

        public override string FormatKey
        {
            get { return "AuditObjectChangedWithOwnerFormatString_1"; }
        }

        public override string DefaultFormatString
        {
            // Tags are the same as in the ('{4}') variant, but the secondary name value now
            // follows ID. For example: Column (ID: 12) owned by Table ( 'Orders') was modified by
            // 'admin'.
            get { return "{3} (ID: {4}) owned by {0} ( '{1}') was modified by '{2}'."; }
        }

        public override FormatTagData[] MessageItemTags
        {
            get
            {
                // A fresh array is returned on every read. Index n supplies placeholder {n}, so
                // reordering entries would swap owner and modified object in the text.
                return new List<FormatTagData>()
                {
                    new FormatTagData("PrimaryObjectType", LogFormatTranslationOptions.ComponentName),
                    new FormatTagData("PrimaryObjectName", LogFormatTranslationOptions.DirectValue),
                    new FormatTagData("Operator", LogFormatTranslationOptions.DirectValue),
                    new FormatTagData("SecondaryObjectType", LogFormatTranslationOptions.ComponentName),
                    new FormatTagData("SecondaryObjectName", LogFormatTranslationOptions.DirectValue)
                }.ToArray();
            }
        }
    }
}
