/*
 * Loads a text file into memory as a list of lines and looks up values in it the way an INI reader
 * does. The constructor reads the whole file at once through Refresh, and GetKeyValue then
 * searches only that in-memory copy, so changes on disk are seen only after another Refresh. Lines
 * are split on carriage returns while reading 2 KB blocks. Text is decoded with the system default
 * code page for paths containing PERSON.DAT or ALLFIELD.TXT, and as UTF-8 otherwise.
 */
using System;
using System.Collections;
using System.IO;

namespace CCUREIDImportExportFile {
    public class FileData {
        private StreamWriter m_sw;
        private string m_filePath = "";
        /// <summary>
        /// Lines of the file as strings without their CR/LF endings; cleared and refilled by each
        /// Refresh.
        /// </summary>
        private ArrayList m_lines = new ArrayList();

        public FileData(string filePath) {
            m_filePath = filePath;
            Refresh();
        }

        public void Refresh() {
            m_lines.Clear();
            FileStream fs = null;
            int startPos = 0;
            int endPos = 0;
            string s = "";
            string partialLine = "";
            bool partialRecord = false;

            byte[] bufferBlock = new byte[1024 * 2];
            int iRead = 0;

            // Case-insensitive substring test on the whole path, so a directory name containing
            // either text also selects the default code page.
            bool bIsExportFile = m_filePath.ToUpper().Contains("PERSON.DAT");
            bIsExportFile = bIsExportFile || m_filePath.ToUpper().Contains("ALLFIELD.TXT");

            // Any exception from opening or reading is caught and ends the load, keeping the lines
            // collected so far; the message is not passed on.
            try {
                fs = new FileStream(m_filePath, FileMode.Open);

                // get one block of 2k bytes.
                iRead = fs.Read(bufferBlock, 0, bufferBlock.Length);
                // A file whose first byte is 0xEF is treated as starting with a three-byte UTF-8
                // byte order mark, which is skipped; only that first byte is checked.
                if (bufferBlock[0] == 0xEF) {
                    endPos = 3;
                    startPos = 3;
                }
                while (iRead > 0) {
                    for (; endPos < iRead; endPos++) {
                        // Each CR ends a line, and the byte after it is assumed to be LF and
                        // skipped. For a block "a=1\r\nb", the CR at index 3 gives "a=1", endPos
                        // moves to 4 and startPos to 5, leaving "b" pending.
                        if (bufferBlock[endPos] == 0x0D) {
                            if (bIsExportFile) {
                                s = System.Text.Encoding.Default.GetString(bufferBlock, startPos, endPos - startPos);
                            }
                            else {
                                s = System.Text.Encoding.UTF8.GetString(bufferBlock, startPos, endPos - startPos);
                            }
                            if (partialRecord) {
                                m_lines.Add(partialLine + s);
                                partialLine = "";
                                partialRecord = false;
                            }
                            else
                                m_lines.Add(s);
                            // Step over the LF; the loop increment then brings endPos up to
                            // startPos.
                            endPos++;
                            startPos = endPos + 1;
                        }
                    }
                    // Bytes after the last CR in the block become a pending line, which is
                    // prefixed to the first line completed in the next block.
                    if (startPos < iRead) {
                        if (bIsExportFile) {
                            partialLine = System.Text.Encoding.Default.GetString(bufferBlock, startPos, endPos - startPos);
                        }
                        else {
                            partialLine = System.Text.Encoding.UTF8.GetString(bufferBlock, startPos, endPos - startPos);
                        }
                        partialRecord = true;
                    }
                    // When the CR was the block's last byte, startPos ends at iRead + 1, for
                    // example 2049 for a full 2048-byte block, so its LF is the first byte of the
                    // next block and is skipped there.
                    bool skipLF = startPos > iRead;
                    iRead = fs.Read(bufferBlock, 0, bufferBlock.Length);
                    endPos = 0;
                    startPos = 0;
                    if (skipLF) {
                        endPos = 1;
                        startPos = 1;
                    }
                };

                // A final line with no trailing CR is still added.
                if (partialRecord) {
                    m_lines.Add(partialLine);
                }

                fs.Close();
            }
            catch (Exception ex) {
                string errorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Returns def when the section is missing, when the key is not found before the next line
        /// starting with '[', or when the key has nothing after its separator.
        /// </summary>
        public string GetKeyValue(string section, string key, string def) {
            string keyWork = "[" + section.ToLower() + "]";
            string keyParse;
            string keyValue = def;
            string workString;
            bool sectionFound = false;

            int count = 0;

            for (count = 0; count < m_lines.Count; count++) {
                workString = m_lines[count].ToString().ToLower();
                // if has a space first
                if (keyWork == workString.TrimStart()) {
                    sectionFound = true;
                    break;
                }

            }

            if (!sectionFound) return def;

            count++; // move past section key
            // find parameter key
            keyWork = key.ToLower();

            for (; count < m_lines.Count; count++) {
                workString = m_lines[count].ToString();
                // when get to next valid section stop;

                if (workString.Length > 0) {
                    int pos;
                    if (workString[0] == '[') {
                        keyValue = def;
                        break;
                    }
                    // The key ends at the first '=', or at the first space when the line has no
                    // '='. The check pos > 0 skips lines that begin with the separator, and the
                    // key part is compared untrimmed.
                    pos = workString.IndexOf('=');
                    if (pos < 0 )
                        pos = workString.IndexOf(' ');
                    if (pos > 0) {
                        keyParse = workString.Substring(0, pos);
                        if (keyParse.Length > 0 && keyParse[0] == '[') {
                            keyValue = def;
                            break;
                        }
                        if (keyParse.ToLower() == keyWork) {
                            // if substring greater than zero 

                            int iLen = workString.Length - pos - 1;
                            int iPos = pos + 1;
                            if (iLen > 0) {
                                // The value is everything after the separator, minus leading
                                // spaces: "Name=  host" gives pos 4, iLen 6 and "host".
                                keyValue = workString.Substring(iPos, iLen);
                                keyValue = keyValue.TrimStart(' ');
                                break;
                            }
                            else {
                                keyValue = def;
                                break;
                            }
                        }
                    }
                }
            }
            return keyValue;
        }

        public void Close() {
            if (m_sw != null)
                m_sw.Close();
        }

        /// <summary>
        /// Number of lines loaded by the last Refresh.
        /// </summary>
        public int count {
            get {
                return m_lines.Count;
            }
        }
    }

}
