/*
 * Defines the designer's custom menu commands as CommandIDs that share one command group and
 * differ only by number, so a menu command service can register and invoke each by that pair.
 */
using System.ComponentModel.Design;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ViewDesigner
{
    internal static class DesignerCommand
    {
        /// <summary>
        /// Each number must stay unique within the group, because two CommandIDs with the same
        /// group and number are treated as the same command.
        /// </summary>
        public static readonly CommandID ScrollToSelectedControl = new CommandID(Constant.DesignerCommandGroup, 0x0001);
        public static readonly CommandID RestoreDefaultLayout = new CommandID(Constant.DesignerCommandGroup, 0x0002);
        public static readonly CommandID RestoreDefaultLabels = new CommandID(Constant.DesignerCommandGroup, 0x0003);
        public static readonly CommandID LanguageChanged = new CommandID(Constant.DesignerCommandGroup, 0x0004);
        public static readonly CommandID DeleteSelectedFields = new CommandID(Constant.DesignerCommandGroup, 0x0005);
    };
}
