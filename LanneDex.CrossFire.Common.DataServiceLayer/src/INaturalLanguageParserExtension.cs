/*
 * Declares an extension for a natural language parser that is set up with a culture through
 * Initialize. It works on an ObservableCollectionCriteria by pre-processing and processing
 * ExpressionValue lists, building relationships that return one Type from the candidates, and
 * handling suggestions. It also reports the types and the search type it supports.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public interface INaturalLanguageParserExtension
    {
        void Initialize(CultureInfo cultureInfo);
        void PreProcessArguments(ObservableCollectionCriteria criteria, List<ExpressionValue> expressionValues);
        Type BuildRelationships(List<Type> possibleTypes, ObservableCollectionCriteria criteria);
        void ProcessArguments(ObservableCollectionCriteria criteria, List<ExpressionValue> expressionValues);
        void ProcessSuggestions(ObservableCollectionCriteria criteria, List<string> tokenWhereClause);
        List<Type> TypesSupported { get; }
        ObservableCollectionCriteria.SearchType SearchTypeSupported { get; }
    }
}
