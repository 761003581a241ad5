/*
 * Holds shared designer constants: the auto-name prefix, the parent property name and the GUID
 * that groups the designer's menu commands.
 */
using System;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    internal static class Constant
    {
        public const string NAME_PREFIX = "auto";
        public const string PROP_PARENT = "Parent";
        public static readonly Guid DesignerCommandGroup = new Guid("{B31DA2C5-8D46-4e09-B67A-B6A03E6EB0A6}");
    };
}
