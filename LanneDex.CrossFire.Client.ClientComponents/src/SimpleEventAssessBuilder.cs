/*
 * Base for assessment builders that do not work from event links. It reports no supported link
 * types and, unless a subclass overrides them, no default parameters and no parameters editor, so
 * each subclass only has to supply BuildViewers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents.EventAssessViewer;
using LanneDex.CrossFire.Common.ObjectDefinitions;

namespace LanneDex.CrossFire.Client.ClientComponents
{
    /// <summary>
    /// Define class that builds assessment view which helps to assess incomming event.
    /// </summary>
    public abstract class SimpleEventAssessBuilder : IEventAssessBuilder
    {
        #region IEventAssessBuilder Members

        public virtual IEnumerable<Type> SupportedEventAssessLinks
        {
            // Returns an empty array rather than null, so callers can enumerate it directly.
            get { return new Type[0]; }
        }

        public abstract IEnumerable<Control> BuildViewers(IXFEvent eventObject, EventAssessParameters parameters);

        public virtual EventAssessParameters CreateDefaultParameters()
        {
            return null;
        }

        public virtual IEventAssessParametersEditor BuildParametersEditor(EventAssessParameters parameters)
        {
            return null;
        }

        #endregion
    }
}
