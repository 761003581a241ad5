using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Server.DataServiceLayer
{
    /// <summary>
    /// Provides ProviderGrammar instances to clients.
    /// </summary>
    internal static class ProviderGrammarFactory
    {
        /// <summary>
        /// Keeps track of the ProviderGrammar Types by provider name.
        /// </summary>
        private static Dictionary<string, Type> Parsers = new Dictionary<string, Type>();

        /// <summary>
        /// Static constructor. Static constructors are always called at most once
        /// per application domain, before the class is used.
        /// </summary>
        static ProviderGrammarFactory()
        {
            // Search for all classes that derive from ProviderGrammar and register each
            // one under the provider name it reports.
            string providerName;
            // Each type found is created once here with no arguments only to read its
            // ProviderName. That instance is then dropped, and callers get a fresh one from
            // GetProviderGrammar.
            Type[] grammars = TypeManager.Instance.FindTypesByBase(typeof(ProviderGrammar));
            for (int i = 0; i < grammars.Length; i++)
            {
                // For each one, we need to find a parameterless constructor that gets us an instance of the right type.
                ProviderGrammar grammar = null;
                try
                {
                    grammar = grammars[i].InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, null, null) as ProviderGrammar;
                }
                catch (MemberAccessException)
                {
                    // No usable parameterless constructor (or the type is abstract); handled below as null.
                }
                // A null here means the type could not be created or used as a ProviderGrammar. The
                // type is skipped and the loop goes on, so one bad grammar does not stop the
                // others from registering.
                if (grammar == null)
                {
                    // If we can't find a default constructor, write out a warning that this kind of grammar
                    // isn't supported. But don't stop, because other ones might be supported.
                    Trace.WriteLine(string.Format("There is no default constructor for ProviderGrammar {0} so some data providers may not be supported.", grammars[i].FullName));
                }
                else
                {
                    // Check that the grammar provider name isn't empty; if it is, move right along.
                    providerName = grammar.ProviderName;
                    // The first type to report a name keeps it, and later types with the same name
                    // are ignored without a warning. Null or empty names are never stored, so no
                    // lookup can match them.
                    if (!(string.IsNullOrEmpty(providerName) || Parsers.ContainsKey(providerName)))
                    {
                        // Since we have a valid grammar, whose name we now know, save the type categorized by that name.
                        Parsers.Add(providerName, grammars[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Retrieves a ProviderGrammar that can handle the data provider named by the Class Information Holder.
        /// </summary>
        /// <param name="classInfoHolder">The Class Information Holder containing the provider name.</param>
        /// <returns>A ProviderGrammar that can handle the named data provider, or null if no such grammar exists.</returns>
        public static ProviderGrammar GetProviderGrammar(ClassInfoHolder classInfoHolder)
        {
            ProviderGrammar grammar = null;
            // An unregistered GrammarName gives null rather than an exception. classInfoHolder is
            // dereferenced directly, so it must not be null.
            if (Parsers.ContainsKey(classInfoHolder.GrammarName))
            {
                try
                {
                    // A new grammar is built on every call, with the holder as the only
                    // constructor argument. No instance is shared between callers.
                    grammar = Parsers[classInfoHolder.GrammarName].InvokeMember(null, BindingFlags.CreateInstance | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, null, new object[] { classInfoHolder }) as ProviderGrammar;
                }
                catch (MemberAccessException)
                {
                    // If an Type doesn't have the one-parameter constructor that takes a Class Information Holder, InvokeMember will cause a MemberAccessException.
                    // Catch it and report it as a warning that this grammar isn't supported; otherwise, let the exception propagate to the caller.
                    Trace.WriteLine(string.Format("There is no overload constructor for ProviderGrammar {0} so data provider {1} will not be supported.", Parsers[classInfoHolder.GrammarName].FullName, classInfoHolder.GrammarName));
                }
            }
            // Null means either the name is not registered or the type lacks a constructor taking
            // a ClassInfoHolder.
            return grammar;
        }

    }
}
