/*
 * Drains a shared blocking collection of journal transports into numbered binary backup files on
 * disk, and later replays those files to a caller and deletes them. One thread runs
 * WriteAllBackupErrFiles until the collection is completed, while another may call
 * ReadAndDeleteAllBackupFiles. The two share _recoveryLock, which guards every write, flush and
 * dispose of the open writer and is held for the whole of each file being replayed. They also
 * share _writingSignal, which the writer waits on before each take, so resetting it pauses writing
 * during recovery. Shutdown completes the collection and sets the signal so the writer can drain
 * and return.
 */
using System;
using System.IO;
using System.Linq;
using System.Diagnostics;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Collections.Concurrent;
using System.Threading;

namespace TORLEVO.Enterprise.Common.Journal
{
    public class JournalErrorBackupFileManager
    {
        /// <summary>
        /// Number of the file last opened; zero means it has not yet been seeded from the files on
        /// disk, so OpenNextJournalErrorFile scans the folder on first use.
        /// </summary>
        private uint _journalFileNumber;
        private int _maxRecordsPerFile = 1000;
        private readonly object _recoveryLock = new object();
        /// <summary>
        /// Starts unset. While it is unset the writer blocks before taking records, and a writer
        /// that has a file open closes it within 100 ms so the file can be replayed.
        /// </summary>
        private readonly ManualResetEvent _writingSignal = new ManualResetEvent(false);
        private readonly BlockingCollection<JournalTransport> _blockingColl;
        private const string JournalErrorFileName = "JournalErrorRecords_";
        private readonly TraceSwitch _traceSwitch;

        public JournalErrorBackupFileManager(BlockingCollection<JournalTransport> blockingColl, TraceSwitch trace, int maxRecordsPerFile = 1000)
        {
            _traceSwitch = trace;
            _blockingColl = blockingColl;
            // Caps the per-file record count at 1000: a request for 5000 gives 1000, while a
            // request for 200 stays 200.
            _maxRecordsPerFile = Math.Min(1000, maxRecordsPerFile);
        }

