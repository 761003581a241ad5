using System;
using System.Globalization;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.LogMessageFormats;
using Xunit;

namespace NextGenFormats.Tests
{
    public class CardRejectedFormatTests
    {
        static CardRejectedFormatTests()
        {
            // as the program starts: every assembly of its folder is known to the type manager
            TypeManager.Instance.LoadAllAssemblies(AppDomain.CurrentDomain.BaseDirectory, false);
        }

        /// <summary>
        /// A rejection logged with format 9 (object id 58: no reject code, no card) reads as its
        /// sentence, filled from its six values, in the journal view (43).
        /// </summary>
        [Fact]
        public void RejectionWithoutRejectCodeReadsAsASentenceWithTheEntrysValues()
        {
            Assert.Equal("Rejected 'Jane Doe' (EscortedVisitor) at 'Lobby Door' In (Normal) entering area 'Lab'.",
                JournalMessageFormats.Format("CardRejected", 58, new object[] { "Jane Doe", "Lobby Door", "In", "Normal", "Lab", "EscortedVisitor" }, CultureInfo.InvariantCulture));
        }
    }
}
