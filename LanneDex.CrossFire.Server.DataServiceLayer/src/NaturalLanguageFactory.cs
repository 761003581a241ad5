using System;
using System.Collections.Generic;
using System.Linq;
using System.Globalization;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Extensions;
using LanneDex.CrossFire.Server.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using System.Reflection;
using System.Resources;
using System.Security;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    ///   This class provide a central point for parsing Natural
    /// language texts. This bases on parsers provided by LanneDex
    /// as well as tweaks implemented for Customer specific needs.
    ///
    /// The actual syntax and grammar, special words ans special modifiers
    /// are stored in the fackages located in the "Language Parser" directory.
    /// </summary>

    static class NaturalLanguageFactory
    {

        /// <summary>
        /// Holds one parser together with its extensions, indexed by the type each extension
        /// supports.
        /// </summary>
        class NLs
        {
            public NaturalLanguage Parser { get; set; }
            public Dictionary<Type, INaturalLanguageParserExtension> Extensions { get; set; }
        }

        /// <summary>
        ///   Natural Language Parsers registry.
        /// </summary>

        static Dictionary<String, NLs> _naturalLanguageParsers = new Dictionary<String, NLs>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// GetNaturalLanguage, GetExtensionForType and GetExtensionForSearchType take this lock.
        /// </summary>
        private static object _lock = new object();


        /// <summary>
        ///   Gets a static instance of the natural language parser object
        /// for a given language.
        /// </summary>
        static NaturalLanguageFactory()
        {
            GetNaturalLanguage(CultureInfo.InvariantCulture);
        }

        /// <summary>
        ///  Gets a static instance of the natural lanugage parser for
        /// this engine.
        /// </summary>
        /// <param name="currentCulture"></param>
        public static NaturalLanguage GetNaturalLanguage(CultureInfo currentCulture)
        {
            // English cultures share the invariant parser. For example, en-US and en-GB both
            // resolve to the "iv" entry.
            string ISOlang = currentCulture.TwoLetterISOLanguageName;
            //treat neutral language as invariant
            if (currentCulture.TwoLetterISOLanguageName == "en")
            {
                ISOlang = "iv";
            }

            lock (_lock)
            {
                if (_naturalLanguageParsers.ContainsKey(ISOlang) == true)
                {
                    return _naturalLanguageParsers[ISOlang].Parser;
                }

                NaturalLanguage p = null;
                // Every NaturalLanguage subtype is created just to read its language name, and
                // this happens each time the query is enumerated. Both Count and First enumerate
                // it.
                var toplevelPrs = from t in TypeManager.Instance.FindTypesByBase(typeof(NaturalLanguage).FullName).Cast<Type>()
                                  let nlp = t.InvokeMember(null, BindingFlags.Public | BindingFlags.CreateInstance, null, null, null) as NaturalLanguage
                                  where (String.Compare(nlp.ISOLanguageName, currentCulture.TwoLetterISOLanguageName, true) == 0)
                                  select nlp;

                //Usually this is how we get the correct parser
                if (toplevelPrs.Count() > 0)
                {
                    p = toplevelPrs.First();
                }
                else
                {
                    //it failed to find a natural language created specifically for this language
                    //so we're going to manually create one

                    ResourceManager rm = LanneDex.CrossFire.Common.Core.CoreUtilities.GetResourceManager(typeof(IDataServiceObject));
                    if (rm != null)
                    {
                        // tryParents is false, so only resources for this exact culture count.
                        // Other cultures with the same two-letter language are tried next.
                        ResourceSet rsExists = rm.GetResourceSet(currentCulture, true, false);
                   
                        if (rsExists != null)
                        {
                            p = new NaturalLanguage(currentCulture);
                        }
                        else
                        {
                            var cultures = from c in CultureInfo.GetCultures(CultureTypes.AllCultures)
                                           where (String.Compare(c.TwoLetterISOLanguageName, currentCulture.TwoLetterISOLanguageName, true) == 0)
                                           select c;

                            foreach(CultureInfo c in cultures)
                            {
                                rsExists = rm.GetResourceSet(c, true, false);
                                if (rsExists != null)
                                {
                                    p = new NaturalLanguage(c);
                                    break;
                                }
                            }
                        }
                    }
                }

                //register
                if (p != null)
                {
                    // Extensions are created per culture and are only kept if they declare
                    // supported types and none of those types is null.
                    p.LoadTypesWithTranslation();

                    NLs n = new NLs();
                    n.Parser = p;
                    n.Extensions = new Dictionary<Type, INaturalLanguageParserExtension>();

                    //load any extensions
                    var extensions = from t in TypeManager.Instance.FindTypesByInterface(typeof(INaturalLanguageParserExtension).FullName).Cast<Type>()
                                     let e = (INaturalLanguageParserExtension)t.InvokeMember(null, BindingFlags.NonPublic |  BindingFlags.Public | BindingFlags.CreateInstance | BindingFlags.Instance, null, null, null, currentCulture)
                                     select e;

                    foreach (INaturalLanguageParserExtension extension in extensions)
                    {

                        if (extension.TypesSupported != null)
                        {
                            if ((from c in extension.TypesSupported
                                where (c == null)
                                select c).Count() <= 0)
                            {
                                extension.Initialize(currentCulture);
                                foreach (Type xt in extension.TypesSupported)
                                {
                                    // When several extensions support one type, the last one found
                                    // wins.
                                    n.Extensions[xt] = extension;
                                }
                            }
                        }
                    }

                    
                    //register this general parser                    
                    if (_naturalLanguageParsers == null)
                    {
                        _naturalLanguageParsers = new Dictionary<string, NLs>();
                    }
                    // Registered under the parser's own language name and, if different, under the
                    // requested key too. This keeps later lookups from repeating the search.
                    _naturalLanguageParsers[p.ISOLanguageName] = n;

                    if (p.ISOLanguageName != ISOlang)
                    {
                        _naturalLanguageParsers[ISOlang] = n;
                    }
                    return p;
                }
            }
            // Reached when no parser could be built; the caller then gets the invariant parser.
            return _naturalLanguageParsers["iv"].Parser;
        }


        /// <summary>
        ///   Finds an extension for a type that provides searching support for 
        /// the natural language engine. If there is no extension, null is returned.
        /// </summary>
        /// <param name="currentCulture"></param>
        /// <param name="extensionType"></param>
        /// <returns></returns>
        public static INaturalLanguageParserExtension GetExtensionForType(CultureInfo currentCulture, Type extensionType)
        {
            // The lookups below only find parsers that GetNaturalLanguage has already registered
            // for the culture.
            Dictionary<Type, INaturalLanguageParserExtension> exts = null;
            string ISOlang = currentCulture.TwoLetterISOLanguageName;
            //treat neutral language as invariant
            if (currentCulture.TwoLetterISOLanguageName == "en")
            {
                ISOlang = "iv";
            }

            lock (_lock)
            {
                if (_naturalLanguageParsers.ContainsKey(ISOlang))
                {
                    exts = _naturalLanguageParsers[ISOlang].Extensions;
                    if (exts.ContainsKey(extensionType))
                    {
                        return exts[extensionType];
                    }
                }
            }
            return null;
        }

        public static INaturalLanguageParserExtension GetExtensionForSearchType(CultureInfo currentCulture, ObservableCollectionCriteria.SearchType searchType)
        {
            Dictionary<Type, INaturalLanguageParserExtension> exts = null;

            string ISOlang = currentCulture.TwoLetterISOLanguageName;
            //treat neutral language as invariant
            if (currentCulture.TwoLetterISOLanguageName == "en")
            {
                ISOlang = "iv";
            }

            lock (_lock)
            {
                if (_naturalLanguageParsers.ContainsKey(ISOlang))
                {
                    exts = _naturalLanguageParsers[ISOlang].Extensions;
                    List<INaturalLanguageParserExtension> extensions = (from ext in exts.Values
                                                                        where ext.SearchTypeSupported == searchType
                                                                        select ext).ToList();
                    // When several extensions match the search type, the first one in dictionary order
                    // is returned.
                    if (extensions.Count() > 0)
                    {
                        return extensions[0];
                    }
                }
            }
            return null;
        }

    }
}