        public void WriteAllBackupErrFiles(bool startNow = false)
        {
            //start files only when writingSignal set;
            if (startNow) SetWritingSignal();
            else ResetWritingSignal();

            // Each pass of the outer loop fills at most one file with up to _maxRecordsPerFile
            // records. The writer is opened lazily on the first record taken, so a pass that takes
            // nothing creates no file.
            var loop = true;
            while (loop)
            {
                var sw = new Stopwatch();
                var count = 0;
                BinaryWriter bw = null;
                try
                {
                    while (count < _maxRecordsPerFile)
                    {
                        // IsCompleted is true only after CompleteAdding and once the collection is
                        // empty, so every queued record is written before the loop ends.
                        if (_blockingColl.IsCompleted)
                        {
                            lock (_recoveryLock)
                            {
                                bw?.Close();
                                loop = false;
                                if (count == 0 && bw != null && _journalFileNumber > 0 && File.Exists(JournalErrorFilePath(_journalFileNumber)))
                                {  //no records written, file is empty, remove it
                                    File.Delete(JournalErrorFilePath(_journalFileNumber));
                                }
                                break;
                            }
                        }
                        if (bw != null) // only when file is already being created
                        {
                            // If the signal has been reset, the open file is closed rather than
                            // kept open, and the next record taken opens a new numbered file.
                            var waitResult = _writingSignal.WaitOne(100); //Give a very short time to close any pending error backups files
                            if (!waitResult)
                            {
                                Trace.WriteLineIf(_traceSwitch.TraceInfo, "Forcing Backup Error file to close via writingSignal");
                                bw.Close();
                                bw = null;
                            }
                        }
                        // Blocks with no timeout until SetWritingSignal or Shutdown sets the
                        // signal.
                        _writingSignal.WaitOne(); //recovering is in progress. Wait.
                        JournalTransport jt = null;
                        // The 1500 ms timeout lets the loop come back to the IsCompleted check and
                        // the flush timer when no records arrive.
                        if (_blockingColl.TryTake(out jt, 1500))
                        {
                            lock (_recoveryLock) //may still need to block for a bit while the recover happends
                            {
                                if (bw == null)
                                    bw = OpenNextJournalErrorFile();
                                jt.Serialize(bw);
                            }

                            count++;

                            // The timer starts at the first record after a reset. A flush
                            // therefore happens once records have been pending for more than 15
                            // seconds and the loop next reaches the check below.
                            if (!sw.IsRunning) sw.Restart();
                        }

                        if (sw.ElapsedMilliseconds > 15000)
                        {
                            sw.Reset();
                            lock (_recoveryLock)
                            {
                                bw?.Flush();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An exception ends the current file: the finally disposes the writer, and the
                    // outer loop carries on with a new file.
                    Trace.WriteLine("Error writing Journal Error backup file may cause data loss, details: " + ex);
                }
                finally
                {
                    lock (_recoveryLock)
                    {
                        bw?.Dispose();
                    }
                }
            }
        }

        public delegate bool RestoredJournalHandler(JournalTransport transport);

        /// <summary>
        /// Replays each backup file in ascending number order through recordHandler and deletes it
        /// once it is fully read. Returns the number of records accepted, or -1 if
        /// queueReadyHandler returned false or recordHandler rejected a record, in which case the
        /// current file and every later file are kept.
        /// </summary>
        public int ReadAndDeleteAllBackupFiles(RestoredJournalHandler recordHandler, Func<bool> queueReadyHandler)
        {
            var stoppedByUser = false;
            var count = 0;
            var fileList = GetExistingFiles();
            foreach (var fileString in fileList)
            {
                // Holding the lock for the whole file stops the writer from writing, flushing or
                // disposing while that file is read.
                lock (_recoveryLock)
                {
                    //abort backup file read if system is shutting down
                    if (!queueReadyHandler())
                    {
                        stoppedByUser = true;
                        break;
                    }
                    using (var br = new BinaryReader(File.Open(fileString, FileMode.Open)))
                    {
                        try
                        {
                            Trace.WriteLineIf(_traceSwitch.TraceVerbose, "Reading new Backup Error file for recovery: " + fileString);
                            CoreDSO coreDso;
                            do //loop until we run out of deserialized message
                            {
                                // This loop treats a null result from Deserialize as the end of
                                // the file.
                                coreDso = JournalTransport.Deserialize(br);
                                if (coreDso != null)
                                {
                                    // Replayed records are given PersistOption LogToSql and marked
                                    // as not being first-time writes.
                                    var transport = new JournalTransport(coreDso)
                                    {
                                        PersistOption = NotificationType.LogToSql,
                                        FirstTimeWrite = false,
                                    };
                                    var processed = recordHandler(transport); //Send the deserialize transport to the handler via delegate
                                    if (!processed)
                                    {
                                        stoppedByUser = true; //do not delete file, we need to try again later during recovery
                                        break;
                                    }
                                    count++;
                                }
                            } while (coreDso != null);
                            if (stoppedByUser)
                                break; //skip file delete
                        }
                        catch (Exception ex)
                        {
                            // A file that throws while being read is copied aside with a time
                            // suffix, such as -14_05_09.Bad, so its name no longer matches the
                            // search pattern. It is then deleted below like a fully read file, and
                            // records accepted before the error stay counted.
                            Trace.WriteLine($"Error: {ex}reading in Error Backup file: {fileString}; creating copy with -hh_mm_ss.bad Suffix"); //this file is Corrupt
                            // Now close the filestream before copying the file as otherwise it fails
                            br.Dispose();
                            File.Copy(fileString, fileString + "-" + DateTime.Now.ToString("HH_mm_ss") + ".Bad");
                        }
                    }
                    if (!stoppedByUser)
                        File.Delete(fileString);
                }
            }
            if (stoppedByUser)
                count = -1; //error flag: we where not able to read all files
            return count;
        }

        /// <summary>
        /// Seeds the counter from the highest existing file number on first use, then increments it
        /// and creates that file, replacing any existing file of the same name.
        /// </summary>
        public BinaryWriter OpenNextJournalErrorFile()
        {
            if (_journalFileNumber == 0)
            {
                try
                {
                    var fileList = GetExistingFiles();
                    if (fileList != null && fileList.Length > 0)
                    {
                        // Takes the text after the first underscore of the last name in sorted
                        // order: JournalErrorRecords_0000000042 gives 42, so the next file is 43.
                        // With no files the counter stays 0 and the first file is 1.
                        var letestFileWrittenName = Path.GetFileNameWithoutExtension(fileList[fileList.Length - 1]);
                        var index = letestFileWrittenName.IndexOf("_", StringComparison.Ordinal);
                        var numberStr = letestFileWrittenName.Substring(index + 1);
                        _journalFileNumber = uint.Parse(numberStr);
                    }
                }
                catch (Exception ex)
                {
                    // If parsing fails, the counter is set to a random value from 100001 to
                    // 1000000 and then decremented, so the increment below brings it back to that
                    // value.
                    var r = new Random();
                    _journalFileNumber = (uint)(1 + r.Next(100000, 1000000));
                    Trace.WriteLine("Error getting last journal backup error file, setting to high number: " + _journalFileNumber + "; details: " + ex);
                    _journalFileNumber--;
                }
            }
            _journalFileNumber++;
            var fileName = JournalErrorFilePath(_journalFileNumber);
            var bw = new BinaryWriter(File.Create(fileName, 1024 * 64));
            Trace.WriteLineIf(_traceSwitch.TraceInfo, "Writing new Backup Error file: " + fileName);
            return bw;
        }
        public string[] GetExistingFiles()
        {
            // Passing 0 returns the directory. The ten ? characters match the ten-digit
            // zero-padded number, so sorted order is also numeric order.
            var fileList = Directory.GetFiles(JournalErrorFilePath(0), JournalErrorFileName + "??????????.ErrBkp");
            Array.Sort(fileList);
            return fileList;
        }

        private static string JournalErrorFilePath(uint journalNumber)
        {
            var dirstr = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VolumeErrorBackups");
            if (!Directory.Exists(dirstr))
                Directory.CreateDirectory(dirstr);
            // Numbers are padded to ten digits, so 42 becomes
            // JournalErrorRecords_0000000042.ErrBkp and every name has the same length for
            // sorting. The folder is created on demand.
            return journalNumber != 0 ? dirstr + @"\" + JournalErrorFileName + journalNumber.ToString("0000000000") + ".ErrBkp" : dirstr;
        }
        public void SetWritingSignal()
        {
            _writingSignal.Set();
        }
        public void ResetWritingSignal()
        {
            _writingSignal.Reset();
        }

        public void Shutdown()
        {
            // Completing the collection before setting the signal lets a writer that is blocked on
            // the signal wake up, drain the remaining records and leave its loop.
            _blockingColl?.CompleteAdding();
            SetWritingSignal();
        }
    }
}
