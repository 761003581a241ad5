/*
 * Specializes the journal data query with its own label resource, four fixed child journal names
 * and an unsimplified main data schema. Sub-descriptors come from the base class and are moved two
 * places later in list order.
 */
namespace LanneDex.CrossFire.Common.Objects
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using LanneDex.CrossFire.Common.DataServiceLayer;
    using LanneDex.CrossFire.Common.Shared;
    using Properties;

    #endregion

    [PersistentClass("JournalDataQueryAdvanced")]
    [Serializable]
    public class JournalDataQueryAdvanced : JournalDataQuery
    {
        protected override string LabelFormat
        {
            get { return Resources.JournalDataQueryLabelAdvanced; }
        }

        /// <summary>
        /// The empty override keeps the whole descriptor rather than applying the base class
        /// simplification.
        /// </summary>
        protected override void SimplifyMainDataSchema( DataDescriptor descriptor )
        {
            //Leave the bit of information we want to query.
        }

        protected override IEnumerable< string > GetChildJournalNames()
        {
            return new[]
            {
                "Primary",
                "Secondary",
                "Third",
                "Fourth"
            };
        }

        protected override DataDescriptor CreateSubDescriptor( Type primaryObjectType, Type journalType )
        {
            DataDescriptor descriptor = base.CreateSubDescriptor( primaryObjectType, journalType );

            // A null from the base passes through unchanged; otherwise an order of 3 becomes 5.
            if( descriptor != null )
            {
                descriptor.DescriptorListOrder = descriptor.DescriptorListOrder + 2;
            }

            return descriptor;
        }
    }
}
