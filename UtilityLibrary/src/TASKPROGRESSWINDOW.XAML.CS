using System;
using System.Windows;
using System.Windows.Controls;

namespace UtilityLibrary
{
    /// <summary>
    /// Interaction logic for TaskProgressWindow.xaml
    /// </summary>
    public partial class TaskProgressWindow : Window
    {
        #region Properties

        public int ProgressMin
        {
            set { this.progressBar.Minimum = value; }
        }

        public int ProgressMax
        {
            set { this.progressBar.Maximum = value; }
        }

        public int ProgressMade
        {
            set {
                this.progressBar.Value = value;
                this.labelProgress.Content = String.Format("[{0} {1}] [{2} {3}] [{4} {5}]"
                    , NumberOfSucesses
                    , Properties.Resources.ProgressWindows_Matched
                    , value
                    , Properties.Resources.ProgressWindows_Processed
                    , this.progressBar.Maximum - value
                    , Properties.Resources.ProgressWindows_Remaining);
            }
        }

        public int NumberOfSucesses { get; set; }

        public bool Cancel { get; set; }

        #endregion

        #region Constructors

        public TaskProgressWindow(string title)
        {
            InitializeComponent();
            this.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
            this.Title = title;
        }

        #endregion

        #region GUI Event Handlers

        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Cancel = true;
            buttonCancel.IsEnabled = false;
            this.Title = string.Format("{0} - {1}"
                , this.Title.Replace(".", "")
                , Properties.Resources.ProgressWindows_PendingCancel);
        }

        #endregion
   }
}
