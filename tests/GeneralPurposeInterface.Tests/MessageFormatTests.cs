using System.Collections.ObjectModel;
using LanneDex.NextGen.GeneralPurposeInterface.Objects;
using Xunit;

namespace GeneralPurposeInterface.Tests
{
    // 115's message formatting, as a dynamic action turns a stored variable (square-bracket
    // tokens of the action keyboard) into the text sent to the device.
    public class MessageFormatTests
    {
        [Fact]
        public void ActionVariableBecomesDeviceMessage()
        {
            Collection<string> tokens = MessageFormat.FormatCollection("A[CR][SPACE][HEX:1B][VARIABLE_1][XY]", KeyboardType.Action, KeyboardType.Command);
            ASCIIDisplay display = new ASCIIDisplay(KeyboardType.Command);

            string sent = MessageFormat.FormatMessage(tokens, display);

            // control names become their bytes, SPACE a space; hex and placeholder tokens keep
            // their name in the command keyboard's brackets; an unknown name stays plain text
            Assert.Equal("A\r <HEX:1B><VARIABLE_1>[XY]", sent);
            Assert.Equal("A<CR><SPACE><HEX:1B><VARIABLE_1>[XY]", display.GetDisplayString());
        }
    }
}
