using System;
using System.Reflection;
using System.Windows.Forms;
using LanneDex.NextGen.Client.ClientComponents.CardFormatComponent;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.SecurityObjects;
using Xunit;
using DataGridView = LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary.DataGridView;

namespace NextGenClient.Tests
{
    /// <summary>
    /// The card format editor's values dialog, opened as the format editor opens it: the field rides
    /// on the Tag of the grid's selection control; the dialog's load lays out the rows from the
    /// field's data, and OK writes the typed values back into the field.
    /// </summary>
    public class CardFormatValuesTests
    {
        private static T Member<T>(Form form, string name)
        {
            return (T)typeof(CardFormatValuesForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        // What Initialize does with the selection control of the format editor's grid, whose Tag
        // holds the field; the selection control itself cannot be made under Mono (it builds its
        // menu through ClientComponentBase, which holds WPF images).
        private static CardFormatValuesForm Open(CardFormatField field)
        {
            CardFormatValuesForm form = new CardFormatValuesForm();
            typeof(CardFormatValuesForm).GetField("_cardFormatField", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, field);
            form.Show();
            return form;
        }

        private static DataGridView Grid(CardFormatValuesForm form)
        {
            return Member<DataGridView>(form, "dataGridViewValues");
        }

        private static void PressOK(CardFormatValuesForm form)
        {
            Member<ToolStripButton>(form, "toolStripButtonOK").PerformClick();
        }

        [Fact]
        public void ValuesAreStoredAsFourBytesEachAndShownAgainOnTheNextOpening()
        {
            CardFormatField field = new CardFormatField { FieldType = CardFormatFieldType.FixData };
            CardFormatValuesForm form = Open(field);
            DataGridView grid = Grid(form);
            Assert.Equal(100, grid.RowCount);

            grid[0, 0].Value = "5";
            grid[0, 2].Value = " 123456789 "; // a gap and spaces: the gap closes, the spaces go
            grid[0, 3].Value = string.Empty;
            PressOK(form);

            Assert.Equal(DialogResult.OK, form.DialogResult);
            byte[] expected = new byte[8];
            BitConverter.GetBytes(5u).CopyTo(expected, 0);
            BitConverter.GetBytes(123456789u).CopyTo(expected, 4);
            Assert.Equal(expected, field.FieldData);

            CardFormatValuesForm again = Open(field);
            DataGridView shown = Grid(again);
            Assert.Equal("5", shown[0, 0].Value);
            Assert.Equal("123456789", shown[0, 1].Value);
            Assert.Null(shown[0, 2].Value);
            again.Close();
        }

        [Fact]
        public void AValueThatIsNoUnsignedNumberOfNineDigitsIsRefusedAndTheDataKept()
        {
            byte[] stored = BitConverter.GetBytes(7u);
            foreach (string typed in new[] { "1000000000", "-1", "12a" })
            {
                CardFormatField field = new CardFormatField { FieldType = CardFormatFieldType.FixData, FieldData = stored };
                CardFormatValuesForm form = Open(field);
                DataGridView grid = Grid(form);
                Assert.Equal("7", grid[0, 0].Value);

                grid[0, 1].Value = typed;
                PressOK(form);

                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Same(stored, field.FieldData);
                Assert.Equal(string.Empty, grid[0, 0].ErrorText);
                Assert.NotEqual(string.Empty, grid[0, 1].ErrorText);
                form.Close();
            }
        }

        [Fact]
        public void ABinaryValueIsPackedLeftmostBitFirstAndMustHaveOneZeroOrOnePerBit()
        {
            CardFormatField field = new CardFormatField { FieldType = CardFormatFieldType.CMN_FIELD_TYPE_BINARY_VALUE, FieldLength = 10 };
            CardFormatValuesForm form = Open(field);
            DataGridView grid = Grid(form);
            Assert.Equal(1, grid.RowCount);

            foreach (string wrong in new[] { "110000001", "1100000002" })
            {
                grid[0, 0].ErrorText = string.Empty;
                grid[0, 0].Value = wrong;
                PressOK(form);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);
                Assert.Null(field.FieldData);
                Assert.NotEqual(string.Empty, grid[0, 0].ErrorText);
            }

            grid[0, 0].Value = "1100000001";
            PressOK(form);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            Assert.Equal(new byte[] { 0x03, 0x02 }, field.FieldData);
        }
    }
}
