/*
 * Feeds two log lines straight to LoadFile, then searches them as text. A match exposes its
 * component, scope and message, empty search text matches every entry, and a CDATA message comes
 * back unwrapped.
 */
using System.Collections.Generic;
using UtilityLibrary;
using Xunit;

namespace SmallParts.Tests
{
    // 119's system trace log reader: entries loaded from the log's lines and found by plain text.
    public class SystemTraceLogTests
    {
        [Fact]
        public void FindsEntriesByTextAndReportsTheirParts()
        {
            SystemTraceLogHandler log = new SystemTraceLogHandler("trace.log");
            log.LoadFile(new List<string>
            {
                "<TORLEVO_T><TORLEVO_D>2026-12-13 10:00:00</TORLEVO_D><TORLEVO_C>Journal</TORLEVO_C><TORLEVO_S>Write</TORLEVO_S><TORLEVO_M>Disk full, retry</TORLEVO_M></TORLEVO_T>",
                "<TORLEVO_T><TORLEVO_D>2026-12-13 10:00:05</TORLEVO_D><TORLEVO_C>Server</TORLEVO_C><TORLEVO_S>Start</TORLEVO_S><TORLEVO_M><![CDATA[Started <ok>]]></TORLEVO_M></TORLEVO_T>",
            });

            IList<SearchResult> found = log.Find("Disk", SearchCriteriaTypes.Text);
            SearchResult entry = Assert.Single(found);
            Assert.Equal("Journal", entry.Component);
            Assert.Equal("Write", entry.Scope);
            Assert.Equal("Disk full, retry", entry.Message);
            Assert.Equal(2, log.Find("", SearchCriteriaTypes.Text).Count);
            Assert.Equal("Started <ok>", log.Find("Started", SearchCriteriaTypes.Text)[0].Message);
            // Only plain-text search is exercised; asking for RegEx gives null rather than an
            // empty list.
            Assert.Null(log.Find("Disk", SearchCriteriaTypes.RegEx));
        }
    }
}
