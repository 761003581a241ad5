/*
 * Tests for shared helpers: the audit rewrite that swaps reference ids for names, time-zone
 * conversion, the culture-based help file lookup, the parse of a stored query into nested where
 * clauses, and the object cache's check of child types. Each test builds its own input. Only the
 * where-clause tests load the program's assemblies first.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;
using Xunit;
using TimeZone = LanneDex.CrossFire.Common.Objects.TimeZone;

namespace CommonMisc.Tests
{
    public class AuditUtilityTests
    {
        /// <summary>
        /// Builds one replacement for an audit property: the element to match and the names for its
        /// new and old ids, always typed as time zone.
        /// </summary>
        private static ObjectReferencePropertyAuditConvert Task(string property, string newName, string oldName)
        {
            return new ObjectReferencePropertyAuditConvert { property = property, newName = newName, oldName = oldName, classType = typeof(TimeZone) };
        }

        [Fact]
        public void ReferenceIdsInAnAuditRecordAreReplacedByTheNamesGiven()
        {
            // NewValue before OldValue: the first child's name decides which is which
            object[] changed = new object[9];
            // The record sits in slot 8 of the row; ResetAuditInfo rewrites that slot in place,
            // and the expected text puts OldValue before NewValue whatever order they came in.
            changed[8] = "<Audit><Zone><NewValue>12</NewValue><OldValue>7</OldValue></Zone><Site><OldValue>north</OldValue><NewValue>south</NewValue></Site></Audit>";
            // 12 is the new id and 7 the old, so NewValue becomes Tokyo and OldValue becomes
            // Paris.
            AuditUtility.ResetAuditInfo(changed, "ObjectChanged", new[] { Task("Zone", "Tokyo", "Paris"), Task("Site", "", "") });
            // text that is no id stays as it is
            Assert.Equal("<Audit><Zone><OldValue>Paris</OldValue><NewValue>Tokyo</NewValue></Zone><Site><OldValue>north</OldValue><NewValue>south</NewValue></Site></Audit>", changed[8]);

            // names holding an ampersand or a less-than sign go in as text
            object[] marked = new object[9];
            marked[8] = "<Audit><Zone><OldValue>7</OldValue><NewValue>12</NewValue></Zone></Audit>";
            AuditUtility.ResetAuditInfo(marked, "ObjectChanged", new[] { Task("Zone", "R&D", "Lab <2>") });
            // The names are written XML-escaped: & as &amp;, < and > as &lt; and &gt;.
            Assert.Equal("<Audit><Zone><OldValue>Lab &lt;2&gt;</OldValue><NewValue>R&amp;D</NewValue></Zone></Audit>", marked[8]);

            object[] created = new object[9];
            created[8] = "<Audit><Zone>12</Zone></Audit>";
            // A created object's element holds the id directly, with no value children, and the
            // new name replaces it.
            AuditUtility.ResetAuditInfo(created, "ObjectCreated", new[] { Task("Zone", "Tokyo", "") });
            Assert.Equal("<Audit><Zone>Tokyo</Zone></Audit>", created[8]);

            object[] deleted = new object[9];
            deleted[8] = "<Audit><Zone>12</Zone></Audit>";
            // For a deleted object the id is expected to stay, even though a name is given.
            AuditUtility.ResetAuditInfo(deleted, "ObjectDeleted", new[] { Task("Zone", "Tokyo", "") });
            Assert.Equal("<Audit><Zone>12</Zone></Audit>", deleted[8]);
        }
    }

    public class UtilityTests
    {
        [Fact]
        public void LocalTimeIsConvertedToTheZoneAndTimeOnlyKeepsTheDate()
        {
            // 23:30 UTC plus nine hours crosses midnight: 08:30 on the next day.
            DateTime time = new DateTime(2024, 3, 5, 23, 30, 0, DateTimeKind.Utc);
            // a zone nine hours ahead of UTC on that date, under whatever id the system gives it
            string id = TimeZoneInfo.GetSystemTimeZones().First(z => z.GetUtcOffset(time) == TimeSpan.FromHours(9)).Id;
            // The zone is identified only by its StandardName, set to the system's id.
            TimeZone zone = new TimeZone { StandardName = id };

            Assert.Equal(new DateTime(2024, 3, 6, 8, 30, 0), Utility.ConvertLocalTimeToDifferentTimezone(time, zone));
            // With the flag true the converted time of day is kept, but the date stays the
            // input's.
            Assert.Equal(new DateTime(2024, 3, 5, 8, 30, 0), Utility.ConvertLocalTimeToDifferentTimezone(time, zone, true));
        }

        [Fact]
        public void HelpFileIsTakenFromTheCultureFolderThenTheLanguageFolder()
        {
            // The UI culture is process-visible state, so it is put back in the finally block.
            CultureInfo saved = Thread.CurrentThread.CurrentUICulture;
            // the names keep the program's backslashes: folders on Windows, part of the file name elsewhere
            string neutral = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + @"helpCommonMisc\de\Main.chm");
            string specific = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + @"helpCommonMisc\de-DE\Main.chm");
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                Directory.CreateDirectory(Path.GetDirectoryName(neutral));
                Directory.CreateDirectory(Path.GetDirectoryName(specific));

                // With neither localized file present, the name comes back as given, not as a full
                // path.
                Assert.Equal(@"helpCommonMisc\Main.chm", Utility.GetHelpNameSpace(@"helpCommonMisc\Main.chm"));
                File.WriteAllText(neutral, "");
                // Only the neutral de folder holds the file, so it is chosen.
                Assert.Equal(neutral, Utility.GetHelpNameSpace(@"helpCommonMisc\Main.chm"));
                File.WriteAllText(specific, "");
                // Once de-DE holds one too, the specific culture wins over the neutral language.
                Assert.Equal(specific, Utility.GetHelpNameSpace(@"helpCommonMisc\Main.chm"));
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = saved;
                File.Delete(neutral);
                File.Delete(specific);
            }
        }
    }

    public class QueryWhereClauseTests
    {
        public QueryWhereClauseTests()
        {
            // as the program starts: the clause's criteria find their types, and the query
            // service its in-process session (App.config), through the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        /// <summary>
        /// One criterion comparing Name to the value; op joins it to the criterion before it.
        /// </summary>
        private static CriteriaExpression Name(CriteriaOperator op, string value)
        {
            return new CriteriaExpression(op, typeof(TimeZone), "Name", QueryOperator.Equals, value);
        }

        [Fact]
        public void StoredQueryBecomesNestedClausesWithTheirOperators()
        {
            // Reads as a OR (b AND c) OR d: as the assertions show, the Or marker opens a group
            // with OR as its operator and the false marker closes it, giving three top-level
            // entries.
            var query = new QueryExpression(typeof(TimeZone),
                Name(CriteriaOperator.None, "a"),
                new CriteriaExpression(CriteriaOperator.Or),
                Name(CriteriaOperator.None, "b"),
                Name(CriteriaOperator.And, "c"),
                new CriteriaExpression(false),
                Name(CriteriaOperator.Or, "d"));
            // The clause is built from the UTF-8 text of the encoded bytes, as a stored query
            // would be read back.
            string stored = Encoding.UTF8.GetString(QueryExpression.Encode(query));

            var clause = new QueryWhereClause(stored);

            Assert.Equal(typeof(TimeZone).FullName, clause.PrimaryObjectType);
            Assert.Equal(3, clause.SubGroup.Count);
            WhereClause a = clause.SubGroup[0], group = clause.SubGroup[1], d = clause.SubGroup[2];
            Assert.Equal(WhereClause.logicalOperator.NONE, a.Operand);
            Assert.Equal(new object[] { "a" }, a.Args);
            // A leaf keeps its criterion's where-clause text and the value as its only argument;
            // leaves have no sub-group and groups no clause.
            Assert.Equal(query.Criteria[0].WhereClause, a.Clause);
            Assert.Null(a.SubGroup);
            Assert.Equal(WhereClause.logicalOperator.OR, group.Operand);
            Assert.Null(group.Clause);
            Assert.Equal(new[] { WhereClause.logicalOperator.NONE, WhereClause.logicalOperator.AND }, group.SubGroup.Select(c => c.Operand).ToArray());
            Assert.Equal(new object[] { "c" }, group.SubGroup[1].Args);
            Assert.Equal(WhereClause.logicalOperator.OR, d.Operand);
            Assert.Equal(new object[] { "d" }, d.Args);

            // Text that is no query gives an empty sub-group rather than an exception.
            Assert.Empty(new QueryWhereClause("not a query").SubGroup);
        }
    }

    public class DataServiceObjectCacheTests
    {
        [Fact]
        public void ChildTypesThatCannotNameTheirParentAreRefused()
        {
            // Time zone is given as its own child type; it cannot name a parent, so Initialize
            // throws and the message names IChildObject.
            var cache = new DataServiceObjectCache(typeof(TimeZone), new[] { typeof(TimeZone) });
            var e = Assert.Throws<InvalidOperationException>(() => cache.Initialize());
            Assert.Contains("IChildObject", e.Message);
        }
    }
}
