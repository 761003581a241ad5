/*
 * Turns a free-text search phrase into parameterized where clauses, one per data-service type the
 * phrase mentions. It also builds a readable translated echo, and "<<...>>" suggestions for words
 * it could not place. ParseNL drives the pipeline: quotes, parentheses and dates are wrapped in
 * markers, then BuildRelationships finds type names, swaps them for change-type markers and links
 * the types through foreign-key paths. ProcessProperties and ProcessMultiWordArguments mark
 * properties and multi-word enum values, ParseWhereClause classifies the space-split tokens, and
 * ParseNL writes "?" placeholders and argument lists onto each type's criteria. Static caches
 * (types, connectives, negation words, date phrases, foreign-key paths) are shared by all
 * instances, while property and enum translations are cached per instance under _lock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Each instance holds one culture for its translations but shares the static type, connective,
    /// date and path caches with every other instance. LoadTypesWithTranslation has to have run
    /// before ParseNL, because ProcessTypes reads _typeTranslationList and only
    /// LoadTypesWithTranslation fills it.
    /// </summary>
    public class NaturalLanguage
    {
        /// <summary>
        /// The Verbose level traces every pipeline stage and the whole foreign-key search. The Info
        /// level, which is also on under Verbose, prints the token list before and after
        /// ParseWhereClause.
        /// </summary>
        public static TraceSwitch NLTrace = new TraceSwitch("NaturalLanguageTrace", "Natural Language Parser Tracing.\n\tInfo: Shows tokenized where clause, pre and post parsing.");
        /// <summary>
        /// Each marker pair wraps one classified piece of the clause, such as
        /// "&lt;[PROP]&gt;Status&lt;[\PROP]&gt;". Every opener starts with "&lt;[" and every closer
        /// with "&lt;[\", which is what ExtractToken, IsInsideToken and ParseWhereClause look for.
        /// Replace and AllIndexesOfString skip text lying inside a marker, so marked text is never
        /// matched twice.
        /// </summary>
        public const string Token_ChangeType_Start = "<[CHANGE_TYPE]>";
        public const string Token_ChangeType_End = "<[\\CHANGE_TYPE]>";
        public const string Token_Literal = "<[LIT]>";
        public const string Token_Literal_End = "<[\\LIT]>";
        public const string Token_Symbol = "<[SYM]>";
        public const string Token_Symbol_End = "<[\\SYM]>";
        /// <summary>
        /// All argument openers begin with "&lt;[ARG", so the StartsWith("&lt;[ARG") checks
        /// elsewhere match plain, string, date, expression and enum-value arguments alike.
        /// </summary>
        public const string Token_Argument = "<[ARG]>";
        public const string Token_Argument_End = "<[\\ARG]>";
        public const string Token_StringArgument = "<[ARG_S]>";
        public const string Token_StringArgument_End = "<[\\ARG_S]>";
        public const string Token_DateTimeArgument = "<[ARG_D]>";
        public const string Token_DateTimeArgument_End = "<[\\ARG_D]>";
        /// <summary>
        /// Expression-argument and expression markers carry only the Id of an ExpressionValue kept
        /// in the expressionValueList passed through the pipeline. ParseNL looks that Id up to get
        /// the stored expression text and its values.
        /// </summary>
        public const string Token_ExpressionArgument = "<[ARG_E]>";
        public const string Token_ExpressionArgument_End = "<[\\ARG_E]>";
        public const string Token_Property = "<[PROP]>";
        public const string Token_Property_End = "<[\\PROP]>";
        public const string Token_Expression = "<[EXP]>";
        public const string Token_Expression_End = "<[\\EXP]>";
        /// <summary>
        /// The enum-value argument body is "TypeFullName,PropertyName,TranslatedValue". The
        /// Extract*FromArgumentExpression helpers split it on commas and accept only exactly three
        /// parts.
        /// </summary>
        public const string Token_ArgumentEnumValue = "<[ARG_EV]>";
        public const string Token_ArgumentEnumValue_End = "<[\\ARG_EV]>";
        /// <summary>
        /// Unknown markers wrap words that nothing else recognised; ProcessSuggestions looks for
        /// them to build "&lt;&lt;...&gt;&gt;" hints.
        /// </summary>
        public const string Token_Unknown = "<[UNKNOWN]>";
        public const string Token_Unknown_End = "<[\\UNKNOWN]>";
        /// <summary>
        /// Maps each translated date phrase to its DateLiteralEnum member. LoadDateLiterals
        /// replaces the whole map and ReplaceDateLiterals reads it.
        /// </summary>
        [System.CLSCompliant(false)]
        protected static Dictionary<string, DateLiteralEnum> _dateLiterals;
        /// <summary>
        /// Holds every DataServiceObject-derived type that has class info, paired with its
        /// translated name. The names are in the culture of the instance that last ran
        /// LoadTypesWithTranslation.
        /// </summary>
        private static List<TypeTranslation> _typeTranslationList;
        /// <summary>
        /// Foreign-key paths found by FKSearch, keyed by (rootType, typeToFind) in that order, so
        /// the reversed pair is a separate entry. Only non-empty paths are stored.
        /// </summary>
        private static Dictionary<CacheKey, List<ForeignKey>> _knownPaths = new Dictionary<CacheKey, List<ForeignKey>>();
        /// <summary>
        /// Maps a translated connective word to its canonical keyword (AND, OR, BETWEEN); the two
        /// parentheses map to themselves. Keys compare case-insensitively. Entries are added with
        /// Add, so a second LoadTypesWithTranslation call throws ArgumentException at the latest
        /// when "(" is added again.
        /// </summary>
        private static Dictionary<string, string> _literals = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Per-type property translations, created lazily under _lock by ProcessProperties and read
        /// by ProcessSuggestions for the type in force.
        /// </summary>
        private Dictionary<Type, List<PropertyTranslation>> _propertyTranslationList;
        /// <summary>
        /// Per-type enum value translations, filled by LoadTranslationsForType during
        /// BuildRelationships. ProcessMultiWordArguments, ProcessPossibleArgument,
        /// ProcessSuggestions and FindPropertyValueFromToken index it directly. A type that reaches
        /// them without having been loaded raises KeyNotFoundException.
        /// </summary>
        private Dictionary<Type, List<EnumPropertyTranslation>> _enumPropertyTranslationList;
        /// <summary>
        /// Translated negation words, compared case-insensitively by IsNegative. A negation word
        /// just before a property or symbol turns "=" into "!=" or LIKE into NOT LIKE.
        /// </summary>
        private static List<string> NegativeLiterals = new List<string>();
        /// <summary>
        /// Per-instance lock guarding the creation and filling of the two instance translation
        /// dictionaries.
        /// </summary>
        private object _lock = new object();
        /// <summary>
        /// When true, ProcessProperties takes every instance property rather than only those with
        /// PersistentPropertyAttribute. ParseWhereClause then also resolves properties by
        /// reflection.
        /// </summary>
        private static bool _allowNonPersistentQuery = false;
        /// <summary>
        /// Key type for _knownPaths; equality and hashing both come from the combined full-name
        /// string.
        /// </summary>
        private class CacheKey : IEquatable<CacheKey>
        {
            private string _key;
            // Constructor.
            public CacheKey(Type t1, Type t2)
            {
                // Joins the two full names with "_", so swapping t1 and t2 gives a different key.
                _key = t1.FullName + "_" + t2.FullName;
            }

            public virtual bool Equals(CacheKey key)
            {
                if (key == null)
                {
                    return false;
                }

                if(ReferenceEquals(this, key))
                {
                    return true;
                }

                // Two keys are equal when their combined name strings are equal, compared
                // ordinally.
                return key._key.Equals(_key);
            }

            public override bool Equals(object obj)
            {
                // A null argument goes to object.Equals, which yields false for null.
                if (obj == null) return base.Equals(obj);
                // Any argument that is not a CacheKey throws instead of returning false. The path
                // dictionary compares through IEquatable<CacheKey>.Equals, so it does not use this
                // overload.
                if (!(obj is CacheKey)) throw new InvalidCastException("The 'obj' argument is not a Person object.");

                return Equals(obj as CacheKey);
            }

            /// <summary>
            /// Hashes the same combined string that Equals compares, keeping the two consistent for
            /// dictionary use.
            /// </summary>
            public override int GetHashCode()
            {
                return _key.GetHashCode();
            }

            /// <summary>
            /// Calls Equals on key1, so the left operand must not be null or a
            /// NullReferenceException follows; the same holds for !=.
            /// </summary>
            public static bool operator == (CacheKey key1, CacheKey key2)
            {
                return key1.Equals(key2);
            }

            public static bool operator != (CacheKey key1, CacheKey key2)
            {
                return !key1.Equals(key2);
            }
            
            /// <summary>
            /// Returns the combined name string, which also appears in verbose path traces.
            /// </summary>
            public override string ToString()
            {
                return _key;
            }
        }
        /// <summary>
        /// The culture given here drives every translated type name, property name, connective and
        /// date phrase this instance loads.
        /// </summary>
        public NaturalLanguage(CultureInfo culture)
        {
            CultureInfo = culture;
        }

        /// <summary>
        /// Returns an empty string when no culture was given, otherwise the culture's two-letter
        /// code.
        /// </summary>
        protected internal string ISOLanguageName
        {
            get
            {
                if (CultureInfo == null)
                {
                    return string.Empty;
                }

                return CultureInfo.TwoLetterISOLanguageName;
            }
        }

        internal CultureInfo CultureInfo { get; private set; }

        /// <summary>
        /// Fills the static type list, connective map, negation list and date map from this
        /// instance's culture. The type list and date map are replaced on each call. The connective
        /// map and negation list are only ever appended to.
        /// </summary>
        protected internal void LoadTypesWithTranslation()
        {


            Type[] types = TypeManager.Instance.FindTypesByBase(typeof(LanneDex.CrossFire.Common.DataServiceLayer.DataServiceObject));



            // Keeps only types for which DataServiceEngine returns class info, and pairs each one
            // with its name translated into this culture.
            _typeTranslationList = (from t in types.Cast<Type>()
                                    select new { t, c = DataServiceEngine.Instance.GetClassInfo(t) }
                                    into a
                                    where a.c != null
                                    select new TypeTranslation { type = a.t, name = CoreUtilities.GetTranslatedNameFromType(a.t, CultureInfo) }).ToList();

            // Keys are the culture's words for AND, OR and BETWEEN; values are the keywords
            // written into the final where clause. Parentheses map to themselves, so
            // ParseWhereClause marks them as literals and ParseNL copies them through unchanged.
            _literals.Add(CoreUtilities.GetTranslatedStringFromResourceId(typeof(ObservableDSOCollection), "LITERAL_AND", CultureInfo), "AND");
            _literals.Add(CoreUtilities.GetTranslatedStringFromResourceId(typeof(ObservableDSOCollection), "LITERAL_OR", CultureInfo), "OR");
            _literals.Add(CoreUtilities.GetTranslatedStringFromResourceId(typeof(ObservableDSOCollection), "LITERAL_BETWEEN", CultureInfo), "BETWEEN");
            _literals.Add("(", "(");
            _literals.Add(")", ")");

            // The culture's "not" and "no" words. ParseNL and ParseWhereClause test the token
            // before a property, symbol or expression against these.
            NegativeLiterals.Add(CoreUtilities.GetTranslatedStringFromResourceId(typeof(ObservableDSOCollection), "LITERAL_NOT", CultureInfo));
            NegativeLiterals.Add(CoreUtilities.GetTranslatedStringFromResourceId(typeof(ObservableDSOCollection), "LITERAL_NO", CultureInfo));
            LoadDateLiterals();
        }
        /// <summary>
        /// Builds, once per type per instance, the (property, enum value) translations for every
        /// persistent enum-typed property of typeToLoad, public or not. Each entry holds the
        /// property name, its translated name, the member name, its translated text and the parsed
        /// enum value. The *Upper fields get the same text as their counterparts with no case
        /// change; code reading them compares case-insensitively. Example: persistent property
        /// Status with members Open and Closed gives two entries.
        /// </summary>
        private void LoadTranslationsForType(Type typeToLoad)
        {
            lock (_lock)
            {
                // The dictionary is created on first use. A type already present returns at once,
                // so repeated BuildRelationships calls reuse its list.
                if (_enumPropertyTranslationList == null)
                {
                    _enumPropertyTranslationList = new Dictionary<Type, List<EnumPropertyTranslation>>();
                }
                else if (_enumPropertyTranslationList.ContainsKey(typeToLoad))
                {
                    return;
                }

                var properties = from prop in typeToLoad.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Cast<PropertyInfo>()
                                 where prop.GetCustomAttributes(typeof(PersistentPropertyAttribute), false).Length > 0 &&
                                 prop.PropertyType.IsEnum
                                 select prop;

                // Uses the translated property name when one exists for this culture, otherwise
                // the raw name. Members whose translated text is empty are filtered out, so they
                // can never be matched in a clause.
                var elements = from p in properties.Cast<PropertyInfo>().Select(p => new { p, pType = p.PropertyType })
                               .Select(a => new { a, translatedName = CoreUtilities.TranslatedNameExists(typeToLoad, a.p.Name, CultureInfo) ? CoreUtilities.GetTranslatedPropertyName(typeToLoad, a.p.Name) : a.p.Name })
                               .SelectMany(a => Enum.GetNames(a.a.pType).Cast<string>(), (a, enumName) => new { a, enumName })
                               .Select(a => new { a, translatedName = CoreUtilities.GetTranslatedEnumValue(a.a.a.pType, a.enumName) })
                               .Where(a => !string.IsNullOrEmpty(a.translatedName))
                               .Select(a => new EnumPropertyTranslation { PropertyName = a.a.a.a.p.Name, PropertyNameUpper = a.a.a.a.p.Name, TranslatedPropertyName = a.a.a.translatedName, TranslatedEnumValue = a.translatedName, TranslatedEnumValueUpper = a.translatedName, EnumName = a.a.enumName, EnumNameUpper = a.a.enumName, EnumValue = Enum.Parse(a.a.a.a.p.PropertyType, a.a.enumName) })
                               select p;

                // Stored inside the lock; the early return above means each type's list is
                // computed once per instance.
                _enumPropertyTranslationList[typeToLoad] = elements.ToList();
            }
        }



        /// <summary>
        /// Parses collectionCriteria.WhereClause and returns criteria carrying: the root type's
        /// where clause and arguments, criteria for each other type mentioned, the joined foreign
        /// keys, and a translated echo. The steps run in a fixed order because each relies on
        /// markers laid by earlier ones: quotes and parentheses, dates, search-type extension, type
        /// detection, properties, type extensions, multi-word enum values, token classification,
        /// suggestions, rewriting. Throws ArgumentException for unbalanced quotes or parentheses,
        /// and AmbiguityException when no type can be settled.
        /// </summary>
        protected internal virtual ObservableCollectionCriteria ParseNL(CollectionCriteria collectionCriteria)
        {
           
            List<ExpressionValue> expressionValueList = new List<ExpressionValue>();

            // A null clause becomes empty and any other is trimmed, before any position-based work
            // starts.
            if (collectionCriteria.WhereClause == null)
            {
                collectionCriteria.WhereClause = String.Empty;
            }
            else
            {
                collectionCriteria.WhereClause = collectionCriteria.WhereClause.Trim();
            }

            // An ObservableCollectionCriteria passed in is changed in place and returned; any
            // other criteria is wrapped in a new one.
            ObservableCollectionCriteria observableCriteria = collectionCriteria as ObservableCollectionCriteria;

            if (observableCriteria == null)
            {
                observableCriteria = new ObservableCollectionCriteria(collectionCriteria);
            }
            else if (!string.IsNullOrEmpty(collectionCriteria.WhereClause))
            {
                // The suggestion copy starts as the untouched input. Later steps replace parts of
                // it with "<<...>>" while WhereClause fills up with markers.
                observableCriteria.WhereClauseWithSuggestions = string.Copy(collectionCriteria.WhereClause);
            }else
            {
                observableCriteria.WhereClauseWithSuggestions = string.Empty;
            }

            if (NLTrace.TraceVerbose)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("Original WhereClause:\n{0}", collectionCriteria.WhereClause));
            }

            if (NLTrace.TraceVerbose) System.Diagnostics.Trace.WriteLine("ProcessGramaticalCheck...");
            // Throws on an odd quote count or unmatched parentheses, turns quoted text into
            // string-argument markers and pads parentheses with spaces. ProcessDates then marks
            // the dates.
            ProcessGramaticalCheck(observableCriteria);
            ProcessDates(observableCriteria);

            List<INaturalLanguageParserExtension> extensions = new List<INaturalLanguageParserExtension>();
         
            //Add Search Time Extensions
            INaturalLanguageParserExtension extension = NaturalLanguageFactory.GetExtensionForSearchType(CultureInfo, observableCriteria.Location);
            // The search-type extension runs before type detection, so it sees only quote and date
            // markers. It can add ExpressionValues that later tokens refer to by Id.
            if (extension != null) extensions.Add(extension);
			

		
            foreach (INaturalLanguageParserExtension ext in extensions)
            {
			    ext.PreProcessArguments(observableCriteria, expressionValueList);
            }


            if (NLTrace.TraceVerbose)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("WhereClause Post PreProcessArgument:\n{0}", observableCriteria.WhereClause));
            }

            // Finds the mentioned types and sets RootType and PossibleTypes. It also swaps type
            // names for change-type markers, builds foreign-key criteria and loads enum
            // translations for each type.
            BuildRelationships(ref observableCriteria);
            // With no type there is nothing to attach conditions to, so the parse stops here with
            // whatever suggestions were gathered.
            if (observableCriteria.PossibleTypes == null || observableCriteria.PossibleTypes.Count == 0)
            {
                throw new AmbiguityException(observableCriteria);
            }

            if (NLTrace.TraceVerbose)
            {
                string possible = "PossibleTypes: ";
                for (int i = 0; i < observableCriteria.PossibleTypes.Count; i++)
                {
                    possible += "\n\t" + observableCriteria.PossibleTypes[i].FullName;
                }
                System.Diagnostics.Trace.WriteLine(possible);
            }

            if (NLTrace.TraceVerbose) System.Diagnostics.Trace.WriteLine("ProcessProperties...");
            // Has to follow BuildRelationships: it needs PossibleTypes, and it relies on type
            // names already sitting inside markers so that property names inside them are skipped.
            ProcessProperties(observableCriteria);

            if (NLTrace.TraceVerbose)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("WhereClause Post ProcessProperties:\n{0}", observableCriteria.WhereClause));
            }

            //Load extensions for any possible types
            foreach(Type possibleType in observableCriteria.PossibleTypes)
            {
                // Each possible type's extension may rewrite arguments once properties have been
                // marked.
                extension = NaturalLanguageFactory.GetExtensionForType(CultureInfo, possibleType);

                if (extension != null)extension.ProcessArguments(observableCriteria, expressionValueList);
            }


            if (NLTrace.TraceVerbose)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("WhereClause Post Extension Process Arguments:\n{0}", observableCriteria.WhereClause));
            }




            if (NLTrace.TraceVerbose) System.Diagnostics.Trace.WriteLine("ProcessMultiWordArguments...");
            // Marks enum values containing spaces before the split on spaces below, so
            // ParseWhereClause can later rejoin each one as a single token.
            ProcessMultiWordArguments(observableCriteria);

            if (NLTrace.TraceVerbose)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("WhereClause Post ProcessMultiWordArguments:\n{0}", observableCriteria.WhereClause));
            }



            // Splitting on single spaces leaves empty entries wherever padding doubled a space.
            // These are removed next, so every index holds a real token.
            List<string> tokenWhereClause = observableCriteria.WhereClause.Split(' ').ToList();
            // Remove Empty strings
            tokenWhereClause.RemoveAll(delegate(string s) { return string.IsNullOrEmpty(s); });





            if (NLTrace.TraceInfo)
            {
                string preParseStr = "Token Where Clause [PRE PARSE]:";

                foreach(string token in tokenWhereClause)
                {
                    preParseStr += "\n\t" + token;
                }
                System.Diagnostics.Trace.WriteLine(preParseStr);
            }




            // Classifies every token into markers and resolves property/value pairs into
            // ExpressionValues. It may merge, insert or rewrite entries of the list.
            ParseWhereClause(observableCriteria, ref tokenWhereClause, expressionValueList, observableCriteria.PossibleTypes);

            if (NLTrace.TraceInfo)
            {
                string postParseStr = "Token Where Clause [POST PARSE]:";

                foreach (string token in tokenWhereClause)
                {
                    postParseStr += "\n\t" + token;
                }
                System.Diagnostics.Trace.WriteLine(postParseStr);
            }

            // Runs before the rewrite, so unknown words it consumes are removed from the list and
            // produce no output.
            ProcessSuggestions(observableCriteria, tokenWhereClause);
        

            // PossibleTypes can hold repeats, and ToDictionary below throws on a duplicate key.
            observableCriteria.PossibleTypes = observableCriteria.PossibleTypes.Distinct().ToList();

            // Builds one entry per type. The entry holds the criteria that receives the type's
            // clause: the caller's criteria when the type matches TypeFullName, otherwise the
            // first foreign-key criteria with that name. It also holds builders for the SQL-like
            // and translated text, the ClassInfoHolder and an argument list. The translated text
            // opens with " [TypeName: ". First throws if a non-root type has no foreign-key
            // criteria.
            var typeDictionary = observableCriteria.PossibleTypes.ToDictionary(c => c, c => new { criteria = c.FullName.Equals(observableCriteria.TypeFullName) ? observableCriteria : observableCriteria.ForeignKeyCriteria.Where(x => x.TypeFullName.Equals(c.FullName)).First(), 
                                                                                                  translatedWhereClause = new System.Text.StringBuilder(" [" + CoreUtilities.GetTranslatedNameFromType(c) +": "), 
                                                                                                  whereClause = new System.Text.StringBuilder(), 
                                                                                                  classInfo = DataServiceEngine.Instance.GetClassInfo(c),
                                                                                                  arguments = new List<Object>() });


            // The combined clause is cleared; the results are written per type onto the criteria
            // objects after the loop.
            observableCriteria.WhereClause = string.Empty;

            //reorganize NL
            int currentWCIndex = 0;


            // Tokens before any change-type marker belong to the first possible type.
            Type currentType = observableCriteria.PossibleTypes[0];

            // The inner loop appends to the current type's builders until a change-type marker
            // names a different type. It then breaks so the outer loop reloads the builders for
            // that type. Tokens keep their order, so each type's clause collects the conditions
            // written after its name.
            while (currentWCIndex < tokenWhereClause.Count)
            {
                var currentLookupValues = typeDictionary[currentType];
                StringBuilder translatedWhereClause = currentLookupValues.translatedWhereClause;
                StringBuilder whereClause = currentLookupValues.whereClause;
                List<object> arguments = currentLookupValues.arguments;
                ClassInfoHolder classInfo = currentLookupValues.classInfo;
                var currentCriteria = currentLookupValues.criteria;
                try
                {
                    // Re-selects the foreign-key criteria matching the current type when the
                    // entry's criteria names another type.
                    if (!currentCriteria.TypeFullName.Equals(currentType.FullName))
                    {
                        currentCriteria = observableCriteria.ForeignKeyCriteria.Where(c => c.TypeFullName.Equals(currentType.FullName)).First();
                    }

                    while (currentWCIndex < tokenWhereClause.Count)
                    {
                        string tokenToProcess = tokenWhereClause[currentWCIndex];

                        // CreateExpression blanks consumed tokens instead of removing them, so
                        // empty entries are stepped over here.
                        if (string.IsNullOrEmpty(tokenToProcess))
                        {
                            currentWCIndex++;
                            continue;
                        }
                        // A change-type marker naming the type already in force changes nothing;
                        // the increment at the end of the loop skips it.
                        if (tokenToProcess.StartsWith(Token_ChangeType_Start))
                        {
                            Type typeToFind = TypeManager.Instance[ExtractToken(tokenToProcess)];
                            if (!currentType.Equals(typeToFind))
                            {
                                currentType = typeToFind;
                                currentWCIndex++;
                                break;
                            }
                        }
                        else if (tokenToProcess.StartsWith(Token_Symbol))
                        {
                            string symbol = ExtractToken(tokenWhereClause[currentWCIndex]);
                            // Handles a symbol directly before a quoted string. "=" and "!="
                            // become LIKE, or NOT LIKE when the token before the symbol is a
                            // negation word. Any other symbol keeps its text and instead rewrites
                            // the string argument with its first and last characters removed.
                            if (!UpperEdge(currentWCIndex, tokenWhereClause) && tokenWhereClause[currentWCIndex + 1].StartsWith(Token_StringArgument))
                            {
                                if (symbol.Equals("=") || symbol.Equals("!="))
                                {
                                    if (currentWCIndex > 0 && IsNegative(ExtractToken(tokenWhereClause[currentWCIndex - 1])))
                                    {
                                        symbol = " NOT LIKE ";
                                    }
                                    else
                                    {
                                        symbol = " LIKE ";
                                    }
                                }
                                else
                                {
                                    string argument = ExtractToken(tokenWhereClause[currentWCIndex + 1]);
                                    argument = string.Format("{0}{1}{2}", Token_StringArgument, argument.Substring(1, argument.Length - 2), Token_StringArgument_End);
                                    tokenWhereClause[currentWCIndex + 1] = argument;
                                }
                            }
                            // The symbol goes into both texts; before a quoted string an "=" or
                            // "!=" has by now become LIKE or NOT LIKE.
                            whereClause.Append(" ").Append(symbol).Append(" ");
                            translatedWhereClause.Append(" ").Append(symbol).Append(" ");
                        }
                        else
                        {
                            // A connective writes its canonical keyword to the where clause and
                            // the user's own word to the translated echo.
                            if (tokenToProcess.StartsWith(Token_Literal))
                            {
                                string literal = ExtractToken(tokenToProcess);
                                whereClause.Append(" ").Append(_literals[literal]).Append(" ");
                                translatedWhereClause.Append(" ").Append(literal).Append(" ");
                            }
                            else if (whereClause.ToString().EndsWith("?") || whereClause.ToString().TrimEnd().EndsWith(")"))
                            {
                                // Two conditions written back to back with no connective get an
                                // implied AND, added when the where text so far ends with "?" or
                                // ")". Example: "Status = ?" followed by another property yields
                                // "Status = ? AND Name ...".
                                whereClause.Append(" AND ");
                                translatedWhereClause.Append(" AND ");
                            }

                            // Every argument becomes a "?" placeholder, and its value is added to
                            // the arguments list in the same order as the placeholders.
                            if (tokenToProcess.StartsWith("<[ARG"))
                            {
                                whereClause.Append(" ?");
                                // An expression argument takes the first value of its
                                // ExpressionValue. For an enum value the echo shows the third
                                // comma part of the stored expression, the translated text;
                                // otherwise it shows the expression text itself.
                                if (tokenToProcess.StartsWith(Token_ExpressionArgument))
                                {
                                    string token = ExtractToken(tokenToProcess);
                                    // First throws when no ExpressionValue has this Id, and the
                                    // catch below then skips the token.
                                    ExpressionValue ev = expressionValueList.Where(c => c.Id.Equals(token)).First();
                                    object argument = ev.Values[0];
                                    arguments.Add(argument);
                                    if (argument.GetType().IsEnum)
                                    {
                                        translatedWhereClause.Append(ExtractValueFromArgumentExpression(ev.Expression));
                                    }
                                    else
                                    {
                                        translatedWhereClause.Append(ev.Expression);
                                    }
                                }
                                else
                                {
                                    // Plain, string, date and enum-value argument markers
                                    // contribute their inner text as a string argument, with no
                                    // conversion.
                                    arguments.Add(ExtractToken(tokenToProcess));
                                    translatedWhereClause.Append(ExtractToken(tokenToProcess));
                                }
                            }
                            else if (tokenToProcess.StartsWith(Token_Property))
                            {
                                PersistentPropertyAttribute pAtt = null;
                                object defaultValue = null;
                                // A property is a bare condition when it is last, when the next
                                // token is neither a symbol nor an argument, or when the next is a
                                // three-part marker naming another property. A boolean bare
                                // property means "= true" and one with a default compares against
                                // that default. Any other bare property is dropped without output.
                                // Example: a lone boolean Active becomes "Active = ?" with
                                // argument true.
                                if (UpperEdge(currentWCIndex, tokenWhereClause) || (!tokenWhereClause[currentWCIndex + 1].StartsWith(Token_Symbol) && !tokenWhereClause[currentWCIndex + 1].StartsWith("<[ARG")
                                    || (ExtractPropertyNameFromArgumentExpression(tokenWhereClause[currentWCIndex + 1]) != null && string.Compare(ExtractPropertyNameFromArgumentExpression(tokenWhereClause[currentWCIndex + 1]), ExtractToken(tokenToProcess), true) != 0)))
                                {
                                    pAtt = classInfo.ProperyMap[ExtractToken(tokenToProcess)];

                                    if (pAtt.DataType.Equals(typeof(Boolean)))
                                    {
                                        defaultValue = true;
                                    }
                                    else
                                    {
                                        if (pAtt.HasDefaultValue)
                                        {
                                            defaultValue = pAtt.DefaultValue;
                                        }
                                        else
                                        {
                                            currentWCIndex++;
                                            continue;
                                        }
                                    }
                                }


                                // Picks the operator for a bare property: "!=" after a negation
                                // word, LIKE or NOT LIKE when a quoted string follows, otherwise
                                // "=".
                                string symbol = " = ";
    
                                if (currentWCIndex > 0 && IsNegative(tokenWhereClause[currentWCIndex - 1]))
                                {
                                    symbol = " != ";
                                }
                                else if (!UpperEdge(currentWCIndex, tokenWhereClause) && tokenWhereClause[currentWCIndex + 1].StartsWith(Token_StringArgument))
                                {
                                    if (currentWCIndex > 0 && IsNegative(ExtractToken(tokenWhereClause[currentWCIndex - 1])))
                                    {
                                        symbol = " NOT LIKE ";
                                    }
                                    else
                                    {
                                        symbol = " LIKE ";
                                    }
                                }

                                // The raw property name goes to the where clause and its
                                // translation to the echo.
                                whereClause.Append(ExtractToken(tokenToProcess));
                                translatedWhereClause.Append(CoreUtilities.GetTranslatedObject(currentType, ExtractToken(tokenToProcess)));

                                // When an explicit symbol token follows, that token writes its own
                                // operator on the next pass, so nothing more is appended here.
                                if (UpperEdge(currentWCIndex, tokenWhereClause) || !tokenWhereClause[currentWCIndex + 1].StartsWith(Token_Symbol))
                                {
                                    whereClause.Append(symbol);
                                    translatedWhereClause.Append(symbol);

                                    // Only a bare property with a resolved default adds its own
                                    // placeholder and argument.
                                    if (defaultValue != null)
                                    {
                                        whereClause.Append(" ?");
                                        arguments.Add(defaultValue);
                                        translatedWhereClause.Append(defaultValue.ToString());
                                    }
                                }
                            }
                            else if (tokenToProcess.StartsWith(Token_Expression))
                            {
                                // An expression token writes its whole stored expression, such as
                                // "Order.Status = ?". Its placeholders are then filled from the
                                // ExpressionValue's values in order.
                                string token = ExtractToken(tokenToProcess);
                                ExpressionValue ev = expressionValueList.Where(c => c.Id.Equals(token)).First();
                                whereClause.Append(ev.Expression);

                                int numberOfValues = ev.Values.Length;
                                // Splitting on spaces and parentheses puts the qualified property
                                // first and the operator second. Example: "Order.Created BETWEEN ?
                                // AND ?" gives Order.Created, BETWEEN, ?, AND, ?, so the property
                                // is Created and the operator BETWEEN. A first word with no dot
                                // makes the [1] index throw, and the token is skipped by the
                                // catch.
                                string[] splitExpression = ev.Expression.Split(new char[] { ' ', '(', ')' }, StringSplitOptions.RemoveEmptyEntries);
                                string propName = splitExpression[0].Split('.')[1];
                                translatedWhereClause.Append(CoreUtilities.GetTranslatedPropertyName(currentType, propName)).Append(" ").Append(splitExpression[1]).Append(" ");

                                List<string> suggestions = new List<string>();

                                //Populate Suggestion List for Literals
                                for (int i = 0; i < splitExpression.Length; i++)
                                {
                                    // For each "?" followed by a word that is a key of _literals,
                                    // the culture's form of that connective is recorded for the
                                    // echo. Keys are the culture's words, so the canonical "AND"
                                    // matches only where the culture's word equals it ignoring
                                    // case.
                                    if (splitExpression[i].Equals("?"))
                                    {
                                        if (i != splitExpression.Length - 1 && IsLiteral(splitExpression[i + 1]))
                                        {
                                            string translation = ConvertToTranslatedLiteral(splitExpression[i + 1]);
                                            if (!string.IsNullOrEmpty(translation))
                                            {
                                                suggestions.Add(translation);
                                            }
                                        }
                                    }
                                }

                                //Process Arguments
                                for (int i = 0; i < numberOfValues; i++)
                                {
                                    // Every value is added as an argument in order. The echo shows
                                    // enums translated, DateTimes in local time, and strings with
                                    // '%' shown as '"'. That replacement is made after the value
                                    // was added, so the argument itself keeps its '%'.
                                    object param = ev.Values[i];
                                    arguments.Add(param);
                                    if (param.GetType().IsEnum)
                                    {
                                        translatedWhereClause.Append(CoreUtilities.GetTranslatedEnumValue(param.GetType(), param.ToString()));
                                    }
                                    else if (param.GetType().Equals(typeof(DateTime)))
                                    {
                                        translatedWhereClause.Append(((DateTime)param).ToLocalTime());
                                    }
                                    else
                                    {
                                        if (param.GetType() == typeof(string))
                                        {
                                            param = ((string)param).Replace('%', '"');
                                        }
                                        translatedWhereClause.Append(param);
                                    }


                                    // Between values the i-th recorded connective is used when
                                    // there is one, otherwise " AND ". Example: two values and no
                                    // recorded connective give "Created BETWEEN v1 AND v2".
                                    if (i != numberOfValues - 1) //Last Value
                                    {
                                        if (i > suggestions.Count - 1) //There are no suggestions or this is the last one
                                        {
                                            translatedWhereClause.Append(" AND "); 
                                        }
                                        else
                                        {
                                            translatedWhereClause.Append(string.Format(" {0} ", suggestions[i]));
                                        }
                                    }
                                }
                            }
                        }
                        currentWCIndex++;
                    }
          
                }
                catch (Exception)
                {
                    // Any exception while rewriting a token skips that one token, for example a
                    // missing map entry, a lookup with no match or a bad index. The outer loop
                    // then resumes with the builders of the type in force.
                    currentWCIndex++;
                }
            } //while (WCIndex < tokenWhereClause.Count)

            // Each type's echo is closed with "]" and joined to the one before it by " => ", in
            // the dictionary's enumeration order.
            System.Text.StringBuilder translatedWhereClauseBuild = new StringBuilder();

            foreach (var v in typeDictionary.Values)
            {
                if (translatedWhereClauseBuild.ToString().EndsWith("]"))
                {
                    translatedWhereClauseBuild.Append(" => ");
                }

                var currentCriteria = v.criteria;
                // Only one trailing AND or OR is dropped; the implied-AND rule can leave a
                // connective after the last condition. Example: "Status = ? AND" becomes "Status =
                // ?". An empty builder splits to a single empty word, which passes through
                // harmlessly.
                List<string> whereCluases = v.whereClause.ToString().Trim().Split(' ').ToList();
                string lastElement = whereCluases[whereCluases.Count() - 1];
                if ((string.Compare(lastElement, "AND", true) == 0) || (string.Compare(lastElement, "OR", true) == 0))
                {
                    whereCluases.RemoveAt(whereCluases.Count - 1);
                }
                currentCriteria.WhereClause = string.Copy(string.Join(" ", whereCluases.ToArray())); 
                // Arguments are copied into an array whose order matches the placeholders in the
                // clause just stored.
                object[] args = new object[v.arguments.Count];
                v.arguments.CopyTo(args, 0);
                currentCriteria.Arguments = args;

                List<string> translatedWhereClauses = v.translatedWhereClause.ToString().Trim().Split(' ').ToList();
                string lastTranslatedElement = translatedWhereClauses[translatedWhereClauses.Count() -1];
                if ((string.Compare(lastTranslatedElement, "AND", true) == 0) || (string.Compare(lastTranslatedElement, "OR", true) == 0))
                {
                    translatedWhereClauses.RemoveAt(translatedWhereClauses.Count - 1);
                }
                translatedWhereClauseBuild.Append(string.Copy(string.Join(" ", translatedWhereClauses.ToArray()))).Append("]");
            }

            //Process the criteria list for unncessary criteria
            List<CollectionCriteria> fkCriteria = observableCriteria.ForeignKeyCriteria;
            // Rebuilds the foreign-key criteria, keeping the first entry even when it is empty and
            // any other entry that received a condition. Only foreign keys whose local or foreign
            // type is a kept criteria's type are retained.
            observableCriteria.ForeignKeyCriteria = new List<CollectionCriteria>();
            var fkList = observableCriteria.ForeignKeyList;
            observableCriteria.ForeignKeyList = new List<ForeignKey>();
            //Where clause should be constructed in order
            for (int i= 0; i < fkCriteria.Count; i++)
            {
                if (i == 0 || !string.IsNullOrEmpty(fkCriteria[i].WhereClause))
                {
                    //then we have a keeper...
                    observableCriteria.ForeignKeyCriteria.Add(fkCriteria[i]);

                    //get FKs from or to the current table....
                    observableCriteria.ForeignKeyList.AddRange(fkList.Where(c => c.LocalType.FullName == fkCriteria[i].TypeFullName || c.ForeignType.FullName == fkCriteria[i].TypeFullName));
                }
            }

            // The echo joins each type's bracketed translated conditions in the order built above.
            observableCriteria.TranslatedWhereClause = translatedWhereClauseBuild.ToString();

            return observableCriteria;
        }

        /// <summary>
        /// Finds every mention of a known type in collectionCriteria.WhereClause, by full type name
        /// or translated name, ignoring text inside markers, and returns the types in order of
        /// position. Two different types still left at one position throw AmbiguityException unless
        /// allowDuplicates is set. Afterwards, full names written in the clause are replaced by
        /// translated names.
        /// </summary>
        public static List<Type> ProcessTypes(ObservableCollectionCriteria collectionCriteria, CultureInfo cI, bool allowDuplicates = false)
        {
            // Collects a full-name hit for every occurrence, longest name first. A hit is dropped
            // when another type's full name contains it and was found at the same position, as
            // "Ns.Order" inside "Ns.OrderLine".
            var typeFullNameResults = _typeTranslationList.Select(tR => new { tR, indexLocations = AllIndexesOfString(tR.type.FullName, collectionCriteria.WhereClause) })
                            .SelectMany(a => a.indexLocations, (a, indexLocation) => new { a, indexLocation })
                            .Where(a => a.a.indexLocations.Count() != 0)
                            .OrderByDescending(a => a.a.tR.type.FullName.Length)
                            .Select(a => new { typeResult = a.a.tR, nameAsItAppears = a.a.tR.type.FullName, order = a.indexLocation });

            //allow the UI to determine if both are needed (DSO vs. GUI)
            var filteredList = typeFullNameResults.Where(item => typeFullNameResults.Count(c => !c.typeResult.type.Equals(item.typeResult.type) && c.typeResult.type.FullName.IndexOf(item.typeResult.type.FullName, StringComparison.OrdinalIgnoreCase) >= 0 && c.order.Equals(item.order)) == 0);

            // Collects translated-name hits, skipping types already found by full name and any hit
            // starting at or after the start of a full-name hit.
            var results = (from tR in _typeTranslationList
                           select new
                           {
                               tR = tR,
                               indexLocations = AllIndexesOfString(tR.name, collectionCriteria.WhereClause)
                           }).
                    SelectMany(a => a.indexLocations, (a, indexLocation) => new { a, indexLocation }).
                    Where(a => a.a.indexLocations.Count() != 0).
                    Where(a => filteredList.Count(c => c.typeResult.type.Equals(a.a.tR.type) || (a.indexLocation >= c.order && c.order < c.order + c.typeResult.type.FullName.Length)) == 0).
                    Select(a => new { typeResult = a.a.tR, nameAsItAppears = a.a.tR.name, order = a.indexLocation }).
                    OrderBy(c => c.order);

            // The two hit lists are merged and ordered by position.
            results = results.Concat(typeFullNameResults).OrderBy(c => c.order);

            //Filter Results so that DSO's or lower classes in the derivation heierarchy are removed
            var filteredByDerivation = results.Where(item => results.Count(c => item.order == c.order && item.typeResult.type.IsSubclassOf(c.typeResult.type)) == 0);

            //Now Filter Results so that items that match the current can be removed.
            var filteredItems = filteredByDerivation.Where(item => filteredByDerivation.Count(c => !item.typeResult.type.Equals(c.typeResult.type) && (item.order >= c.order && item.order < c.order + c.nameAsItAppears.Length && item.nameAsItAppears.Length < c.nameAsItAppears.Length)) == 0);
            // Hits are grouped by position after two filters. First, a type deriving from another
            // type matched at the same position is removed, keeping the base. Second, a hit
            // starting inside a longer hit of another type is removed. Example: "Sales Order" at
            // 10 and "Order" at 16 leave only "Sales Order".
            var groups = filteredItems.GroupBy(c => c.order);

            foreach (var group in groups)
            {
                // When several types share one position, builds "<<A or B>>" from their translated
                // names and this culture's OR word, stores it as the suggestion and throws.
                if (group.Count() > 1 && !allowDuplicates)
                {
                    var matches = filteredItems.Where(c => c.order == group.Key);
                    string allMessage = string.Empty;
                    foreach (var match in matches)
                    {
                        if (!string.IsNullOrEmpty(allMessage))
                        {
                            allMessage += (" " + CoreUtilities.GetTranslatedStringFromResourceId(typeof(ObservableDSOCollection), "LITERAL_OR", cI) + " ");
                        }

                        allMessage += string.Format("{0}", CoreUtilities.GetTranslatedNameFromType(match.typeResult.type));
                    }

                    collectionCriteria.WhereClauseWithSuggestions = string.Format("<<{0}>>", allMessage);
                    throw new AmbiguityException(collectionCriteria);
                }
            }

            // ToList materialises the result before the finally block rewrites the clause, so the
            // rewrite cannot change what is returned. After the rewrite, BuildRelationships finds
            // every type by its translated name alone.
            try
            {

                return filteredItems.Select(c => c.typeResult.type).ToList();
            }
            finally
            {
                foreach (var tR in filteredList)
                {
                    bool found = false;
                    collectionCriteria.WhereClause = Replace(collectionCriteria.WhereClause, tR.nameAsItAppears, tR.typeResult.name, out found);
                }
            }
        }

        /// <summary>
        /// Marks each property name of every possible type in the clause as
        /// "&lt;[PROP]&gt;Name&lt;[\PROP]&gt;", matching the raw name or its translation. Names are
        /// processed longest first, so TypeName is marked before Name. The later search for Name
        /// then finds it only inside the TypeName marker, where Replace leaves it alone.
        /// </summary>
        protected virtual void ProcessProperties(ObservableCollectionCriteria criteria)
        {
            List<PropertyTranslation> nameTranslationList = new List<PropertyTranslation>();
            lock (_lock)
            {
                if (_propertyTranslationList == null)
                {
                    _propertyTranslationList = new Dictionary<Type, List<PropertyTranslation>>();
                }

                foreach (Type typeToFind in criteria.PossibleTypes)
                {

                    if (!_propertyTranslationList.ContainsKey(typeToFind))
                    {
                        // In non-persistent mode every instance property is taken; otherwise only
                        // properties carrying PersistentPropertyAttribute.
                        if (_allowNonPersistentQuery)
                        {
                            var elements = from prop in typeToFind.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Cast<PropertyInfo>()
                                           select new PropertyTranslation
                                           {
                                               PropInfo = prop,
                                               TranslatedPropertyName = CoreUtilities.TranslatedNameExists(typeToFind, prop.Name, CultureInfo) ? CoreUtilities.GetTranslatedPropertyName(typeToFind, prop.Name) : prop.Name
                                           };



                            _propertyTranslationList[typeToFind] = elements.ToList();
                        }
                        else
                        {
                            var elements = from prop in typeToFind.GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Cast<PropertyInfo>()
                                           where prop.GetCustomAttributes(typeof(PersistentPropertyAttribute), false).Length > 0
                                           select new PropertyTranslation
                                           {
                                               PropInfo = prop,
                                               TranslatedPropertyName = CoreUtilities.TranslatedNameExists(typeToFind, prop.Name, CultureInfo) ? CoreUtilities.GetTranslatedPropertyName(typeToFind, prop.Name) : prop.Name
                                           };



                            _propertyTranslationList[typeToFind] = elements.ToList();
                        }
                    
                    }



                    // Properties of all possible types go into one list, so a name shared by two
                    // types is marked once. The surrounding change-type markers decide its type
                    // later.
                    nameTranslationList.AddRange(_propertyTranslationList[typeToFind]);

                }
            }


            foreach (PropertyTranslation name in (from c in nameTranslationList orderby c.PropInfo.Name.Length descending select c))
            {
                string translatedName = name.TranslatedPropertyName;
                string properName = name.PropInfo.Name;
                bool found;

                // The raw name is tried first, and the translated name only when the raw name does
                // not occur anywhere. Both searches ignore case, and the marker always carries the
                // raw property name.
                if (criteria.WhereClause.IndexOf(properName, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    if (NLTrace.TraceVerbose) System.Diagnostics.Trace.WriteLine(string.Format("Property Found: {0}", properName));
                    criteria.WhereClause = Replace(criteria.WhereClause, properName, Token_Property + name.PropInfo.Name + Token_Property_End, out found);                    
                }
                else if (criteria.WhereClause.IndexOf(translatedName, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    if (NLTrace.TraceVerbose) System.Diagnostics.Trace.WriteLine(string.Format("Property Translation Found: {0}", translatedName));
                    criteria.WhereClause = Replace(criteria.WhereClause, translatedName, Token_Property + name.PropInfo.Name + Token_Property_End, out found);
                }
            }
        }

        /// <summary>
        /// Replaces enum values whose translated text contains a space with an enum-value marker;
        /// otherwise the split on spaces would break them into unrelated words. The marker body
        /// still contains the spaces, and ParseWhereClause rejoins the pieces by reading on until a
        /// closing marker.
        /// </summary>
        protected virtual void ProcessMultiWordArguments(ObservableCollectionCriteria criteria)
        {


            for (int i = 0; i < criteria.PossibleTypes.Count; i++)
            {
                Type typeToFind = criteria.PossibleTypes[i];
                var multiWordArg = from name in _enumPropertyTranslationList[typeToFind] where name.TranslatedEnumValue.IndexOf(" ", StringComparison.OrdinalIgnoreCase) >= 0 select name;

                // Types with no multi-word value, or exactly one, are passed over.
                if (multiWordArg.Count() != 0 && multiWordArg.Count() != 1)
                {
                    // Takes only the values present in the clause, longest first, so a value
                    // contained in a longer one is not marked inside it.
                    List<EnumPropertyTranslation> multiWordArgList = (from name in multiWordArg where criteria.WhereClause.IndexOf(name.TranslatedEnumValueUpper, StringComparison.OrdinalIgnoreCase) >= 0 orderby name.TranslatedEnumValueUpper.Length descending select name).ToList();
                    foreach (EnumPropertyTranslation name in multiWordArgList)
                    {
                        //processing list
                        var matches = (from p in multiWordArgList where p.TranslatedEnumValue.Equals(name.TranslatedEnumValue) select p);
                        bool found;
                        // The same translated text belonging to more than one property is
                        // ambiguous. The suggestion copy gets "<<Prop = Value or Prop2 = Value>>"
                        // in place of the text, and this type's remaining values are left
                        // unmarked; no exception is thrown here.
                        if (matches.Count() > 1)
                        {
                            string matchString = string.Empty;

                            foreach (EnumPropertyTranslation match in matches)
                            {
                                if (!string.IsNullOrEmpty(matchString))
                                {
                                    matchString += (" " + CoreUtilities.GetTranslatedStringFromResourceId(typeof(ObservableDSOCollection), "LITERAL_OR", CultureInfo).ToLower(CultureInfo.InvariantCulture) + " ");
                                }

                                matchString += string.Format("{0} = {1}", match.TranslatedPropertyName, match.TranslatedEnumValueUpper);
                            }

                            int index = criteria.WhereClauseWithSuggestions.IndexOf(name.TranslatedEnumValueUpper, StringComparison.InvariantCultureIgnoreCase);
                            criteria.WhereClauseWithSuggestions = criteria.WhereClauseWithSuggestions.Remove(index, name.TranslatedEnumValueUpper.Length);
                            criteria.WhereClauseWithSuggestions = criteria.WhereClauseWithSuggestions.Insert(index, string.Format("<<{0}>>", matchString));
                            break;
                        }

                        // The marker body is "TypeFullName,PropertyName,TranslatedValue",
                        // replacing every unmarked occurrence of the value.
                        string killPoint = string.Format("{0}{1},{2},{3}{4}", Token_ArgumentEnumValue, typeToFind.FullName, name.PropertyName, name.TranslatedEnumValue, Token_ArgumentEnumValue_End);

                        criteria.WhereClause = Replace(criteria.WhereClause, name.TranslatedEnumValueUpper, killPoint, out found);
                        if (NLTrace.TraceVerbose) System.Diagnostics.Trace.WriteLine(string.Format("Found MultiWord Argument: {0}", name));
                    }
                }
                
            }
        }

        /// <summary>
        /// Decides whether one word is an argument. Whole numbers are accepted unchanged. Otherwise
        /// each possible type's enum translations are searched, longest first, for one contained in
        /// the word. The first hit replaces the whole word with an enum-value marker, so "closed,"
        /// becomes the Closed marker without its comma. A value shared by several properties adds a
        /// "&lt;&lt;...&gt;&gt;" suggestion and throws AmbiguityException. Types with zero or one
        /// enum translation are not searched.
        /// </summary>
        protected virtual bool ProcessPossibleArgument(ObservableCollectionCriteria criteria, ref string originalToken)
        {
            if (IsNumber(originalToken)) return true;


            for (int i = 0; i < criteria.PossibleTypes.Count; i++)
            {
                string token = originalToken;
                Type typeToFind = criteria.PossibleTypes[i];
                List<EnumPropertyTranslation> possibleArguments = _enumPropertyTranslationList[typeToFind];
                if ((possibleArguments.Count() != 0) && possibleArguments.Count() != 1)
                {
                    //Find Match 
                    var orderedPA = from name in possibleArguments where token.IndexOf(name.TranslatedEnumValueUpper, StringComparison.OrdinalIgnoreCase) >= 0 orderby name.TranslatedEnumValueUpper.Length descending select name;
                    foreach (EnumPropertyTranslation name in orderedPA)
                    {
                        //processing list
                        var matches = (from p in orderedPA where p.TranslatedEnumValue.Equals(name.TranslatedEnumValue) select p);

                        if (matches.Count() > 1)
                        {
                            string matchString = string.Empty;

                            foreach (EnumPropertyTranslation match in matches)
                            {
                                if (!string.IsNullOrEmpty(matchString))
                                {
                                    matchString += (" " + CoreUtilities.GetTranslatedStringFromResourceId(typeof(ObservableDSOCollection), "LITERAL_OR", CultureInfo) + " ");
                                }

                                matchString += string.Format("{0} = {1}", match.TranslatedPropertyName, match.TranslatedEnumValueUpper);
                            }
                      

                            int index = criteria.WhereClauseWithSuggestions.IndexOf(name.TranslatedEnumValueUpper, StringComparison.InvariantCultureIgnoreCase);
                            criteria.WhereClauseWithSuggestions = criteria.WhereClauseWithSuggestions.Remove(index, name.TranslatedEnumValueUpper.Length);
                            criteria.WhereClauseWithSuggestions = criteria.WhereClauseWithSuggestions.Insert(index, string.Format("<<{0}>>", matchString));
                            

                            throw new AmbiguityException(criteria);
                        }

                        {
                            originalToken = string.Format("{0}{1},{2},{3}{4}", Token_ArgumentEnumValue, typeToFind.FullName, name.PropertyName, name.TranslatedEnumValue, Token_ArgumentEnumValue_End);
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// An odd number of double quotes, or unequal counts of "(" and ")", throw
        /// ArgumentException. Quoted text becomes a string-argument marker first, so quotes stop
        /// counting. Parentheses inside quotes still count toward the balance but are not padded,
        /// because Replace skips text inside markers. Only the counts are compared, so ")(" passes.
        /// </summary>
        private static void ProcessGramaticalCheck(ObservableCollectionCriteria criteria)
        {
            int quoteCount = Regex.Matches(criteria.WhereClause, "\"").Count;
            if (quoteCount % 2 != 0)
            {
                if (NLTrace.TraceError) System.Diagnostics.Trace.WriteLine("Invalid number of quotes...");
                throw new ArgumentException("Invalid number of quotes");
            }

             criteria.WhereClause = StripQuotes(criteria.WhereClause);
            

            int openCount = Regex.Matches(criteria.WhereClause, @"\(").Count;
            int closeCount = Regex.Matches(criteria.WhereClause, @"\)").Count;

            if (openCount != closeCount)
            {
                if (NLTrace.TraceError) System.Diagnostics.Trace.WriteLine("Unmatched Parentheses...");
                throw new ArgumentException("Unmatched Parentheses...");
            }

            if (openCount > 0)
            {
                bool found;
                // Padding each parenthesis with spaces makes it a token of its own after the
                // split, where IsLiteral recognises it.
                criteria.WhereClause = Replace(criteria.WhereClause, "(", " ( ", out found);
                criteria.WhereClause = Replace(criteria.WhereClause, ")", " ) ", out found);
            }
        }

        private static void ProcessORGrouping(List<string> tokenWhereClause)
        {
            string literalOR = Token_Literal + CoreUtilities.GetTranslatedStringFromResourceId(typeof(ObservableDSOCollection), "LITERAL_OR") + Token_Literal_End;

            int i = 0;
            while (i != -1)
            {
                i = tokenWhereClause.IndexOf(literalOR, i);
            }
        }

        /// <summary>
        /// Runs when no type was found: it guesses the intended type and puts
        /// "&lt;&lt;TypeName&gt;&gt;" into the suggestion copy, or clears the copy when nothing is
        /// close. First it looks anywhere in the clause for a prefix of each translated type name,
        /// preferring the longest prefix. Failing that, it takes any space-separated word within
        /// edit distance 3 of a type name, preferring longer names.
        /// </summary>
        private static void ProcessSuggestionsForType(ObservableCollectionCriteria criteria)
        {
            string[] tokens = criteria.WhereClause.Split(' ');
            string matchStr = string.Empty;
            TypeTranslation matchRes = null;


            // The prefix is half the name rounded up for names under 12 characters, otherwise the
            // first 6. Examples: "Customer" (8) gives "Cust", "Invoice" (7) gives "Invo" because
            // 3.5 rounds up.
            var typeMatches = _typeTranslationList.Select(trans => new { trans, cutoff = trans.name.Length < 12 ? Convert.ToInt32(Math.Ceiling((float)(trans.name.Length / 2.0F))) : 6 })
                                .Select(a => new { a, subTran = a.trans.name.Substring(0, a.cutoff) })
                                .Where(a => criteria.WhereClause.IndexOf(a.subTran, StringComparison.OrdinalIgnoreCase) >= 0)
                                .OrderByDescending(a => a.subTran.Length)
                                .Select(a => new { match = a.subTran, actual = a.a.trans }).ToList();
              



            if (typeMatches.Count() == 0)
            {
                typeMatches = _typeTranslationList.SelectMany(trans => tokens, (trans, token) => new { trans, token }).
                                        Where(a => WordMatch(a.trans.name, a.token) < 4 ).
                                        OrderByDescending(a => a.trans.name.Length).
                                        Select(a => new { match = a.token, actual = a.trans }).ToList();

            
                if (typeMatches.Count() > 0)
                {
                    var result = typeMatches.First();
                    matchRes = result.actual;
                    matchStr = result.match;
                }
            }
            else
            {
                var result = typeMatches.First();
                matchRes = result.actual;
                matchStr = result.match;
            }



            // The guessed text is replaced from its first match onward, for as many words as the
            // type name has. Example: suggestion "custmers with status open" with prefix "Cust" at
            // 0 and a one-word name loses characters 0 to the first space, giving "<<Customer>>
            // with status open".
            if (matchRes != null)
            {
                string whereWC = criteria.WhereClauseWithSuggestions;

                int index = whereWC.IndexOf(matchStr, StringComparison.InvariantCultureIgnoreCase);
                int spaceCount;
                if (matchRes.name.IndexOf(" ", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // The number of words to replace is the number of spaces in the type name plus
                    // one.
                    spaceCount = Regex.Matches(matchRes.name, " ").Count + 1;
                }
                else
                {
                    spaceCount = 1;
                }

                int end = index;

                for (int i = 0; i < spaceCount; i++)
                {
                    // Moves end to the space after each word; if the string runs out first, end
                    // becomes its length.
                    end = criteria.WhereClauseWithSuggestions.IndexOf(' ', end + 1);
                    if (end == -1)
                    {
                        end = criteria.WhereClauseWithSuggestions.Length;
                        break;
                    }
                }




                criteria.WhereClauseWithSuggestions = criteria.WhereClauseWithSuggestions.Remove(index, end - index);

                criteria.WhereClauseWithSuggestions = criteria.WhereClauseWithSuggestions.Insert(index, string.Format("<<{0}>>", matchRes.name));
            }
            else
            {
                criteria.WhereClauseWithSuggestions = string.Empty;
            }
        }

        /// <summary>
        /// Builds a hint for unresolved words unless an earlier step already left a
        /// "&lt;&lt;...&gt;&gt;" suggestion. Type extensions go first. Then each unknown word over
        /// three characters is compared with the current type's enum values, then its property
        /// names: by prefix, then by edit distance under 3, closest and shortest first. The first
        /// candidate replaces the word's first occurrence in the suggestion copy. If no hint was
        /// placed the copy is cleared.
        /// </summary>
        private void ProcessSuggestions(ObservableCollectionCriteria criteria, List<string> tokenWhereClause)
        {
            if (criteria.WhereClauseWithSuggestions.IndexOf("<<", StringComparison.OrdinalIgnoreCase) >= 0 && criteria.WhereClauseWithSuggestions.IndexOf(">>", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                return;
            }
            var unknowns = from s in tokenWhereClause where s.StartsWith(Token_Unknown) select s;

            if (unknowns.Count() == 0)
            {
                criteria.WhereClauseWithSuggestions = string.Empty;
                return;
            }
            //First see if there is a more specific parser for the first type in the list
            IEnumerable<INaturalLanguageParserExtension> extensions = criteria.PossibleTypes.Select(possibleType => new { possibleType, extension = NaturalLanguageFactory.GetExtensionForType(CultureInfo, possibleType) })
                .Where(a => a.extension != null)
                .Select(a => a.extension);

            foreach (INaturalLanguageParserExtension ext in extensions)
            {
                ext.ProcessSuggestions(criteria, tokenWhereClause);
            }


            // Unknown words are judged against the type named most recently, following change-type
            // markers as the loop advances.
            Type currentType = criteria.PossibleTypes[0];
            bool setSuggestion = false;
            for (int i = 0; i < tokenWhereClause.Count; i++)
            {
                string tokenToProcess = tokenWhereClause[i];
                if (tokenToProcess.StartsWith(Token_ChangeType_Start))
                {
                    currentType = TypeManager.Instance[ExtractToken(tokenToProcess)];
                }
                else if (tokenToProcess.StartsWith(Token_Unknown))
                {
                    string extractedToken = ExtractToken(tokenToProcess);


                    if (extractedToken.Length > 3)
                    {
                        
                        // The prefix is half the word rounded up, capped at 6, and StartsWith here
                        // is case-sensitive. Example: "Clsoed" gives "Cls". No value starts with
                        // that, but the edit distance to "Closed" is 2, so "<<Closed>>" is
                        // suggested.
                        int hLen = Convert.ToInt32(Math.Ceiling((float)(extractedToken.Length / 2.0F)));
                        string subToken = extractedToken.Substring(0, hLen < 6 ? hLen : 6);

                        var result = _enumPropertyTranslationList[currentType].
                                                    Where(ePT => ePT.TranslatedEnumValueUpper.StartsWith(subToken)).
                                                    OrderBy(ePT => ePT.TranslatedEnumValueUpper.Length).
                                                    Select(ePT => new { OriginalToken = extractedToken, Suggestion = ePT.TranslatedEnumValue });

                        if (result.Count() == 0)
                        {
                            result = _enumPropertyTranslationList[currentType].
                                                    Select(ePT => new { ePT, match = WordMatch(ePT.TranslatedEnumValueUpper, extractedToken) }).
                                                    Where(a => a.match < 3).
                                                    OrderBy(a => a.match).
                                                    ThenBy(a => a.ePT.TranslatedEnumValueUpper.Length).
                                                    Select(a => new { OriginalToken = extractedToken, Suggestion = a.ePT.TranslatedEnumValue });
                        }

                        if (result.Count() == 0)
                        {
                            result = _propertyTranslationList[currentType].
                                                        Where(pT => pT.TranslatedPropertyName.StartsWith(subToken)).
                                                        OrderBy(pT => pT.TranslatedPropertyName.Length).
                                                        Select(pT => new { OriginalToken = extractedToken, Suggestion = pT.TranslatedPropertyName });
                        }

                        if (result.Count() == 0)
                        {
                            result = _propertyTranslationList[currentType].
                                                       Select(pT => new { pT, match = WordMatch(pT.TranslatedPropertyName, extractedToken) }).
                                                       Where(a => a.match < 3).
                                                       OrderBy(a => a.match).
                                                       ThenBy(a => a.pT.TranslatedPropertyName.Length).
                                                       Select(a => new { OriginalToken = extractedToken, Suggestion = a.pT.TranslatedPropertyName });
                        }

                        if (result.Count() > 0)
                        {
                            setSuggestion = true;
                            var first = result.First();
                            int index = criteria.WhereClauseWithSuggestions.IndexOf(first.OriginalToken, StringComparison.InvariantCultureIgnoreCase);
                            criteria.WhereClauseWithSuggestions = criteria.WhereClauseWithSuggestions.Remove(index, first.OriginalToken.Length);
                            criteria.WhereClauseWithSuggestions = criteria.WhereClauseWithSuggestions.Insert(index, string.Format("<<{0}>>", first.Suggestion));
                        }

                        // Removes the handled word and steps the index back so the next token is
                        // not skipped. Unknown words of three characters or fewer stay in the
                        // list.
                        tokenWhereClause.RemoveAt(i--);
                    }
                }
            }

            if (!setSuggestion) 
            {
                criteria.WhereClauseWithSuggestions = string.Empty;
            }
        }

        /// <summary>
        /// Computes the Levenshtein edit distance: the fewest single-character insertions,
        /// deletions or substitutions that turn s into t, compared case-sensitively. d[i, j] holds
        /// the distance between the first i characters of s and the first j of t, so an empty side
        /// costs the other's length. Example: "kitten" to "sitting" is 3. Time and memory grow with
        /// the product of the two lengths.
        /// </summary>
        private static int WordMatch(string s, string t)
        {

            int n = s.Length; // length of s
            int m = t.Length; // length of t

            int[,] d = new int[n + 1, m + 1]; // matrix
            int cost; // cost

            // Step 1

            if (n == 0)
            {
                return m;
            }

            if (m == 0)
            {
                return n;
            }

            // Step 2

            for (int i = 0; i <= n; d[i, 0] = i++)
            {
            }

            for (int j = 0; j <= m; d[0, j] = j++)
            {
            }

            // Step 3

            for (int i = 1; i <= n; i++)
            {
                //Step 4

                for (int j = 1; j <= m; j++)
                {
                    // Step 5
                    if(t.Substring(j - 1, 1) == s.Substring(i - 1, 1))
                    {
                        // A matching character substitutes for free. Each cell then takes the
                        // cheapest of deleting from s, inserting from t, or substituting.
                        cost = 0;
                    }
                    else
                    {
                        cost = 1;
                    }

                    // Step 6

                    d[i, j] = Math.Min(Math.Min(d[i - 1, j] + 1, d[i, j - 1] + 1), d[i - 1, j - 1] + cost);
                }
            }

            // Step 7

            return d[n, m];
        }

        /// <summary>
        /// True when index is the last position; callers check it before reading index + 1.
        /// </summary>
        protected static bool UpperEdge(int index, List<string> tokenList)
        {
            return index == tokenList.Count - 1;
        }

        /// <summary>
        /// Works out which types the clause names and how they connect. ProcessTypes allows
        /// duplicate positions except for associated searches. Type extensions may add a root type.
        /// With several types the first is root, and every other type is linked to it through
        /// FKSearch; intermediate types on a path get empty criteria that become
        /// ForeignKeyCriteria. Finally translated type names become change-type markers, and enum
        /// translations are loaded for each type.
        /// </summary>
        protected void BuildRelationships(ref ObservableCollectionCriteria collectionCriteria)
        {
            //First Pass, see if we can identify any placeholders to detect possible types
            List<Type> types = ProcessTypes(collectionCriteria, CultureInfo, collectionCriteria.Location != ObservableCollectionCriteria.SearchType.Associated);
            string changeType = string.Empty;
            Dictionary<Type, CollectionCriteria> testCollectionCriteria = null;


            //Process for No Possible Types...
            if (types.Count == 0 && collectionCriteria.Location == ObservableCollectionCriteria.SearchType.Associated)
            {
                // For an associated search with no type, only a suggestion is prepared and
                // PossibleTypes stays empty, so ParseNL throws AmbiguityException.
                ProcessSuggestionsForType(collectionCriteria);
                return;
            }
            
            types = types.Distinct().ToList();

            Type root = null;

            ObservableCollectionCriteria.SearchType searchType = collectionCriteria.Location;

            List<INaturalLanguageParserExtension> extensions = new List<INaturalLanguageParserExtension>();

            //Add Search Time Extensions
            INaturalLanguageParserExtension extension = NaturalLanguageFactory.GetExtensionForSearchType(CultureInfo, searchType);
            if(extension != null)extensions.Add(extension);

            //Add Seach Time Type Specific Extensions
            extensions = extensions.Concat (types.Select(possibleType => new { possibleType, extension = NaturalLanguageFactory.GetExtensionForType(CultureInfo, possibleType) })
                .Where(a => a.extension != null && !extensions.Contains(a.extension)).Select(b => b.extension).ToList()).ToList();

            
            // Type-specific extensions were added only when not already in the list, so each
            // extension object runs once here.
            foreach (INaturalLanguageParserExtension ext in extensions)
            {
                // A type returned by an extension becomes root and, when new, is put first in
                // types.
                Type typeFound = ext.BuildRelationships(types, collectionCriteria);
                if (typeFound != null)
                {
                    if (!types.Contains(typeFound))
                    {
                        types.Insert(0, typeFound);
                    }
                    root = typeFound;
                }
            }

            types = types.Distinct().ToList();

            //Check to see if we need to create the relationships between tables. 
            if (types.Count > 1)
            {
                //We have more than one possible type and need to search for the appropriate FKs;
                //keep track of what we have changed, to reset for additional searches
                //we need to keep track of how many tables are unioned to create the target table. 
                IEnumerable<ClassInfoHolder> classInfo = DataServiceEngine.Instance.ClassInfoMap;
                // The root is the first type, so a type supplied by an extension wins over the
                // order in the text.
                root = types[0];

                collectionCriteria.PossibleTypes.Add(root);
                collectionCriteria.RootType = root;
                List<ForeignKey> pathToTable = new List<ForeignKey>();
                List<Type> types1 = new List<Type>();

                testCollectionCriteria = new Dictionary<Type, CollectionCriteria>();

                for (int i = 0; i < types.Count; i++)
                {
                    Type typeToFind = types[i];
                    if (!typeToFind.Equals(root))
                    {
                        Dictionary<Guid, List<ForeignKey>> result = new Dictionary<Guid, List<ForeignKey>>();
                        // Calls FKSearch with the other type as start and root as target. A null
                        // path drops the type, and i steps back so the loop stays aligned; an
                        // empty path adds nothing for it.
                        List<ForeignKey> pathFound = FKSearch(typeToFind, root, types, classInfo);
                        if (pathFound != null)
                        {
                            if (pathFound.Count() > 0)
                            {
                                // For a multi-key path, walks the keys from the second one on,
                                // choosing one end of each key, and gives each type it lands on an
                                // empty CollectionCriteria. The linked type also gets one if the
                                // walk did not end on it. A one-key path only adds criteria for
                                // the linked type.
                                if (pathFound.Count() > 1)
                                {
                                    Type lookFor = root;
                                    Type localForeign = pathFound[1].LocalType.Equals(pathFound[0].LocalType) ? pathFound[1].LocalType : pathFound[1].ForeignType;
                                    Type lookType = localForeign;
                                    lookType = localForeign;
                                    ForeignKey lookVar = null;
                                    for (int x = 1; x < pathFound.Count(); x++)
                                    {

                                        lookFor = lookType;
                                        lookVar = pathFound[x];
                                        if (!lookVar.ForeignType.Equals(typeToFind) && !lookVar.LocalType.Equals(typeToFind) && x != pathFound.Count() - 1)
                                        {
                                            lookType = pathFound[x + 1].LocalType.Equals(lookVar.LocalType) ? pathFound[x + 1].LocalType : pathFound[x + 1].ForeignType;
                                        }

                                        if (!testCollectionCriteria.ContainsKey(lookFor))
                                        {
                                            testCollectionCriteria.Add(lookFor, new CollectionCriteria(lookFor.FullName, string.Empty));
                                        }
                                    }

                                    if (!lookFor.Equals(typeToFind) && !testCollectionCriteria.ContainsKey(typeToFind))
                                    {
                                        testCollectionCriteria.Add(typeToFind, new CollectionCriteria(typeToFind.FullName, string.Empty));
                                    }
                                }
                                else if (!testCollectionCriteria.ContainsKey(typeToFind))
                                {
                                    testCollectionCriteria.Add(typeToFind, new CollectionCriteria(typeToFind.FullName, string.Empty));
                                }



                                // PossibleTypes gains the type once any non-empty path links it to
                                // the root.
                                collectionCriteria.PossibleTypes.Add(typeToFind);
                            }
                        }
                        else
                        {
                            i--;
                            types.Remove(typeToFind);
                        }
                        pathToTable.Clear();
                        types1.Clear();
                    }
                }
            }
            else
            {
                if (types.Count() == 0)
                {
                    ProcessSuggestionsForType(collectionCriteria);
                    return;
                }
                else
                {
                    root = types[0];
                    collectionCriteria.PossibleTypes.Add(root);
                    collectionCriteria.RootType = root;
                }

            }

            //Now replace the values in the whereclause with the appropriate placeholders. 
            //Sort classes by original length so that search is not conflicted.
            var classesToSearchSortedByNameLength = from t in types.Cast<Type>() 
                                                                 select new {t, translatedName = CoreUtilities.GetTranslatedNameFromType(t, CultureInfo) } 
                                                        into a
                                                        orderby a.translatedName.Length descending select new { type = a.t, name = a.translatedName};
				
            bool found = false;
            // Types go longest translated name first, so "Sales Order" is replaced before "Order"
            // could match inside it.
            foreach (var t in classesToSearchSortedByNameLength.Distinct())
            {
                changeType = string.Format("{0}{1}{2}", Token_ChangeType_Start, t.type.FullName, Token_ChangeType_End);
                // Loads enum translations here, so later steps can index
                // _enumPropertyTranslationList for every type.
                LoadTranslationsForType(t.type);
                found = false;

                collectionCriteria.WhereClause = Replace(collectionCriteria.WhereClause, t.name, changeType, out found);

                if (!found)
                {
                    // If the root's name is absent but linked types exist, the first linked type
                    // takes over TypeFullName and leaves the foreign-key set. A type whose name is
                    // absent is removed from PossibleTypes.
                    if (t.type.Equals(root) && testCollectionCriteria != null && testCollectionCriteria.Count > 0)
                    {
                        Type key = testCollectionCriteria.Keys.ElementAt(0);
                        collectionCriteria.TypeFullName = key.FullName;
                        testCollectionCriteria.Remove(key);
                        root = key;
                    }
                    collectionCriteria.PossibleTypes.Remove(t.type);
                }
            }

            // A change-type marker followed by "." gets a space instead. So "Order.Status" typed
            // as one word splits into the type marker and "Status".
            collectionCriteria.WhereClause = Replace(collectionCriteria.WhereClause, string.Format("{0}.", Token_ChangeType_End), string.Format("{0} ", Token_ChangeType_End), out found);

            // ForeignKeyCriteria is set only when more than one type remains.
            if (testCollectionCriteria != null && types.Count() > 1)
            {
                collectionCriteria.ForeignKeyCriteria = testCollectionCriteria.Values.ToList();
            } 
        }

        /// <summary>
        /// Picks one path among the candidates found by FKSearchRecursive. No candidates give an
        /// empty list, and a single candidate is returned as is. Otherwise paths rank by how many
        /// of possibleTypes appear at their key ends (more is better). Next comes the sum, over
        /// their keys, of how many keys in the class map share that key's foreign type (fewer is
        /// better). Last is path length minus that count (smaller is better).
        /// </summary>
        internal static List<ForeignKey> PrioritizeFKResults(List<Type> possibleTypes, Dictionary<Guid, List<ForeignKey>> results)
        {

            // The trace text is built only when verbose tracing is on, and it is written out
            // before each return.
            StringBuilder trace = null;

            if (NLTrace.TraceVerbose)
            {
                trace = new StringBuilder();
                if (possibleTypes != null)
                {
                    foreach (Type t in possibleTypes)
                    {
                        try
                        {
                            trace.AppendFormat("NaturalLanguage: PriorizeFKResults: PossibleType: {0}\r\n", t.FullName);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                if (results != null)
                {
                    foreach (Guid key in results.Keys)
                    {
                        foreach (ForeignKey f in results[key])
                        {
                            try
                            {
                                trace.AppendFormat("Result: key={0}, Value={1}\r\n", key, f.ToString());
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }


            }

            if (results == null || results.Count() == 0)
            {
                if (NLTrace.TraceVerbose)
                {
                    Trace.WriteLine(trace.ToString());
                }
 
                return new List<ForeignKey>();
            }

            if (results.Count == 1)
            {
                if (NLTrace.TraceVerbose)
                {
                    Trace.WriteLine(trace.ToString());
                }

                return results.Values.ElementAt(0);
            }
            // OrderBy and ThenBy are stable, so ties keep the dictionary's enumeration order.
            var val = results.Keys.Cast<Guid>().
                     Select(key => new { key = key, 
                        intersectedResults = results[key].Select(c => c.ForeignType).
                        ToList().Union(results[key].Select(c => c.LocalType)).
                        ToList().Intersect(possibleTypes) }).
                     Select(a => new { a = a, derivationCount = a.intersectedResults.Count() }).
                     Select(a => new { a = a, difference = results[a.a.key].Count - a.derivationCount }).
                     Select(a => new { a = a, diffs = results[a.a.a.key].Sum(c => DataServiceEngine.Instance.ClassInfoMap.SelectMany(cI => cI.ProviderGrammar.ForeignKeys, (cI, x) => new { cI, x }).
                         Where(b => b.x.ForeignType.Equals(c.ForeignType)).Select(d => d.x).Count()) }).
                         Select(a => new { key = a.a.a.a.key, derivationCount = a.a.a.derivationCount, diffs = a.diffs, count = a.a.difference }).
                     OrderByDescending(a => a.derivationCount).ThenBy(a => a.diffs).ThenBy(a => a.count).ToArray();


            

                     if (NLTrace.TraceVerbose && val != null)
                     {
                         foreach (var item in val)
                         {
                             try
                             {
                                 trace.AppendFormat("Filter: key={0}, DerivationCount={1}, Diffs={2}, Count={3}\r\n", item.key, item.derivationCount, item.diffs, item.count);
                             }
                             catch (Exception)
                             {
                             }
                         }
                         Trace.WriteLine(trace.ToString());
                     }


                    // Returns the best-ranked path as stored in results, not a copy.
                    return results[val.ElementAt(0).key];
            
        }
        /// <summary>
        /// Finds a chain of foreign keys between rootType and typeToFind. A cached path for this
        /// ordered pair is returned directly as the same list instance. Otherwise a direct key
        /// wins, and types in one derivation tree are joined along the ordered derivation list. Any
        /// other pair goes through the recursive graph search ranked by PrioritizeFKResults.
        /// Non-empty results are cached.
        /// </summary>
        internal static List<ForeignKey> FKSearch(Type rootType, Type typeToFind, List<Type> possibleTypes, IEnumerable<ClassInfoHolder> classInfoMap)
        {
            StringBuilder trace = null;

            if (NLTrace.TraceVerbose)
            {
                trace = new StringBuilder();
                if (rootType != null && typeToFind != null)
                {
                    try
                    {
                        trace.AppendFormat("NaturalLanguage: FKSearch: rootType: {0}, typeToFind={1}\r\n", rootType.FullName, typeToFind.FullName);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (possibleTypes != null)
                {
                    foreach (Type t in possibleTypes)
                    {
                        try
                        {
                            trace.AppendFormat("PossibleTypes: {0}\r\n", t.FullName);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

            }

            CacheKey key = new CacheKey(rootType, typeToFind);
            if (_knownPaths.ContainsKey(key))
            {
                if (NLTrace.TraceVerbose && _knownPaths[key] != null)
                {
                    foreach (ForeignKey f in _knownPaths[key])
                    {
                        try
                        {
                            trace.AppendFormat("Paths: key={0}, Value={1}\r\n", key, f.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                    Trace.WriteLine(trace.ToString());
                }
                 return _knownPaths[key];
            }

            ForeignKey fkTest = GetForeignKey(rootType, typeToFind);

            List<ForeignKey> bestPath = null;

            if (fkTest != null)
            {
                bestPath = new List<ForeignKey>() { fkTest };
            }
            else
            {
                //See if types are within the same derivation tree....
                if (typeToFind.IsInDerivationTree(rootType))
                {
                    //Tables in the same derivation tree don't use foreign keys, so we create a cast for the tables
                    //we can create it backwards or forwards so figure out which type is "derived" and work up to it.
                    bestPath = new List<ForeignKey>();
                    // In a derivation tree, the walk starts from the more derived of the two types
                    // and climbs its reversed OrderedDerivationList. It adds the key between each
                    // step and the previous one when GetForeignKey finds one, until the
                    // destination is reached.
                    Type current = null;
                    Type destination = null;

                    if (typeToFind.IsSubclassOf(rootType))
                    {
                        current = typeToFind;
                        destination = rootType;
                    }
                    else
                    {
                        current = rootType;
                        destination = typeToFind;
                    }



                    ClassInfoHolder cI = DataServiceEngine.Instance.GetClassInfo(current);

                    // A type without a derivation list returns an empty path, which is not cached.
                    if (cI.OrderedDerivationList == null)
                    {
                        if (NLTrace.TraceVerbose && bestPath != null)
                        {
                            foreach (ForeignKey f in bestPath)
                            {
                                try
                                {
                                    trace.AppendFormat("Returning bestPath 1: key={0}\r\n", f.ToString());
                                }
                                catch (Exception)
                                {
                                }
                            }
                            Trace.WriteLine(trace.ToString());
                        }
                        return bestPath;
                    }

                    List<Type> deritiveOrder = new List<Type>(cI.OrderedDerivationList);
                    deritiveOrder.Reverse();
                    foreach (Type t in deritiveOrder)
                    {
                        // typeToFind itself is never used as a step of the walk.
                        if (t == typeToFind)
                            continue;
                        if (rootType.IsInDerivationTree(t))
                        {
                            ForeignKey temp = GetForeignKey(t, current);
                            if (temp != null)
                            {
                                bestPath.Add(temp);
                            }
                            if (t == destination)
                            {
                                break;
                            }
                            current = t;
                        }
                    }
                }
                else
                {
                    Dictionary<Type, int> types = new Dictionary<Type, int>();
                    Dictionary<Guid, List<ForeignKey>> pathsFound = new Dictionary<Guid, List<ForeignKey>>();
                    //possible types is empty for relationship testings
                    if (possibleTypes == null || possibleTypes.Count == 0)
                    {
                        // An empty possibleTypes list is replaced by the two endpoints, so the
                        // ranking still has types to count.
                        possibleTypes = new List<Type>() { rootType, typeToFind };
                    }
                    // Guid.Empty means no path found yet; FKSearchRecursive sets it through ref
                    // when it finds one.
                    Guid guid = Guid.Empty;
                    bestPath = PrioritizeFKResults(possibleTypes, FKSearchRecursive(rootType, types, typeToFind, pathsFound, ref guid, 0, classInfoMap));
                }
            }
            if (bestPath != null && bestPath.Count > 0)
            {
                _knownPaths[key] = bestPath;
            }

            if (NLTrace.TraceVerbose && bestPath != null)
            {
                foreach (ForeignKey f in bestPath)
                {
                    try
                    {
                        trace.AppendFormat("Returning bestPath 2: key={0}\r\n", f.ToString());
                    }
                    catch (Exception)
                    {
                    }
                }
                Trace.WriteLine(trace.ToString());
            }

            return bestPath;
        }

        /// <summary>
        /// Returns a key declared on firstType that points at secondType; failing that, one
        /// declared on secondType that points at firstType; otherwise null. Both class infos have
        /// to exist.
        /// </summary>
        internal static ForeignKey GetForeignKey(Type firstType, Type secondType)
        {
            ForeignKey fkTest = null;

            ClassInfoHolder firstCI = DataServiceEngine.Instance.GetClassInfo(firstType);
            ClassInfoHolder secondCI = DataServiceEngine.Instance.GetClassInfo(secondType);

            fkTest = (from c in firstCI.ProviderGrammar.ForeignKeys where c.ForeignType.Equals(secondCI.ObjectType) select c).FirstOrDefault();
            if (fkTest == null)
            {
                fkTest = (from c in secondCI.ProviderGrammar.ForeignKeys where c.ForeignType.Equals(firstCI.ObjectType) select c).FirstOrDefault();
            }
            return fkTest;
        }

        /// <summary>
        /// Depth-first search over the foreign-key graph from currentType toward typeToFind. types
        /// is the visited set shared by the whole search; paths collects each found path under a
        /// new Guid, and pathKey reports the latest one upward. A path grows from the target end.
        /// Example: from A to C through B, the call at B finds B–C directly and stores [B–C]. Back
        /// at A, the last key touches B, so A–B is appended, giving [B–C, A–B].
        /// </summary>
        private static Dictionary<Guid, List<ForeignKey>> FKSearchRecursive(Type currentType, Dictionary<Type, int> types, Type typeToFind, Dictionary<Guid, List<ForeignKey>> paths, ref Guid pathKey, int recursiveLevel, IEnumerable<ClassInfoHolder> classInfoMap, StringBuilder trace = null)
        {
            if (NLTrace.TraceVerbose)
            {
                if (trace == null)
                {
                    trace = new StringBuilder();
                    recursiveLevel = 0;
                }
                else
                {
                    recursiveLevel++;
                }

                try
                {
                    trace.AppendFormat("NaturalLanguage: FKSearchRecursive:\r\nRecursive Level={0}, CurrentType={1}, TypeToFind={2}\r\n", recursiveLevel, currentType.FullName, typeToFind.FullName);
                }
                catch (Exception)
                {
                }

                if (paths != null)
                {
                    foreach (Guid key in paths.Keys)
                    {

                        foreach (ForeignKey f in paths[key])
                        {
                            try
                            {
                                trace.AppendFormat("Recursive Level={0}, paths: key={1}, Value={2}\r\n", recursiveLevel, key, f.ToString());
                            }
                            catch (Exception)
                            {
                            }
                        }
 
                    }
                }
            }

            var currentFKType = currentType;
            var fkTypeToFind = typeToFind;
            // A type reached a second time keeps going unless it is in the CorePartition
            // derivation tree, where this branch stops.
            if (!types.ContainsKey(currentFKType))
            {
                //in order to prevent recursive loops, keep track of types visited
                types.Add(currentFKType, 0);
            }
            else
            {
                if (currentFKType.IsInDerivationTree(typeof(CorePartition)))
                {
                    if (NLTrace.TraceVerbose && recursiveLevel == 0)
                    {
                        Trace.WriteLine(trace.ToString());
                    }
                    return paths;
                }
            }


            //Search in the current ClassInfoHolder
            ForeignKey[] fks = (from cI in classInfoMap.SelectMany(cI => cI.ProviderGrammar.ForeignKeys, (cI, fk) => new { cI, fk }).Where(a => (currentType.Equals(a.fk.ForeignType) && !types.ContainsKey(a.fk.LocalType)) || (currentType.Equals(a.fk.LocalType) && !types.ContainsKey(a.fk.ForeignType))) select cI.fk).ToArray();

            // fks holds keys joining currentType to a type not yet visited, on either side; none
            // means a dead end.
            if (fks.Count() == 0)
            {
                return paths;
            }

            // A key linking currentType directly to the target ends this branch with a one-key
            // path under a fresh Guid.
            ForeignKey test = fks.Where(x => (x.ForeignType.Equals(fkTypeToFind) && x.LocalType.Equals(currentFKType)) || x.LocalType.Equals(fkTypeToFind) && x.ForeignType.Equals(currentFKType)).FirstOrDefault();
            if (test != null)
            {
                List<ForeignKey> l = new List<ForeignKey>();
                pathKey = Guid.NewGuid();
                paths[pathKey] = l;
                l.Add(test);
                if (NLTrace.TraceVerbose && recursiveLevel == 0)
                {
                    Trace.WriteLine(trace.ToString());
                }
                return paths;
            }
            else
            {
                //build a list of classes
                var classesToSearch = (fks.Where(t => !types.ContainsKey(t.LocalType)).Select(t => t.LocalType).Union(fks.Where(t => !types.ContainsKey(t.ForeignType)).Select(t => t.ForeignType))).Distinct().ToList();
                // Each unvisited neighbour on either side of a candidate key is explored in turn.
                // Visited types stay marked after returning, so a type reached in one branch is
                // not offered as a neighbour later.
                foreach (Type tType in classesToSearch)
                {

                    FKSearchRecursive(tType, types, typeToFind, paths, ref pathKey, recursiveLevel, classInfoMap, trace);
                    // pathKey stays set after a success. The check on the path's last key keeps
                    // later siblings from extending a path that does not run through them.
                    if (!pathKey.Equals(Guid.Empty))
                    {
                        if (paths[pathKey].Count > 0)
                        {
                            List<ForeignKey> l = paths[pathKey];
                            ForeignKey lFK = l[l.Count - 1];
                            if (lFK.ForeignType == tType || lFK.LocalType == tType)
                            {
                                ForeignKey curr = DataServiceEngine.Instance.ClassInfoMap.SelectMany(cI => cI.ProviderGrammar.ForeignKeys, (cI, fk) => new { cI, fk })
                                    .Where(a => (a.fk.LocalType.Equals(tType) && a.fk.ForeignType.Equals(currentFKType)) || (a.fk.ForeignType.Equals(tType) && a.fk.LocalType.Equals(currentFKType))).Select(a => a.fk).FirstOrDefault();

                                if (curr != null)
                                {
                                    l.Add(curr);
                                }
                                else
                                {
                                    // When no key joins the neighbour to currentType, the path's
                                    // last key is removed, and the path itself once it is empty.
                                    if (l.Count > 0)
                                    {
                                        l.RemoveAt(l.Count - 1);
                                        if (l.Count == 0)
                                        {
                                            paths.Remove(pathKey);
                                        }
                                    }

                                }
                            }

                        }
                    }
                }
            }
            if (NLTrace.TraceVerbose && recursiveLevel == 0)
            {
                Trace.WriteLine(trace.ToString());
            }
            return paths;
        }

        /// <summary>
        /// Classifies each token in place. Markers split apart by the space split are rejoined.
        /// Property tokens and plain, string and enum-value arguments become expressions, with
        /// values added to expressionValues, when a property/value pair is found. Symbols,
        /// connectives and paired numbers are wrapped in markers, and other words become enum-value
        /// or unknown markers. typeToFind follows change-type markers, so values are resolved
        /// against the type named most recently.
        /// </summary>
        protected virtual void ParseWhereClause(ObservableCollectionCriteria criteria, ref List<string> tokenWhereClause, List<ExpressionValue> expressionValues, List<Type> typesToFind)
        {
            Type typeToFind = typesToFind[0];
            for (int WCIndex = 0; WCIndex < tokenWhereClause.Count; WCIndex++)
            {
                int endIndexOffset = -1;
                int endTokenIndex;
                // Any token containing "<[" is handled as a marker.
                if (tokenWhereClause[WCIndex].IndexOf("<[", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    endTokenIndex = WCIndex;
                    
                    // A marker whose closer was split off is glued back, one following token at a
                    // time with a space between, until a token containing "<[\" has been joined.
                    // Example: "<[ARG_S]>big" and "red<[\ARG_S]>" become "<[ARG_S]>big
                    // red<[\ARG_S]>".
                    if (tokenWhereClause[WCIndex].IndexOf("<[\\", StringComparison.OrdinalIgnoreCase) == -1)
                    {
                        for (int nextMatch = WCIndex + 1; nextMatch < tokenWhereClause.Count; nextMatch++)
                        {
                            tokenWhereClause[endTokenIndex] = tokenWhereClause[endTokenIndex] + " " + tokenWhereClause[nextMatch];
                            tokenWhereClause.RemoveAt(nextMatch--);

                            if (tokenWhereClause[nextMatch].IndexOf("<[\\", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                endIndexOffset = nextMatch;
                                break;       
                            }
                        }
                    }
                    else
                    {
                        endIndexOffset = 0;
                    }

                    // An opening marker with no closer anywhere after it ends classification of
                    // the remaining tokens.
                    if (endIndexOffset == -1)
                    {
                        return;
                    }

                    // Anything before the opener or after the closer, such as a trailing comma, is
                    // dropped from the token.
                    tokenWhereClause[WCIndex] = ExtractTokenWithMarkers(tokenWhereClause[WCIndex], 0);

                   

                    //Strip Trailing Punction
                    string orginalToken = ExtractToken(tokenWhereClause[endTokenIndex]);
                    if (!tokenWhereClause[endTokenIndex].StartsWith("<[") && !orginalToken.Trim().EndsWith("?") && !orginalToken.Trim().EndsWith("%"))
                    {
                        tokenWhereClause[endTokenIndex] = tokenWhereClause[endTokenIndex].Replace(orginalToken, Regex.Replace(orginalToken, @"\p{P}\s*$", ""));
                    }

                    // A change-type marker switches the type used for the tokens that follow.
                    if (tokenWhereClause[endTokenIndex].StartsWith(Token_ChangeType_Start))
                    {
                        //The new changeType becomes the property type;
                        typeToFind = TypeManager.Instance[ExtractToken(tokenWhereClause[endTokenIndex])];
                    }
                    else if (tokenWhereClause[endTokenIndex].StartsWith(Token_Property))
                    {
                        //test to see if this is part of a value pair, because we will include
                        //in that processing.....
                        //First determine the type of pair if there
                        if (IsPartOfPropertyValuePair(criteria, ref tokenWhereClause, endTokenIndex) < 0)
                        {

                            // Handles a property outside any pair whose value is not implied;
                            // boolean and defaulted properties are handled in ParseNL. It is
                            // resolved through FindPropertyValueFromToken with no property name.
                            // The returned pair becomes "TypeName.Key = ?", or "!= ?" after a
                            // negation word, replacing the token.
                            string propertyName = ExtractToken(tokenWhereClause[endTokenIndex]);
                            
                            PersistentPropertyAttribute persAtt = DataServiceEngine.Instance.GetClassInfo(typeToFind).ProperyMap[propertyName];

                            PropertyInfo pFoundInfo = _allowNonPersistentQuery ? typeToFind.GetProperty(propertyName) : null;
                        
                            if((pFoundInfo != null && persAtt == null) || (persAtt != null && persAtt.DataType != typeof(bool) && !persAtt.HasDefaultValue))
                            {

                                KeyValuePair<string, object> kVPair = FindPropertyValueFromToken(typeToFind, string.Empty, propertyName);

                                if (!string.IsNullOrEmpty(kVPair.Key) && !kVPair.Equals(propertyName))
                                {
                                    // Expressions use the short type name, not the full name.
                                    string expression = typeToFind.Name + "." + kVPair.Key;

                                    if (WCIndex > 0 && IsNegative(tokenWhereClause[WCIndex - 1]))
                                    {
                                        expression += " != ?";
                                    }
                                    else
                                    {
                                        expression += " = ?";
                                    }

                                    ExpressionValue eV = new ExpressionValue(expression, kVPair.Value);
                                    tokenWhereClause[WCIndex] = Token_Expression + eV.Id + Token_Expression_End;
                                    expressionValues.Add(eV);
                                }

                            }
                        }
                    }
                    else if (tokenWhereClause[endTokenIndex].StartsWith(Token_Argument))
                    {
                        // Non-numeric plain arguments in a pair are resolved against the pair's
                        // property. An enum result becomes an enum-value marker, and the index
                        // steps back so the enum-value branch handles it next pass. Any other
                        // value becomes an expression argument carrying the value. No value turns
                        // the marker into an unknown marker for ProcessSuggestions.
                        string token = ExtractToken(tokenWhereClause[endTokenIndex]);
                        { 
                            if(!IsDigit(token))
                            {

                            
                           
                                int propLocation = IsPartOfPropertyValuePair(criteria, ref tokenWhereClause, endTokenIndex);
                                if (propLocation != -1)
                                {

                                    string propertyName2 = ExtractToken(tokenWhereClause[propLocation]);
                                    KeyValuePair<string, object> returnVal = FindPropertyValueFromToken(typeToFind, propertyName2, token);
                                    if (!string.IsNullOrEmpty(returnVal.Key) && !returnVal.Equals(token))
                                    {

                                        if (returnVal.Value.GetType().IsEnum)
                                        {
                                            EnumPropertyTranslation pT = _enumPropertyTranslationList[typeToFind].Where(e => e.PropertyName.Equals(propertyName2) && e.EnumValue.Equals(returnVal.Value)).First();
                                                                                       
                                            tokenWhereClause[endTokenIndex] =  string.Format("{0}{1},{2},{3}{4}", Token_ArgumentEnumValue, typeToFind.FullName, returnVal.Key, pT.TranslatedEnumValue, Token_ArgumentEnumValue_End);
                                            WCIndex--;
                                        }
                                        else
                                        {

                                            ExpressionValue eV = new ExpressionValue(token, returnVal.Value);
                                            tokenWhereClause[endTokenIndex] = Token_ExpressionArgument + eV.Id + Token_ExpressionArgument_End;
                                            expressionValues.Add(eV);
                                        }
                                    }
                                    else //change back to unknown...
                                    {
                                        tokenWhereClause[endTokenIndex] = tokenWhereClause[endTokenIndex].Replace(Token_Argument, Token_Unknown);
                                        tokenWhereClause[endTokenIndex] = tokenWhereClause[endTokenIndex].Replace(Token_Argument_End, Token_Unknown_End);
                                    }
                                }
                            }
                        }
                    }
                    else if (tokenWhereClause[endTokenIndex].StartsWith(Token_StringArgument))
                    {
                        //Determine if this is part of a pair problem...
                        int propLocation = IsPartOfPropertyValuePair(criteria, ref tokenWhereClause, endTokenIndex);
                        // A quoted string with no property before it is taken as a search on the
                        // type's Name property: "TypeName.Name LIKE ?", flagged "NAME". A type
                        // without a public Name property leaves the string argument as it was. A
                        // quoted string after a property goes to CreateExpression, which folds
                        // property, symbol and value into one expression.
                        if (propLocation == -1)
                        {
                            KeyValuePair<string, object> kVPair = FindPropertyValueFromToken(typeToFind, "Name", ExtractToken(tokenWhereClause[endTokenIndex]));

                            if (!string.IsNullOrEmpty(kVPair.Key) && !kVPair.Equals(ExtractToken(tokenWhereClause[endTokenIndex])))
                            {

                                string expression = string.Format("{0}.{1} LIKE ?", typeToFind.Name, kVPair.Key);
 
                                ExpressionValue eV = new ExpressionValue(expression, kVPair.Value);
                                eV.SpecialType = "NAME";
                                tokenWhereClause[WCIndex] = Token_Expression + eV.Id + Token_Expression_End;
                                expressionValues.Add(eV);
                            }
                        }
                        else
                        {
                            //do something about the string argument
                            CreateExpression(tokenWhereClause, typeToFind, propLocation, endTokenIndex, expressionValues, null);
                        }
                    }
                    else if (tokenWhereClause[endTokenIndex].StartsWith(Token_ArgumentEnumValue))
                    {
                        // For an enum-value marker, the property comes from the pair when it
                        // matches the one inside the marker. Otherwise the marker's own property
                        // is used and a standalone expression is built.
                        bool createNewExpression = true;
                        string propertyName = string.Empty;

                        int propLocation = IsPartOfPropertyValuePair(criteria, ref tokenWhereClause, endTokenIndex);

                        if (propLocation != -1)
                        {
                            propertyName = ExtractToken(tokenWhereClause[propLocation]);
                            createNewExpression = false;
                        }


                        if (string.Compare(propertyName, ExtractPropertyNameFromArgumentExpression(tokenWhereClause[endTokenIndex]), true) != 0)
                        {
                            propertyName = string.Empty;
                            createNewExpression = true;
                        }

                        Type argTypeToFind = ExtractTypeFromArgumentExpression(tokenWhereClause[endTokenIndex]);

                        if (string.IsNullOrEmpty(propertyName))
                        {
                            propertyName = ExtractPropertyNameFromArgumentExpression(tokenWhereClause[endTokenIndex]);
                        }
                        // When the marker's type differs from the current one, a change-type
                        // marker is inserted before it, so ParseNL writes the condition under that
                        // type. Both indexes move on to stay on the marker.
                        if (!argTypeToFind.Equals(typeToFind))
                        {
                            typeToFind = argTypeToFind;
                            tokenWhereClause.Insert(WCIndex, Token_ChangeType_Start + typeToFind.FullName + Token_ChangeType_End);
                            WCIndex++;
                            endTokenIndex++;
                        }
                        KeyValuePair<string, object> returnVal = FindPropertyValueFromToken(argTypeToFind, propertyName, ExtractValueFromArgumentExpression(tokenWhereClause[endTokenIndex]));
                        if (!string.IsNullOrEmpty(returnVal.Key))
                        {
                            // A standalone value becomes "TypeName.Prop = ?", or "!= ?" after a
                            // negation word, in place of the token. A paired value instead becomes
                            // an expression argument whose expression is the marker body
                            // "TypeFullName,Prop,Value", which ParseNL uses for the echo.
                            if (createNewExpression)
                            {
                                string expression = typeToFind.Name + "." + returnVal.Key;

                                if (WCIndex > 0 && IsNegative(tokenWhereClause[WCIndex - 1]))
                                {
                                    expression += " != ?";
                                }
                                else
                                {
                                    expression += " = ?";
                                }

                                ExpressionValue eV = new ExpressionValue(expression, returnVal.Value);
                                tokenWhereClause[WCIndex] = Token_Expression + eV.Id + Token_Expression_End;
                                expressionValues.Add(eV);
                            }
                            else
                            {
                                string expression = ExtractToken(tokenWhereClause[WCIndex]);
                                ExpressionValue eV = new ExpressionValue(expression, returnVal.Value);
                                tokenWhereClause[WCIndex] = Token_ExpressionArgument + eV.Id + Token_ExpressionArgument_End;
                                expressionValues.Add(eV);
                            }
                        }

                    }
                }
                else if (IsSymbol(tokenWhereClause[WCIndex]))
                {
                    // A symbol is wrapped, and the token after it is wrapped as a plain argument
                    // unless it already carries an argument marker. A bare word after "="
                    // therefore reaches the plain-argument branch on the next pass.
                    tokenWhereClause[WCIndex] = Token_Symbol + tokenWhereClause[WCIndex] + Token_Symbol_End;

                    if (!UpperEdge(WCIndex, tokenWhereClause))
                    {
                        if (!tokenWhereClause[WCIndex + 1].StartsWith("<[ARG"))
                        {
                            tokenWhereClause[WCIndex + 1] = Token_Argument + tokenWhereClause[WCIndex + 1] + Token_Argument_End;
                        }
                    }
                }
                else if (IsLiteral(tokenWhereClause[WCIndex]))
                {
                    tokenWhereClause[WCIndex] = Token_Literal + tokenWhereClause[WCIndex] + Token_Literal_End;
                }
                else if (IsDigit(tokenWhereClause[WCIndex]))
                {
                    // A number is wrapped as a plain argument only when it belongs to a property
                    // pair. Otherwise it stays bare and ParseNL writes nothing for it apart from a
                    // possible implied AND.
                    if (IsPartOfPropertyValuePair(criteria, ref tokenWhereClause, WCIndex) != -1)
                    {
                        tokenWhereClause[WCIndex] = Token_Argument + tokenWhereClause[WCIndex] + Token_Argument_End;
                    }
                }
                else if (!IsNegative(tokenWhereClause[WCIndex]) && !tokenWhereClause[WCIndex].StartsWith("<["))
                {
                    // Other plain words that are not negation words are tried as enum values. A
                    // match is written back and the index steps back so the marker branch
                    // processes it; a miss is wrapped as unknown. Negation words stay bare for the
                    // checks on their neighbours.
                    string originalToken = tokenWhereClause[WCIndex];
                    bool match = ProcessPossibleArgument(criteria, ref originalToken);

                    if (!match)
                    {

                        tokenWhereClause[WCIndex] = string.Format("{0}{1}{2}", Token_Unknown, tokenWhereClause[WCIndex], Token_Unknown_End);
                    }
                    else
                    {
                        tokenWhereClause[WCIndex] = originalToken;
                        WCIndex--;
                    }
                }
            }
        }

        /// <summary>
        /// Collapses a property, an optional symbol and a value into one expression "TypeName.Key
        /// sym ?" whose value comes from FindPropertyValueFromToken. Without overloadSym the symbol
        /// is "=", or the symbol token right after the property when one sits between them.
        /// Consumed tokens after the property are blanked, not removed, so the caller's indexes
        /// stay valid. Example: Name, LIKE, quoted red give "Order.Name LIKE ?" with value red,
        /// then two empty tokens.
        /// </summary>
        private void CreateExpression(List<string> tokenWhereClause, Type typeToFind, int propLocation, int valueLocation, List<ExpressionValue> expressionValues, string overloadSym)
        {

            string symbol = string.Empty;
            if (string.IsNullOrEmpty(overloadSym))
            {
                symbol = "=";
                if (propLocation + 1 != valueLocation && tokenWhereClause[propLocation + 1].StartsWith(Token_Symbol))
                {
                    symbol = ExtractToken(tokenWhereClause[propLocation + 1]);
                }
            }
            else
            {
                symbol = overloadSym;
            }
            KeyValuePair<string, object> returnVal = FindPropertyValueFromToken(typeToFind, ExtractToken(tokenWhereClause[propLocation]), ExtractToken(tokenWhereClause[valueLocation]));

            string expression = string.Format("{0}.{1} {2} ?", typeToFind.Name, returnVal.Key, symbol);

            ExpressionValue eV = new ExpressionValue(expression, returnVal.Value);
            // A resolved Name property flags the expression "NAME".
            if (returnVal.Key == "Name")
            {
                eV.SpecialType = "NAME";
            }
            tokenWhereClause[propLocation] = Token_Expression + eV.Id + Token_Expression_End;
            expressionValues.Add(eV);

            for (int i = propLocation + 1; i <= valueLocation; i++)
            {
                tokenWhereClause[i] = string.Empty;
            }
        }

        /// <summary>
        /// Wraps each M/D/YY or M/D/YYYY date in date-argument markers when DateTime.TryParse
        /// accepts it in the current culture. The date may carry an H, H:MM or H:MM:SS time and AM
        /// or PM. With IgnorePatternWhitespace the pattern's escaped spaces still match a literal
        /// space. Replace marks every occurrence at once and skips those already inside markers, so
        /// a repeated date adds nothing later.
        /// </summary>
        protected virtual void ProcessDates(ObservableCollectionCriteria criteria)
        {
            Regex regEx = new Regex(@"(?<Month>\d{1,2})/(?<Day>\d{1,2})/(?<Year>(?:\d{4}|\d{2}))(\ (\d{1,2}(:\d{2})?(:\d{2})?)(\ (AM|PM))?)?", RegexOptions.Compiled | RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant); ;

            MatchCollection matches = regEx.Matches(criteria.WhereClause);
            for(int i = 0; i < matches.Count; i++)
            {
                string value = matches[i].Value;
                if (NLTrace.TraceVerbose) System.Diagnostics.Trace.WriteLine(string.Format("Date Found: {0}", value));
                DateTime date;
                if(!string.IsNullOrEmpty(value) && DateTime.TryParse(value, out date))
                {
                    bool found;
                    criteria.WhereClause = Replace(criteria.WhereClause, value, string.Format("{0}{1}{2}", Token_DateTimeArgument, value, Token_DateTimeArgument_End), out found);
                }
            }

            if (NLTrace.TraceVerbose)
            {
                System.Diagnostics.Trace.WriteLine(string.Format("WhereClause Now: \n{0}", criteria.WhereClause));
            }
        }

        /// <summary>
        /// Wraps the text between each pair of double quotes in string-argument markers, then
        /// removes all quotes. Opening and closing quotes simply alternate, so the caller's
        /// even-count check has to come first. Example: a "b c" d becomes a &lt;[ARG_S]&gt;b
        /// c&lt;[\ARG_S]&gt; d, keeping the inner space for ParseWhereClause to rejoin.
        /// </summary>
        protected static string StripQuotes(string token)
        {
            int currentTokenLocation = 0;
            while (currentTokenLocation != -1 && currentTokenLocation <= token.Length)
            {
                bool firstOfPair = true;
                while (true)
                {
                    currentTokenLocation = token.IndexOf("\"", currentTokenLocation, StringComparison.InvariantCultureIgnoreCase);
                    if (currentTokenLocation < 0) break;
                    
                    currentTokenLocation++;
                    if (!firstOfPair) 
                        break;
                    
                    firstOfPair = false;
                    // The opener goes just after the opening quote, and the search continues from
                    // it. The marker holds no quote, so the next hit is the closing one.
                    token = token.Insert(currentTokenLocation, Token_StringArgument);
                }

                if (currentTokenLocation < 0) break;

                // The closer goes just before the closing quote. Advancing by its length lands
                // just after that quote, ready for the next pair.
                token = token.Insert(currentTokenLocation - 1, Token_StringArgument_End);
                currentTokenLocation += Token_StringArgument_End.Length;
            }
            token = token.Replace("\"", "");
            return token;
        }

        /// <summary>
        /// Returns the text between the first "]&gt;" and the last "&lt;[", or the whole string
        /// when it has no "]&gt;". Example: "&lt;[PROP]&gt;Name&lt;[\PROP]&gt;" gives Name.
        /// "&lt;[ARG]&gt;&lt;[PROP]&gt;x&lt;[\PROP]&gt;&lt;[\ARG]&gt;" gives the inner property
        /// marker whole.
        /// </summary>
        public static string ExtractToken(string token)
        {
            int firstEnd = token.IndexOf("]>", StringComparison.InvariantCultureIgnoreCase) + 1;

            if (firstEnd == 0)
            {
                return token;
            }


            int lastStart = token.LastIndexOf("<[");

            return token.Substring(firstEnd + 1, lastStart - firstEnd - 1);
        }
        /// <summary>
        /// Returns the second part of an enum-value body. The result is null unless the body has
        /// exactly three comma parts, so a value containing a comma yields null.
        /// </summary>
        private static string ExtractPropertyNameFromArgumentExpression(string token)
        {
            string expression = ExtractToken(token);
            if (expression.IndexOf(",", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                string[] elements = expression.Split(',');

                if (elements.Length == 3)
                {
                    return elements[1];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the index of the property token that pairs with the token at currentIndex, or
        /// -1. From a property it looks ahead for a symbol then an argument, or straight for an
        /// argument. A following plain word counts when ProcessPossibleArgument turns it into an
        /// enum-value marker, which is written back. From any other token it looks back for a
        /// property, or a symbol preceded by a property. AmbiguityException can come through here.
        /// </summary>
        protected virtual int IsPartOfPropertyValuePair(ObservableCollectionCriteria criteria, ref List<string> tokenList, int currentIndex)
        {
            int propertyLocation = -1;

            if (tokenList[currentIndex].StartsWith(Token_Property))
            {
                ///scenario one: Num = **4**
                /// scenario two: var1 LIKE "str"
                /// scenario three: var1 LIKE **str** 3

                if (!UpperEdge(currentIndex, tokenList))
                {
                    // A symbol after the property settles the answer here: the pair then depends
                    // only on the token after the symbol, and nothing after it means -1.
                    if (tokenList[currentIndex + 1].StartsWith(Token_Symbol) || IsSymbol(ExtractToken(tokenList[currentIndex + 1])))
                    {
                        if (UpperEdge(currentIndex + 1, tokenList))
                        {
                            //NoOp
                        }
                        else if (tokenList[currentIndex + 2].StartsWith("<[ARG"))
                        {
                            //scenario one ; two
                            propertyLocation = currentIndex;
                        }
                        else
                        {
                            //scenario three
                            string originalToken = tokenList[currentIndex + 2];
                            bool match = ProcessPossibleArgument(criteria, ref originalToken);
                            if (match)
                            {
                                tokenList[currentIndex + 2] = originalToken;
                                propertyLocation = currentIndex;
                            }
                        }
                        return propertyLocation;
                    }
                }

                if (!UpperEdge(currentIndex, tokenList))
                {
                    if (tokenList[currentIndex + 1].StartsWith("<[ARG"))
                    {
                        //scenario four
                        /// Num = **4**
                        propertyLocation = currentIndex;
                    }
                    else
                    {
                        string originalToken = tokenList[currentIndex + 1];
                        bool match = ProcessPossibleArgument(criteria, ref originalToken);
                        if (match)
                        {
                            ///scenario five
                            /// Num = **4**, blah blah
                            tokenList[currentIndex + 1] = originalToken;
                            propertyLocation = currentIndex;
                        }
                    }

                }
            }
            else
            {
                //scenario six:
                /// <[SYM]><[PROP]>Num<[\PROP]><[\SYM]> **4** 
                /// and
                /// Num LIKE "not"
                /// scenario seven: Num LIKE <%__PRO%__RTY%__RTY%>
                if (currentIndex > 1 && tokenList[currentIndex - 1].StartsWith(Token_Symbol))
                {
                    if (tokenList[currentIndex - 2].StartsWith("<[PROP"))
                    {
                        propertyLocation = currentIndex - 2;
                    }
                }
                else if (currentIndex > 0 && tokenList[currentIndex - 1].StartsWith("<[PROP"))
                {
                    propertyLocation = currentIndex - 1;
                }
            }
            return propertyLocation;
        }

        /// <summary>
        /// Looks up the type named by the first part of an enum-value body through TypeManager.
        /// Null unless there are exactly three non-empty comma parts.
        /// </summary>
        private static Type ExtractTypeFromArgumentExpression(string token)
        {
            string expression = ExtractToken(token);
            if (expression.IndexOf(",", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                string[] elements = expression.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

                if (elements.Length == 3)
                {
                    return TypeManager.Instance[elements[0]];
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the third part, the translated enum text; null unless the body has exactly three
        /// parts.
        /// </summary>
        private static string ExtractValueFromArgumentExpression(string token)
        {
            string expression = ExtractToken(token);
            if (expression.IndexOf(",", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                string[] elements = expression.Split(',');

                if (elements.Length == 3)
                {
                    return elements[2];
                }
            }

            return null;
        }

        /// <summary>
        /// Replaces every case-insensitive occurrence of replace lying outside a marker, and
        /// reports through found whether any was replaced. An empty replace returns the input with
        /// found false. After each hit, replaced or skipped, the search resumes replacement.Length
        /// + 1 characters past it. So a replacement containing the searched text is not matched
        /// again.
        /// </summary>
        public static string Replace(string originalString, string replace, string replacement, out bool found)
        {
            int i = 0;
            found = false;
            if(string.IsNullOrEmpty(replace)) return originalString;
            
            while (i < originalString.Length)
            {
                i = originalString.IndexOf(replace, i, StringComparison.InvariantCultureIgnoreCase);
                if (i >= 0)
                {
                    if (!IsInsideToken(originalString, i))
                    {
                        originalString = originalString.Remove(i, replace.Length);
                        originalString = originalString.Insert(i, replacement);
                        found = true;
                    }
                    i += replacement.Length + 1;
                }
                else
                {
                    break;
                }
            }

            return originalString;
        }

        /// <summary>
        /// Returns every start position of searchString outside markers, ignoring case and
        /// including overlapping hits. Example: "ab" in "abab" gives 0 and 2.
        /// </summary>
        public static List<int> AllIndexesOfString(string searchString, string stringToSearch)
        {
            int index = 0;
            List<int> locations = new List<int>();
            do
            {
                index = stringToSearch.IndexOf(searchString, index, StringComparison.InvariantCultureIgnoreCase);
                if (index >= 0)
                {
                    if (!IsInsideToken(stringToSearch, index))
                    {
                        locations.Add(index);
                    }
                    index++;
                }
            } while (index != -1);

            return locations;
        }


        /// <summary>
        /// Reports whether location lies between a marker's opener and a closer. It walks the
        /// openers before location; for each, a first "&lt;[\" found from the scan position beyond
        /// location means inside. A negative location counts as outside.
        /// </summary>
        public static bool IsInsideToken(string originalString, int location)
        {
            int tokenStart = 0;
            int tokenEnd = 0;

            if (location < 0)
            {
                return false;
            }

            int currentIndex = 0;
            while(true)
            {
                tokenStart = originalString.IndexOf("<[", currentIndex, StringComparison.InvariantCultureIgnoreCase);
                if (tokenStart < 0 || tokenStart > location) break;
                
                try
                {
                    if (tokenStart < location)
                    {
                        tokenEnd = originalString.IndexOf("<[\\", currentIndex, StringComparison.InvariantCultureIgnoreCase);
                        if (tokenEnd > location)
                        {
                            return true;
                        }
                    }
                }
                finally
                {
                    currentIndex = tokenEnd + 1;
                }
            }
            return false;
        }

        /// <summary>
        /// Cuts out the span from the first "&lt;[" at or after startLocation through the "&gt;"
        /// ending the first closer after it. Example: "(&lt;[PROP]&gt;Name&lt;[\PROP]&gt;)," gives
        /// "&lt;[PROP]&gt;Name&lt;[\PROP]&gt;".
        /// </summary>
        public static string ExtractTokenWithMarkers(string originalString, int startLocation)
        {
            int tokenStart = originalString.IndexOf("<[", startLocation, StringComparison.InvariantCultureIgnoreCase);
            string token = string.Empty;
            int tokenEnd = originalString.IndexOf("<[\\", startLocation, StringComparison.InvariantCultureIgnoreCase);

            tokenEnd = originalString.IndexOf(">", tokenEnd, StringComparison.InvariantCultureIgnoreCase);
            token = originalString.Substring(tokenStart, tokenEnd - tokenStart + 1);


            return token;
        }


        /// <summary>
        /// With wholeWordOnly, a hit counts only when bounded by the string's ends or by spaces;
        /// punctuation is not a boundary. Example: "open" is found in "is open" but not in "reopen"
        /// or "open,".
        /// </summary>
        public static bool Contains(string originalString, string searchString, bool wholeWordOnly)
        {
            if (!wholeWordOnly)
            {
                return originalString.IndexOf(searchString, StringComparison.OrdinalIgnoreCase) >= 0;
            }


            int index = 0;

            while (index != -1)
            {
                index = originalString.IndexOf(searchString, index, StringComparison.InvariantCultureIgnoreCase);
                if (index != -1)
                {
                    if (index == 0 || originalString[index - 1] == ' ')
                    {
                        if (index + searchString.Length == originalString.Length || originalString[index + searchString.Length] == ' ')
                        {
                            return true;
                        }
                    }
                    index++;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses the same word rule as Contains, returning the first qualifying position from
        /// startLocation, or -1.
        /// </summary>
        public static int IndexOf(string originalString, string searchString, int startLocation, bool wholeWordOnly)
        {
            if (!wholeWordOnly)
            {
                return originalString.IndexOf(searchString, startLocation, StringComparison.InvariantCultureIgnoreCase);
            }

            for (int i = startLocation; i != -1; i++)
            {
                i = originalString.IndexOf(searchString, i, StringComparison.InvariantCultureIgnoreCase);
                if (i == -1)
                {
                    break;
                }
                if (i == 0 || originalString[i - 1] == ' ')
                {
                    if (i + searchString.Length == originalString.Length || originalString[i + searchString.Length] == ' ')
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Exact, case-insensitive match against the culture's connective words and the two
        /// parentheses.
        /// </summary>
        protected virtual bool IsLiteral(string token)
        {
            if (_literals.ContainsKey(token))
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Reverse lookup from canonical keyword to the culture's word, case-sensitive on the
        /// keyword; null when none matches.
        /// </summary>
        protected virtual string ConvertToTranslatedLiteral(string literal)
        {
            return (from c in _literals.Keys where _literals[c].Equals(literal) select c).FirstOrDefault();
        }

        /// <summary>
        /// Accepts anything float.TryParse takes in the current culture, including decimals,
        /// exponents such as "1e3" and group separators.
        /// </summary>
        protected virtual bool IsDigit(string token)
        {
            float temp;
            return float.TryParse(token, out temp);
        }

        /// <summary>
        /// True for any token beginning with "&lt;", "&gt;", "!=" or "=", so "&lt;=", "&gt;=" and
        /// "==" count, and for exactly "LIKE" or "BETWEEN" in upper case. Markers are excluded
        /// first because they also begin with "&lt;".
        /// </summary>
        protected virtual bool IsSymbol(string token)
        {
            if (token.StartsWith("<["))
            {
                return false;
            }

            if (token.StartsWith("<") ||
                token.StartsWith(">") ||
                token.StartsWith("!=") ||
                token.StartsWith("=") ||
                token.Equals("LIKE") ||
                token.Equals("BETWEEN"))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Whole numbers within long range only; "12.5" and markers give false.
        /// </summary>
        protected virtual bool IsNumber(string token)
        {
            if (token.StartsWith("<["))
            {
                return false;
            }

            long temp;
            return long.TryParse(token, out temp);
        }

        protected virtual bool IsNegative(string token)
        {
            if (NegativeLiterals.Contains(token, StringComparer.InvariantCultureIgnoreCase))
            {
                return true;
            }
            return false;
        }

        protected virtual bool IsDateTime(string token)
        {
            DateTime temp;
            return DateTime.TryParse(token, out temp);
        }

        #region Date Literals
        /// <summary>
        /// Turns relative date phrases in the clause into "dateProperty BETWEEN ? AND ?"
        /// expressions. Phrases are found by their translated text, or failing that the enum member
        /// name, and handled in order of position. Each phrase is replaced by changeToType plus an
        /// expression marker, and its UTC start and end become the two expression values.
        /// Boundaries are local midnights of the current day, week starting Monday, month or year,
        /// converted to UTC.
        /// </summary>
        public static void ReplaceDateLiterals(ObservableCollectionCriteria criteria, List<ExpressionValue> expressionValues, string dateProperty, string changeToType)
        {
            SortedList dateTokens = new SortedList();
            var results = _dateLiterals.Keys.Select(name => new { name = name, index = IndexOf(criteria.WhereClause, name, 0, false) }).Select(a => new { a = a, noSpaceIndex = IndexOf(criteria.WhereClause, _dateLiterals[a.name].ToString(), 0, false) })
                .Where(a => a.a.index != -1 || a.noSpaceIndex != -1).
                OrderBy(a => a.a.index != -1 ? a.a.index : a.noSpaceIndex).ThenByDescending(a => a.a.name.Length).
                Select(a => new { name = a.a.name, dateType = _dateLiterals[a.a.name], replaceName = a.a.index != -1 ? a.a.name : _dateLiterals[a.a.name].ToString(), index = a.a.index != -1 ? a.a.index : a.noSpaceIndex });

            // start and end persist across phrases, and each case fills only a bound that is still
            // unset. Once one phrase has produced a range, later phrases reuse it.
            string changeType = string.Empty;
            DateTime now = DateTime.Now;
            DateTime start = DateTime.MinValue;
            DateTime end = DateTime.MaxValue;
            foreach (var result in results)
            {
                // Positions already used, and the position just after each, are skipped.
                if (!dateTokens.ContainsKey(result.index))
                {
                    switch (_dateLiterals[result.name])
                    {
                        // For Custom, end is now. start comes from the first date-argument marker
                        // after the phrase, but only when the query, re-run on the current clause
                        // by Count(), finds exactly one phrase; that marker is then removed. An
                        // unparsable date leaves start unset, so the phrase is simply removed
                        // below.
                        case DateLiteralEnum.Custom: 
                            //there should be a manual setting in the whereclause (no setting within this would mean something else was searched for) 
                            end = now.ToUniversalTime();
                            if (results.Count() == 1)
                            {
                                int custom = criteria.WhereClause.IndexOf(Token_DateTimeArgument, result.index, StringComparison.InvariantCultureIgnoreCase);
                                if (custom != -1)
                                {
                                    string startToken = ExtractTokenWithMarkers(criteria.WhereClause, custom);
                                    if (!string.IsNullOrEmpty(startToken))
                                    {
                                        try
                                        {
                                            start = DateTime.Parse(ExtractToken(startToken));
                                            start = start.ToUniversalTime();
                                            criteria.WhereClause = criteria.WhereClause.Remove(custom, startToken.Length);
                                        }
                                        catch (FormatException)
                                        {
                                        }
                                    }
                                }
                            }
                            break;
                        // Covers yesterday's midnight to today's midnight.
                        case DateLiteralEnum.LastDay:
                            if (start.Equals(DateTime.MinValue))
                            {
                                DateTime temp = DayStart(now.AddDays(-1));
                                start = temp.ToUniversalTime();
                            }
                            if (end.Equals(DateTime.MaxValue))
                            {
                                DateTime temp = DayStart(now);
                                end = temp.ToUniversalTime();
                            }
                            break;
                        // Covers Monday midnight of the previous week to Monday midnight of this
                        // week.
                        case DateLiteralEnum.LastWeek:
                            if (start.Equals(DateTime.MinValue))
                            {
                                DateTime temp = WeekStart(now);
                                temp = temp.AddDays(-7);
                                start = temp.ToUniversalTime();
                            }
                            if (end.Equals(DateTime.MaxValue))
                            {
                                DateTime temp = WeekStart(now);
                                end = temp.ToUniversalTime();

                            }
                            break;
                        // Covers the first of last month to the first of this month.
                        case DateLiteralEnum.LastMonth:
                            if (start.Equals(DateTime.MinValue))
                            {

                                DateTime temp = MonthStart(now);
                                temp = temp.AddMonths(-1);
                                start = temp.ToUniversalTime();
                            }
                            if (end.Equals(DateTime.MaxValue))
                            {
                                DateTime temp = MonthStart(now);
                                end = temp.ToUniversalTime();
                            }
                            break;
                        // Covers the first of last year to the first of this year.
                        case DateLiteralEnum.LastYear:
                            if (start.Equals(DateTime.MinValue))
                            {
                                DateTime temp = YearStart(now);
                                temp = temp.AddYears(-1);
                                start = temp.ToUniversalTime();
                            }
                            if (end.Equals(DateTime.MaxValue))
                            {
                                DateTime temp = YearStart(now);
                                end = temp.ToUniversalTime();
                            }
                            break;
                        // Covers Saturday midnight to two days later. On a Saturday or Sunday it
                        // first steps back to Friday, so the weekend before the current one is
                        // chosen.
                        case DateLiteralEnum.LastWeekend:
                            if (start.Equals(DateTime.MinValue))
                            {
                                DateTime temp = now;

                                if (temp.DayOfWeek == DayOfWeek.Saturday || temp.DayOfWeek == DayOfWeek.Sunday)
                                {
                                    while (temp.DayOfWeek != DayOfWeek.Friday)
                                    {
                                        temp = temp.AddDays(-1);
                                    }
                                }
                                temp = WeekEndStart(temp);
                                start = temp.ToUniversalTime();
                            }
                            if (end.Equals(DateTime.MaxValue))
                            {
                                DateTime temp = start.AddDays(2);
                                end = temp.ToUniversalTime();
                            }
                            break;
                        // Covers Monday midnight of this week to now.
                        case DateLiteralEnum.ThisWeek:
                            if (start.Equals(DateTime.MinValue))
                            {
                                DateTime temp = WeekStart(now);
                                start = temp.ToUniversalTime();
                            }
                            if (end.Equals(DateTime.MaxValue))
                            {
                                end = now.ToUniversalTime();
                            }
                            break;
                        // Covers the first of this month to now.
                        case DateLiteralEnum.ThisMonth:
                            if (start.Equals(DateTime.MinValue))
                            {
                                DateTime temp = MonthStart(now);
                                start = temp.ToUniversalTime();
                            }
                            if (end.Equals(DateTime.MaxValue))
                            {
                                end = now.ToUniversalTime();
                            }
                            break;
                        // Covers today's midnight to now.
                        case DateLiteralEnum.Today:
                            if (start.Equals(DateTime.MinValue))
                            {
                                DateTime temp = DayStart(now);
                                start = temp.ToUniversalTime();
                            }
                            if (end.Equals(DateTime.MaxValue))
                            {
                                end = now.ToUniversalTime();
                            }
                            break;
                        // Covers the first of January this year to now.
                        case DateLiteralEnum.ThisYear:
                            if (start.Equals(DateTime.MinValue))
                            {
                                DateTime temp = YearStart(now);
                                start = temp.ToUniversalTime();
                            }
                            if (end.Equals(DateTime.MaxValue))
                            {
                                end = now.ToUniversalTime();
                            }
                            break;
                        // Members without a case of their own are skipped entirely.
                        default:
                            continue;
                    }

                    // Only a phrase with both bounds set produces an expression; its marker
                    // follows changeToType so ParseNL files the condition under that type.
                    if (!start.Equals(DateTime.MinValue) && !end.Equals(DateTime.MaxValue))
                    {

                       string expression = string.Format("{0} BETWEEN ? AND ?", dateProperty);

                        ExpressionValue eV = new ExpressionValue(expression, new object[] { start, end });

                        string replacement = string.Format("{0} {1}{2}{3}", changeToType, Token_Expression, eV.Id, Token_Expression_End);

                        bool _found;
                        criteria.WhereClause = Replace(criteria.WhereClause, result.replaceName, replacement, out _found);

                        expressionValues.Add(eV);
                        // Records the phrase position and the one after it so those positions are
                        // not processed again.
                        dateTokens.Add(result.index, start);
                        dateTokens.Add(result.index + 1, end);
                    }
                    else //error catching....
                    {
                        // With either bound unset, the phrase text is removed at its original
                        // position and no expression is made.
                        criteria.WhereClause = criteria.WhereClause.Remove(result.index, result.replaceName.Length);
                    }
                }
            }
        }
        #endregion


        #region PropertyMapping
        /// <summary>
        /// Resolves token to a (property, value) pair for type; the default pair, whose Key is
        /// null, means no match. Given a property name, an enum property matches translated member
        /// names ignoring case, a Guid property parses the token, and any other property takes the
        /// token string as is. Without a property name, the type's enum translations decide. With
        /// several, one whose translated value equals the token and whose property name and token
        /// contain one another wins; otherwise the first entry is returned.
        /// </summary>
        protected virtual KeyValuePair<string, object> FindPropertyValueFromToken(Type type, string propertyName, string token)
        {
            KeyValuePair<string, object> returnVal = new KeyValuePair<string, object>();
            if (!string.IsNullOrEmpty(propertyName)) // Property name is know (because it is attached to a token=
            {
                PropertyInfo propInfo = type.GetProperty(propertyName);
                if(propInfo == null) 
                {
                    return returnVal;
                }
                if (propInfo.PropertyType.IsEnum)
                {
                    var translatedEnums = Enum.GetNames(propInfo.PropertyType).Cast<string>().Select(enumName => new { enumName, t = propInfo.PropertyType })
                        .Where(a => string.Compare(CoreUtilities.GetTranslatedEnumValue(a.t, a.enumName), token, true) == 0)
                        .Select(a => new { propertyName = propInfo.Name, value = Enum.Parse(a.t, a.enumName) });

                    if (translatedEnums.Count() > 0)
                    {
                        returnVal = new KeyValuePair<string, object>(translatedEnums.First().propertyName, translatedEnums.First().value);
                    }
                }
                else if (propInfo.PropertyType.Equals(typeof(Guid)))
                {

                    // A malformed Guid gives the default pair.
                    try
                    {
                        returnVal = new KeyValuePair<string, object>(propertyName, new Guid(token));
                    }
                    catch (Exception)
                    {
                        return returnVal;
                    }
                }
                else
                {
                    returnVal = new KeyValuePair<string, object>(propertyName, token);
                }
            }
            else // property name is unknown
            {
                
                // Without a property name the result is empty only when the type has no enum
                // translation at all.
                var propertyList = _enumPropertyTranslationList[type];
                if (propertyList.Count() == 0)
                {
                    return returnVal;
                }

                string tokenUpper = token;
                if (propertyList.Count() != 1)
                {

                    //using search that allows more results (ex: we accidently have an EventName of wid (widget) that matches before widget, so we have to search more
                    var exactProperty = from name in propertyList where string.Compare(name.TranslatedEnumValueUpper, tokenUpper, true) == 0 && (name.PropertyNameUpper.IndexOf(tokenUpper, StringComparison.OrdinalIgnoreCase) >= 0 || tokenUpper.IndexOf(name.PropertyNameUpper, StringComparison.OrdinalIgnoreCase) >= 0) select name;
                    
                    if (exactProperty.Count() > 0)
                    {
                        returnVal = new KeyValuePair<string, object>(exactProperty.First().PropertyName, exactProperty.First().EnumValue);
                        return returnVal;
                    }
                }
                returnVal = new KeyValuePair<string, object>(propertyList.First().PropertyName, propertyList.First().EnumValue);
            }
            return returnVal;
        }
        #endregion

        /// <summary>
        /// Returns the start of the hour containing date.
        /// </summary>
        private static DateTime HourStart(DateTime date)
        {
            return new DateTime(date.Year, date.Month, date.Day, date.Hour, 0, 0, 0);
        }

        /// <summary>
        /// Returns midnight of the most recent Saturday on or before date. Example: a Wednesday
        /// gives the Saturday four days earlier.
        /// </summary>
        private static DateTime WeekEndStart(DateTime date)
        {
            DateTime weekEndDate = date;
            while (weekEndDate.DayOfWeek != DayOfWeek.Saturday)
            {
                weekEndDate = weekEndDate.AddDays(-1);
            }

            // The DateTime constructors used by these helpers give Kind Unspecified, which
            // ToUniversalTime treats as local time. Callers therefore get local boundaries
            // converted to UTC.
            var result = new DateTime(weekEndDate.Year, weekEndDate.Month, weekEndDate.Day);
            if (result > date)
            {
                return result.AddDays(-7);
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Returns midnight of the day of date.
        /// </summary>
        private static DateTime DayStart(DateTime date)
        {
            
            DateTime day = new DateTime(date.Year, date.Month, date.Day, 0, 0, 0, 0);
            if (day > date)
            {
                return day.AddDays(-1);
            }

            double deltaHours = (date - day).TotalHours;

            if (deltaHours > 24)
            {
                return day.AddDays(1);
            }
            return day;


        }

        /// <summary>
        /// Returns midnight of the Monday on or before date; a Sunday goes back six days.
        /// </summary>
        private static DateTime WeekStart(DateTime date)
        {
            DateTime startOfWeek = date;
            while (startOfWeek.DayOfWeek != DayOfWeek.Monday)
            {
                startOfWeek = startOfWeek.AddDays(-1);
            }

            var result = new DateTime(startOfWeek.Year, startOfWeek.Month, startOfWeek.Day);
            if (result > date)
            {
                return result.AddDays(-7);
            }
            else
            {
                return result;
            }
        }

        /// <summary>
        /// Returns midnight on the first of date's month.
        /// </summary>
        private static DateTime MonthStart(DateTime date)
        {
            var result = new DateTime(date.Year, date.Month, 1);
            if (result > date)
            {
                result = result.AddMonths(-1);
            }
            return result;
        }

        /// <summary>
        /// Returns midnight on the first of January of date's year.
        /// </summary>
        private static DateTime YearStart(DateTime date)
        {
            var result = new DateTime(date.Year, 1, 1);
            if (result > date)
            {
                result = result.AddYears(-1);
            }
            return result;
        }
        /// <summary>
        /// Looks each DateLiteralEnum member up under resource id "DateLiteralEnum_&lt;Member&gt;"
        /// in this culture. ToDictionary throws if two members share a translation.
        /// </summary>
        private void LoadDateLiterals()
        {
            _dateLiterals =  Enum.GetNames(typeof(DateLiteralEnum)).Cast<string>().Select(enumName => enumName).ToDictionary(x => 
                CoreUtilities.GetTranslatedStringFromResourceId(typeof(ObservableDSOCollection), typeof(DateLiteralEnum).Name + "_" + x, CultureInfo), x => (DateLiteralEnum) Enum.Parse(typeof(DateLiteralEnum), x));
        }
        #region Public Accessors
        /// <summary>
        /// Returns a copy, so callers cannot change the shared map.
        /// </summary>
        public static Dictionary<string, DateLiteralEnum> DateLiterals
        {
            get { return new Dictionary<string, DateLiteralEnum>(_dateLiterals); }
        }
        
        /// <summary>
        /// Returns a copy built with the default comparer, so unlike the shared map its keys
        /// compare case-sensitively.
        /// </summary>
        public static Dictionary<string, string> Literals
        {
            get { return new Dictionary<string, string>(_literals); }
        }
        #endregion
    }
}
