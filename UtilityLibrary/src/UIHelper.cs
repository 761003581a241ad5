using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Microsoft.Win32;

namespace UtilityLibrary
{
    /// <summary>
    /// Static helpers that touch WPF controls from any thread and show file and folder pickers.
    /// </summary>
    public class UIHelper
    {
        /// <summary>
        /// Anything that is not a Control is ignored without error. On the dispatcher thread the
        /// change is applied at once. From any other thread it is queued with BeginInvoke, so the
        /// method returns before the control changes.
        /// </summary>
        public static void EnableControl(object uiObject, bool enable)
        {
            Control control = uiObject as Control;
            if (control != null)
            {
                if (control.Dispatcher.CheckAccess())
                {
                    control.IsEnabled = enable;
                }
                else
                {
                    // The queued call re-enters this method on the dispatcher thread, where
                    // CheckAccess passes and the property is set.
                    control.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new EnableControlDelegate(UIHelper.EnableControl), control, enable);
                }
            }
        }

        /// <summary>
        /// Same pattern as EnableControl: anything that is not a TextBlock is ignored, and a call
        /// from another thread is queued rather than awaited.
        /// </summary>
        public static void UpdateTextBlockControl(object uiObject, string status)
        {
            TextBlock textBlock = uiObject as TextBlock;
            if (textBlock != null)
            {
                if (textBlock.Dispatcher.CheckAccess())
                {
                    textBlock.Text = status;
                }
                else
                {
                    textBlock.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new UpdateTextBlockControlDelegate(UIHelper.UpdateTextBlockControl), textBlock, status);
                }
            }
        }

        /// <summary>
        /// Anything that is not a ComboBox is ignored. The index is passed through unchanged, so -1
        /// clears the selection by the usual WPF rule.
        /// </summary>
        public static void ResetComboBoxSelectedIndexControl(object uiObject, int selectedIndex)
        {
            ComboBox comboBox = uiObject as ComboBox;
            if (comboBox != null)
            {
                if (comboBox.Dispatcher.CheckAccess())
                {
                    comboBox.SelectedIndex = selectedIndex;
                }
                else
                {
                    comboBox.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new ResetComboBoxSelectedIndexDelegate(UIHelper.ResetComboBoxSelectedIndexControl), comboBox, selectedIndex);
                }
            }
        }

        /// <summary>
        /// When clear is true the list is emptied before the items are added, and each added item
        /// is scrolled into view. A null items list throws only once the loop runs, which from
        /// another thread happens later on the dispatcher.
        /// </summary>
        public static void UpdateListViewControl(object uiObject, IList<string> items, bool clear)
        {
            ListView listView = uiObject as ListView;
            if (listView != null)
            {
                if (listView.Dispatcher.CheckAccess())
                {
                    if (clear)
                    {
                        listView.Items.Clear();
                    }

                    foreach (string item in items)
                    {
                        listView.Items.Add(item);
                        listView.ScrollIntoView(item);
                    }
                }
                else
                {
                    // The items list is captured by reference, so changes the caller makes before
                    // the dispatcher runs will show up in what gets added.
                    listView.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new UpdateListViewControlDelegate(UIHelper.UpdateListViewControl), listView, items, clear);
                }
            }
        }

        /// <summary>
        /// PromptUserForFile will use standard C# Microsoft Open Dialog File to solicit
        /// a user choice for a file.
        /// </summary>
        /// <returns>a string value for the file chosen by the user</returns>
        public static string PromptUserForFile(string defaultExt, string fileFilter, string initDirectory)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Define an extension for this dialog (e.g. for images, it could be .jpg)
            openFileDialog.DefaultExt = defaultExt;
            // Specify a filter for the dialog, making sure to include all file formats wanted for selection
            openFileDialog.Filter = fileFilter;
            // Make the dialog appear in a specific location
            openFileDialog.InitialDirectory = initDirectory;
            // ShowDialog returns a nullable bool here, so both cancel (false) and null fall
            // through to return null.
            if (openFileDialog.ShowDialog() == true)
            {
                // Return a string value which is the file chosen by the user.
                return openFileDialog.FileName;
            }
            // Null means the user cancelled. Callers must check for it before using the path.
            return null;
        }

        /// <summary>
        /// PromptUserForSaveFile will use standard C# Microsoft Save File Dialog to solicit
        /// a user choice for a file name.
        /// </summary>
        /// <returns>a string value for the file chosen by the user</returns>
        public static string PromptUserForSaveFile(string defaultExt, string fileFilter)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            // Define an extension for this dialog (e.g. for images, it could be .jpg)
            saveFileDialog.DefaultExt = defaultExt;
            // Specify a filter for the dialog, making sure to include all file formats wanted for selection
            saveFileDialog.Filter = fileFilter;
            // As with the open dialog, a cancelled save returns null and nothing is written.
            if (saveFileDialog.ShowDialog() == true)
            {
                // Return a string value which is the file chosen by the user.
                return saveFileDialog.FileName;
            }
            return null;
        }

        /// <summary>
        /// Returns null if the user cancels. Only paths under rootFolder can be browsed.
        /// </summary>
        public static string PromptUserForDirectory(Environment.SpecialFolder rootFolder)
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;
            folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();

            folderBrowserDlg.RootFolder = rootFolder;

            if (folderBrowserDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return folderBrowserDlg.SelectedPath;
            }
            return null;
        }

        /// <summary>
        /// The given path starts out selected; if the user cancels, null is returned instead of
        /// that path.
        /// </summary>
        public static string PromptUserForDirectory(string selectedPath)
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowserDlg;
            folderBrowserDlg = new System.Windows.Forms.FolderBrowserDialog();

            folderBrowserDlg.SelectedPath = selectedPath;

            if (folderBrowserDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                return folderBrowserDlg.SelectedPath;
            }
            return null;
        }
    }
}
