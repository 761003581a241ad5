/*
 * Declares a journal log type whose message formats derive from GeneralPurposeInterfaceFormat, and
 * which also answers to one related format type name given as a fully qualified string.
 */
namespace LanneDex.CrossFire.GPI.JournalMessage
{
    using System;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;

    public class GeneralPurposeInterfaceActivity : JournalLogTypeBase, IHybridMessageFormat
    {
        public override Type FormatBaseType
        {
            get
            {
                return typeof(GeneralPurposeInterfaceFormat);
            }
        }

        /// <summary>
        /// Builds a new single-item list on every read, so a caller that changes the returned list
        /// does not alter what later reads return.
        /// </summary>
        public List<string> RelatedFormatTypeFullNames
        {
            get
            {
                return new List<string>()
                {
                    @"TORLEVO.Enterprise.Common.Journal.GeneralPurposeInterfaceActivity"
                };
            }
        }
    }
}
