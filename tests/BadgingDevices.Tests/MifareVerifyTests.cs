/*
 * Checks the dialog shown before a MIFARE card is encoded. A template with one sector is built,
 * holding a CSN block and a hex field block, and handed to the form with a byte array of MAD data.
 * The form's two private grids are then read back by reflection, and their rows are compared with
 * the template.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using IniFileLib;
using SmartCardLib;
using Xunit;

namespace BadgingDevices.Tests
{
    public class MifareVerifyTests
    {
        /// <summary>
        /// Reads a private grid field of the form by its name; a name that is no field of the form
        /// makes the call throw.
        /// </summary>
        private static DataGridView Grid(Form form, string name)
        {
            return (DataGridView)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // The verify dialog shown before a MIFARE card is encoded lists the template's sectors with
        // their AIDs (from the card's MAD where the template programs none) and the selected
        // sector's blocks: the CSN block gets no row, data is cut at its first trailing NUL.
        [Fact]
        public void VerifyDialogShowsTheTemplatesSectorsAndBlocks()
        {
            var sector = new SmartCardSectorData { number = 1, label = "Access", pgmAID = false, blocks = new List<SmartCardBlockData>() };
            sector.blocks.Add(new SmartCardBlockData { number = 0, source = SmartCardTemplates.BlockSource.CSN, data = "CSN" });
            sector.blocks.Add(new SmartCardBlockData { number = 1, source = SmartCardTemplates.BlockSource.Field,
                operation = SmartCardTemplates.OperationTypes.EnrollHex, field = "CardNumber", data = "0A1B\0\0" });
            var template = new SmartCardTemplateData { csn = "CardSerial", csnData = "04a1b2c3", sectors = new List<SmartCardSectorData> { sector } };
            var strings = new ResourceManager("SmartCardLib.Strings", typeof(SmartCard).Assembly);
            // Only bytes 4 and 5 of the zeroed array are set, and the sector's AID cell is
            // expected to show them as 4801.
            byte[] mad = new byte[32];
            mad[4] = 0x48;
            mad[5] = 0x01;

            using (var form = new frmMifareVerify(template, strings) { AIDS = mad })
            {
                // Show raises the form's Load event before the grids are read.
                form.Show();
                DataGridView sectors = Grid(form, "sectorDataGrid");
                DataGridView blocks = Grid(form, "blockDataGrid");

                Assert.Equal("Access", sectors.Rows[0].Cells[0].Value);
                Assert.Equal("4801", sectors.Rows[0].Cells[1].Value);
                // A grid that lets users add rows ends with an extra new-row line, so it is
                // subtracted to count the data rows only.
                Assert.Equal(1, blocks.Rows.Count - (blocks.AllowUserToAddRows ? 1 : 0));
                Assert.Equal("Block 1", blocks.Rows[0].Cells[0].Value);
                Assert.Equal("0A1B", blocks.Rows[0].Cells[1].Value);
                // The operation column's text is looked up by the operation's name plus ".Text" in
                // the same resources handed to the form.
                Assert.Equal(strings.GetString("EnrollHex.Text"), blocks.Rows[0].Cells[2].Value);
                Assert.Equal("CardNumber", blocks.Rows[0].Cells[3].Value);
                form.Close();
            }
        }
    }
}
