/*
 * Stores smart card enrollment data on the server as PersonnelBadgeData records keyed by computer
 * name and the Badging_Enroll.dat name, and writes a CSV batch import file. WriteFile flattens a
 * template's enrollable sector blocks and files into one delimited string in FixedData, replacing
 * this computer's previous record; DeleteFile removes such records. The batch file is built in
 * three steps: CreateBatchImportFile writes the header, WriteBatchImportFile appends one row per
 * call, and ReNameBatchImportFile turns the .dat extension into .csv. File errors caught in the
 * batch methods end them early, while server faults in WriteFile raise DataServiceException.
 */
using System;
using System.Text;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Core;
using LanneDex.NextGen.Common.SecurityObjects;
using System.Windows.Forms;
using System.IO;

namespace IniFileLib
{
    public class EnrollDat
    {
        /// <summary>
        /// CSN data that is empty or longer than this is left out of both MiscField and the data
        /// string.
        /// </summary>
        const int _cardSerialNumberMaxLength = 20;
        const string _enrollFileName = "Badging_Enroll.dat";
        /// <summary>
        /// The data string starts with _fieldDelimiter, and each entry is the field name,
        /// _valueDelimeter, the value, then _fieldDelimiter again, so both ends of every entry
        /// carry the same four-character delimiter.
        /// </summary>
        const string _fieldDelimiter = "&lt;";
        const string _valueDelimeter = "&gt;";
        
        /// <summary>
        /// Deletes the Badging_Enroll.dat PersonnelBadgeData by computer name
        /// </summary>
        /// <param name="name"></param>
        public static void DeleteFile(string name)
        {
            // The two ? placeholders are filled in order from values: the given computer name,
            // then the enroll file name.
            string criteria = "ComputerName = ? and Name = ? ";
            object[] values = { name, _enrollFileName };

            IDataServiceCollection badgeInfo = ClientServerConnection.Instance.FindCollection(typeof(PersonnelBadgeData), criteria, values) as IDataServiceCollection;
            if (badgeInfo != null)
            {
                // Every matching record is marked and persisted on its own; a null or empty result
                // deletes nothing.
                foreach (PersonnelBadgeData data in badgeInfo)
                {
                    data.MarkForDeletion = true;
                    ClientServerConnection.Instance.PersistObject(data);
                }
            }
        }

        /// <summary>
        /// Creates the CSV Batch Import File
        /// </summary>
        /// <param name="filePath"></param>
        public static void CreateBatchImportFile(string filePath)
        {
            if (File.Exists(filePath))
            {
                try
                {
                    // Clears attributes such as read-only so File.Create can overwrite the
                    // existing file; if this fails the method returns without creating anything.
                    File.SetAttributes(filePath, FileAttributes.Normal);
                }
                catch (Exception e)
                {
                    string message = e.Message;                    
                    return;
                }
            }

            FileStream fs;
            string headerRow;
            try
            {
                fs = File.Create(filePath);
            }
            catch (Exception e)
            {
                string message = e.Message;
                return;
            }


            // The header has no line break after it; WriteBatchImportFile writes CRLF before each
            // row, so rows start on new lines in the same column order.
            headerRow = "GUID, Credential_GUID, Credential_CardNumber";
            
            byte[] info = Encoding.Default.GetBytes(headerRow);
            try
            {
                // Writes headerRow.Length bytes, which equals the encoded byte count because this
                // header is all ASCII.
                fs.Write(info, 0, headerRow.Length);
            }
            catch (Exception e)
            {
                string message = e.Message;
                return;
            }

            fs.Close();            
        }


        public static void ReNameBatchImportFile(string filePath)
        {
            if(File.Exists(filePath))
            {
                // Replace .dat with .csv for filePath.
                int test = filePath.LastIndexOf(".dat");
                // Precondition: filePath contains ".dat", e.g. C:\x\import.dat becomes
                // C:\x\import.csv; without it LastIndexOf gives -1 and Substring throws outside
                // the try.
                string newFileName = filePath.Substring(0, test);
                newFileName += ".csv";

                try
                {
                    // File.Move throws if the .csv already exists; the exception is caught and the
                    // .dat file stays as it was.
                    File.Move(filePath, newFileName);
                }
                catch (Exception e)
                {
                    string message = e.Message;
                    return;
                }
            }

            return;
        }



