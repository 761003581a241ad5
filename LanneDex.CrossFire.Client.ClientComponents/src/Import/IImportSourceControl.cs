/*
 * Defines what an import source editing control provides: it holds an import source, exposes the
 * control that edits it, reacts to automation mode changes, and yields sample or manual data for a
 * given source.
 */
namespace LanneDex.CrossFire.Client.ClientComponents.Import
{
    using System.IO;
    using System.Windows.Forms;
    using LanneDex.CrossFire.Client.Core;
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Interface for source controls.
    /// </summary>
    public interface IImportSourceControl : IClientComponentControlEvents
    {
        /// <summary>
        /// Import source
        /// </summary>
        IImportSource ImportSource { get; set; }

        /// <summary>
        /// Edit control
        /// </summary>
        Control EditControl { get; }

        void OnAutomationModeChanged(ImportAutomationMode autoMode);

        /// <summary>
        /// Takes the source as an argument instead of reading the ImportSource property.
        /// </summary>
        Stream GetSampleData(IImportSource importSource);

        IImportDataReference GetManualData(IImportSource importSource);
    }
}
