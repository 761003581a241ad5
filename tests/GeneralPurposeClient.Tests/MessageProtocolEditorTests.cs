/*
 * Drives the protocol edit control as its edit form does. DataObject is set, then Saving is called
 * with a save-and-close request. The test then reads whether the save was cancelled and what was
 * written back into the protocol.
 */
using LanneDex.CrossFire.Client.Core;
using LanneDex.NextGen.GeneralPurposeInterface.Client;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;
using Xunit;

namespace GeneralPurposeClient.Tests
{
    // 114's message protocol editor, as the edit form hands it a protocol and saves it.
    public class MessageProtocolEditorTests
    {
        [Fact]
        public void SavesItsRowsBackAndRefusesAProtocolWithoutItsFirstKeyword()
        {
            var protocol = new BiDirectionalMessageProtocol { KeyWord1 = "ALARM", Position1 = 16, MatchCriteria1 = MatchCriteria.Exclude };
            using (var editor = new BiDirectionalMessageProtocolEditControl())
            {
                editor.DataObject = protocol;
                var args = new SaveObjectEventArgs(SaveOption.SaveAndClose);
                // Saving writes the control's rows back into the same protocol object that was
                // given as DataObject.
                editor.Saving(editor, args);

                // the position shown in hex (10) is read back as 16, the row's criteria kept
                Assert.False(args.CancelArgs.Cancel);
                Assert.Equal(16, protocol.Position1);
                Assert.Equal(MatchCriteria.Exclude, protocol.MatchCriteria1);
                Assert.Equal("ALARM", protocol.KeyWord1);
            }

            using (var editor = new BiDirectionalMessageProtocolEditControl())
            {
                // A protocol with no KeyWord1 has no first keyword, so the save must be cancelled.
                editor.DataObject = new BiDirectionalMessageProtocol();
                var args = new SaveObjectEventArgs(SaveOption.SaveAndClose);
                editor.Saving(editor, args);

                Assert.True(args.CancelArgs.Cancel);
            }
        }
    }
}