        /// <summary>
        /// writes the enrollment data to the server as badge data
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="templateData"></param>
        /// <returns></returns>
        public static string WriteFile(string filePath, SmartCardTemplateData templateData)
        {
            // If the server returns no object, nothing is built or written and the method returns
            // string.Empty.
            PersonnelBadgeData badgeData = (PersonnelBadgeData)ClientServerConnection.Instance.CreateObject(typeof(PersonnelBadgeData));

            if (badgeData != null)
            {
                badgeData.Name = _enrollFileName;
                badgeData.ComputerName = SystemInformation.ComputerName;
                StringBuilder stb = new StringBuilder();

                    stb.Append(_fieldDelimiter);

                    //Add CSN data
                    if (!string.IsNullOrEmpty(templateData.csnData) && templateData.csnData.Length <= _cardSerialNumberMaxLength)
                    {
                        badgeData.MiscField = templateData.csnData; //As in the original Badge Wizard, we will use MiscField to 
                        if (!string.IsNullOrEmpty(templateData.csn))// store the CSN.  We do not verify the max length here because
                        {                                           // the SmartCardWizardCSN class will take care of this.
                            // The CSN entry is added only when csn is also set; MiscField above is
                            // set from csnData alone.
                            stb.Append(FileData.GetOriginalFieldName(templateData.csn.ToString()));
                            stb.Append(_valueDelimeter);
                            stb.Append(templateData.csnData.ToString());
                            stb.Append(_fieldDelimiter);
                        }
                    }

                    String sectorBlockString = string.Empty;
                    SmartCardSectorData sectorData;
                    SmartCardBlockData blockData;
                    SmartCardFile fileData;
                    int type = 0;

                    //add all block data to output data
                    if (templateData.sectors != null)
                    {
                        for (int i = 0; i < templateData.sectors.Count; i++)
                        {
                            sectorData = templateData.sectors[i];

                            for (int j = 0; j < sectorData.blocks.Count; j++)
                            {
                                blockData = sectorData.blocks[j];

                                // Only EnrollAscii and EnrollHex blocks contribute entries; blocks
                                // with any other operation are skipped.
                                if (blockData.operation == SmartCardTemplates.OperationTypes.EnrollAscii || blockData.operation == SmartCardTemplates.OperationTypes.EnrollHex)
                                {
                                    // A Format-sourced block gives one entry per format field,
                                    // except the listed types; any other block gives a single
                                    // entry from its own field and data.
                                    if (blockData.source == SmartCardTemplates.BlockSource.Format)
                                    {
                                        for (int k = 0; k < blockData.formatFields.Count; k++)
                                        {
                                            type = blockData.formatFields[k].type;

                                            // Only fields that are Smart Card Enrollable should be put in the data strings.
                                            if (type == 6 ||
                                                type == 7 ||
                                                type == 8 ||
                                                type == 15 ||
                                                type == 2)
                                            {
                                                // do not save these to Enroll.dat since
                                                // they are appended to the Badge number when read in.
                                                // Need to remain a standalone mandatorty fileds for Prox card due 
                                                // to individual format file can have different order of formatting
                                                // FC will be setup by itself when API gets the format file.
                                            }
                                            else
                                            {
                                                sectorBlockString = FileData.GetOriginalFieldName(blockData.formatFields[k].field) + _valueDelimeter + blockData.formatFields[k].data;
                                                stb.Append(sectorBlockString);
                                                stb.Append(_fieldDelimiter);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        sectorBlockString = FileData.GetOriginalFieldName(blockData.field) + _valueDelimeter + blockData.data;
                                        stb.Append(sectorBlockString);
                                        stb.Append(_fieldDelimiter);
                                    }


                                }
                            }
                        }

                        if (stb.Length > 4)//bigger than the first 4 characters set in the string builder object
                        {
                            string badgeInfo = stb.ToString();
                            badgeData.FixedData = badgeInfo;
                            // Persists the record holding the sector entries; file entries are
                            // appended afterwards and the same object is written again below.
                            ServerResult writeResults = ClientServerConnection.Instance.PersistObject(badgeData);

                            if (writeResults.Fault != null)
                            {
                                throw new DataServiceException(writeResults.Fault.Message);
                            }
                        }
                    }

                    //add all file data to output data
                    if (templateData.files != null)
                    {
                        // Files follow the same rules as sector blocks: only enroll operations,
                        // one entry per format field for Format sources, the same types skipped.
                        for (int i = 0; i < templateData.files.Count; i++)
                        {
                            fileData = templateData.files[i];

                            if (fileData.operation == SmartCardTemplates.OperationTypes.EnrollAscii || fileData.operation == SmartCardTemplates.OperationTypes.EnrollHex)
                            {
                                if (fileData.source == SmartCardTemplates.BlockSource.Format)
                                {

                                    for (int k = 0; k < fileData.formatFields.Count; k++)
                                    {
                                        type = fileData.formatFields[k].type;
                                       
                                        if (type == 6 ||
                                            type == 7 ||
                                            type == 8 ||
                                            type == 15 ||
                                            type == 2)
                                        {
                                            // do not save these to Enroll.dat since
                                            // they are appended to the Badge number when read in.
                                            // Need to remain a standalone mandatorty fileds for Prox card due 
                                            // to individual format file can have different order of formatting
                                            // FC will be setup by itself when API gets the format file.
                                        }
                                        else
                                        {
                                            sectorBlockString = FileData.GetOriginalFieldName(fileData.formatFields[k].field) + _valueDelimeter + fileData.formatFields[k].data;
                                            stb.Append(sectorBlockString);
                                            stb.Append(_fieldDelimiter);
                                        }
                                    }
                                }
                                else
                                {
                                    sectorBlockString = FileData.GetOriginalFieldName(fileData.field) + _valueDelimeter + fileData.data;
                                    stb.Append(sectorBlockString);
                                    stb.Append(_fieldDelimiter);
                                }
                            }
                        }
                    }

                    // This check runs even when sectors is null, so a template that has only files
                    // is still written.
                    if (stb.Length > 4)//bigger than the first 4 characters set in the string builder object
                    {
                        string badgeInfo = stb.ToString();
                        badgeData.FixedData = badgeInfo;

                        bool deleteOldFile = false;
                        ServerResult deleteResults = null;

                        string criteria = "ComputerName = ? and Name = ? ";
                        object[] values = { badgeData.ComputerName, badgeData.Name };

                        // Looks up any existing record by computer name and name, so this computer's
                        // previous record of that name is deleted before the new one is written.
                        PersonnelBadgeData oldBadgeData = ClientServerConnection.Instance.FindObject(typeof(PersonnelBadgeData), criteria, values, false) as PersonnelBadgeData;

                        if (oldBadgeData != null)
                        {
                            deleteOldFile = true;
                            // Deletes the earlier record by its ObjectKey before the new one is
                            // persisted.
                            deleteResults = ClientServerConnection.Instance.DeleteObject(oldBadgeData.ObjectKey);
                        }

                        // The new record is written only when there was nothing to delete or the
                        // delete reported neither fault nor exception; a failed delete raises a
                        // DataServiceException instead.
                        if (!deleteOldFile || (deleteOldFile && deleteResults.Fault == null && deleteResults.Exception == null))
                        {
                            ServerResult writeResults = ClientServerConnection.Instance.PersistObject(badgeData);

                            if (writeResults.Fault != null)
                            {
                                throw new DataServiceException(writeResults.Fault.Message);
                            }
                        }
                        else
                        {
                            // Reports the fault message when there is one, otherwise the exception
                            // text.
                            throw new DataServiceException(deleteResults.Fault != null ? deleteResults.Fault.Message : deleteResults.Exception.ToString());
                        }
                    }

            }

            // Every path that does not throw returns string.Empty.
            return string.Empty;
        }

        public static string WriteBatchImportFile(string filePath, SmartCardTemplateData templateData)
        {
            string headerInfo = "";
            SmartCardSectorData sectorData;
            SmartCardBlockData blockData;
            string GUID = "";
            string CG = "";
            string cardNum = "";
            // CR and LF bytes (13, 10) written before each row so it starts a new line after the
            // header or the previous row.
            byte[] CRLF = new Byte[2];FileStream fs = null;CRLF[0] = 13;CRLF[1] = 10;
            if (templateData.sectors != null)// load file data into card data
            {
                sectorData = templateData.sectors[0];
                // A row is written only when the first sector has exactly three blocks: block 1
                // holds the GUID, block 2 the credential GUID, and block 0 the card number. In any
                // other case nothing is written and "" is returned.
                if (sectorData.blocks.Count == 3)
                {
                    blockData = sectorData.blocks[1];
                    GUID = blockData.data;
                    blockData = sectorData.blocks[2];
                    CG = blockData.data;
                    blockData = sectorData.blocks[0];
                    if (blockData.source == SmartCardTemplates.BlockSource.Format)
                    {
                        for (int k = 0; k < blockData.formatFields.Count; k++)
                        {
                            int type = blockData.formatFields[k].type;
                            // If several fields have type 3 the last one wins; if none does,
                            // cardNum stays "" and the row still gets written.
                            if (type == 3) { cardNum = blockData.formatFields[k].data; }

                        }
                        // Example: GUID g1, CG c1 and card number 123 give the row g1,c1,123.
                        headerInfo = (GUID + "," + CG + "," + cardNum);

                        try
                        {
                            // FileMode.Append creates the file if it does not exist and positions
                            // writes at its end.
                            fs = new FileStream(filePath, FileMode.Append);
                        }
                        catch (Exception e)
                        {
                            return (e.Message);
                        }

                        try {
                            fs.Write(CRLF, 0, 2);
                            // Writes info.Length bytes, the actual encoded length of the row.
                            byte[] info = Encoding.Default.GetBytes(headerInfo);
                            fs.Write(info, 0, info.Length);

                            fs.Close();
                        } catch (Exception e) {
                            fs.Close();
                            return (e.Message);
                        }
                    }
                }
            }

            return "";
        }


    }
}
