using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer
{
    using LanneDex.CrossFire.Common.ObjectDefinitions;

    /// <summary>
    /// Interface is used to provide the way to extend event assess architecture.
    /// </summary>
    public interface IEventAssessBuilder
    {
        /// <summary>
        /// Gets collection of types which are available to create event assess link.
        /// </summary>
        IEnumerable<Type> SupportedEventAssessLinks { get; }

        /// <summary>
        /// Creates default event assess parameter.
        /// </summary>
        /// <returns>Object which will have default parameters set.</returns>
        EventAssessParameters CreateDefaultParameters();

        /// <summary>
        /// Based on passed parameters, method returns control for editing parameters.
        /// 
        /// WARNING: Remember that returned control will be displaied within UltraTabPage 
        /// WITHOUT CUSTOM SCROLL, therefore in case of larger controls, they should provide 
        /// own fron-end scroll.
        /// </summary>
        /// <param name="parameters">Current parameters</param>
        /// <returns>Control for editing parameters. Null if parameters not supported by control.</returns>
        IEventAssessParametersEditor BuildParametersEditor(EventAssessParameters parameters);

        /// <summary>
        /// Returns collection of controls with specific viewer for event assessment.
        /// </summary>
        /// <param name="eventObject">Event source - used access data for assessment.</param>
        /// <param name="parameters">Parameters determinating how exactly present the assessment.</param>
        /// <returns>Enumerable containing created controls.</returns>
        IEnumerable<Control> BuildViewers(IXFEvent eventObject, EventAssessParameters parameters);
    }
}
