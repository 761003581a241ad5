namespace LanneDex.NextGen.Common.SecurityObjectDefinitions
{
	using System;
	using System.Runtime.InteropServices;


    /// <summary>
    /// Represents Visitor Site clr type host view interface.
    /// </summary>
    [Guid("BBE40C33-89A6-4112-822D-608AAAA67A97")]
    [ComVisible(true)]
    public interface IVisitSiteHostView
    {
        /// <summary>
        /// Gets visit site identifier.
        /// </summary>
        int VisitSiteID
        {
            get;
        }

        /// <summary>
        /// Gets an ID of host personnel record.
        /// </summary>
        int HostID
        {
            get;
        }

        /// <summary>
        /// Gets Host CLR type.
        /// </summary>
        Type ClassType
        {
            // ClassType gives the CLR type of the host record, so callers can resolve HostID
            // against the right type.
            get;
        }

    }
}
