/*
 * Matches an imported external record to an existing person. When the record's matching criteria
 * name the card-number field, it builds its own personnel query, fetches the results and lets
 * ImportObjectFinder choose the match from them; any other record goes to the base matcher. For
 * child records whose target is Images, the parent person's images are loaded before the base
 * matcher runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Shared;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    public class PersonObjectMatchingAttribute : ImportObjectMatchingAttribute
    {
        /// <summary>
        /// Criterion name as it appears in the import data, not a personnel field.
        /// </summary>
        private const string FIELD_CARD_NUMBER_FOR_MATCHING = "CardNumberForMatching";
        /// <summary>
        /// Credential field that the collected card numbers are tested against.
        /// </summary>
        private const string FIELD_CARD_NUMBER = "CardNumber";
        public override IDataServiceObject FindMatchedObject(IImportContext context, LanneDex.CrossFire.Common.Objects.ExternalObject externalObject)
        {
            IDataServiceObject matchedObject = null;
            // Card-number matching queries personnel through their credentials, using every card
            // number supplied. All other criteria are matched as equality on personnel fields.
            if (externalObject.MatchingCriteria.Find(item => item == FIELD_CARD_NUMBER_FOR_MATCHING) != null)
            {
                string[] fields;
                object[] values;
                
                // fields and values come back as parallel arrays, so index i pairs a field name
                // with its value in the loop below.
                ImportObjectFinder.BuildMatchingParameters(context, externalObject, out fields, out values);
                QueryExpression query = new QueryExpression(typeof(Personnel));



                // A criterion named CardNumberForMatching adds one credential condition in place
                // of an equality test on personnel.
                for (int i = 0; i < fields.Length; i++)
                {
                    if (fields[i] != FIELD_CARD_NUMBER_FOR_MATCHING)
                    {
                        query.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(Personnel), fields[i], QueryOperator.Equals, values[i]), false);
                    }
                    else
                    {
                        // Every CardNumberForMatching property is collected, so a person matches
                        // on any one of several card numbers.
                        IEnumerable<object> cardNumberList = externalObject.PropertyList.Cast<PropertyItem>().Where(cardNumber => cardNumber.ItemName == FIELD_CARD_NUMBER_FOR_MATCHING).Select(cardNumber => cardNumber.ItemValue);
                        query.AppendCriteria(new CriteriaExpression(CriteriaOperator.And, typeof(Credential), FIELD_CARD_NUMBER, QueryOperator.ValueInList, cardNumberList), false);
                    }
                }
                // The fetched collection is disposed when the block ends, after the match has been
                // chosen from it.
                using(IDataServiceCollection personnelCollection = new DataQueryService().FetchQueryData(query))
                {
                    matchedObject = ImportObjectFinder.GetMatchedObject(personnelCollection, typeof(Personnel), fields);
                }

            }
            else
            {
               
                // Without a card-number criterion, no query is built here.
                matchedObject = base.FindMatchedObject(context, externalObject);
            }
            return matchedObject;
        }

        /// <summary>
        /// Overload for child records, where parentObject is the owner already matched.
        /// </summary>
        public override IDataServiceObject FindMatchedObject(IImportContext context, IDataServiceObject parentObject, LanneDex.CrossFire.Common.Objects.ExternalObject externalObject)
        {
            // The person's image container is loaded before the base lookup, so that image rows
            // can match against existing images. parentObject must be a Personnel.
            if (externalObject.TargetType == typeof(Images))
            {
                (parentObject as Personnel).LoadContainerImages();
            }
            // Runs for every target type, after the optional image load.
            return base.FindMatchedObject(context, parentObject, externalObject);
        }
    }
}
