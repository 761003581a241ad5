/*
 * A tree-item view model that exposes the Name of its ClusterObject and forwards the model's Name
 * change notifications to bindings. It also offers a text-changed command that runs typed text
 * through the cluster service's validator before writing it into the model. The constructor hooks
 * the model's PropertyChanged and registers the view model with the cluster service.
 */
namespace LanneDex.NextGen.Client.ClientComponents.Cluster.ViewModel
{
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using GalaSoft.MvvmLight;
    using GalaSoft.MvvmLight.Command;

    using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Messages;
    using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Model;
    using LanneDex.NextGen.Client.ClientComponents.Cluster.Rename.Services;

    public class TreeViewRenameViewModel : TreeViewItemViewModel
    {
        #region Fields

        // Fields
        public const string NamePropertyName = "Name";

        // Commands
        private RelayCommand<TextChangedEventArgs> _textChangedCommand;

        #endregion
        /// <summary>
        /// The base constructor runs first, so ClusterObject and ClusterService below are read from
        /// what it stored. An object of null is allowed and leaves the view model with no model
        /// subscription.
        /// </summary>
        public TreeViewRenameViewModel(
            IClusterService clusterService,
            ClusterObject co,
            TreeViewItemViewModel parent,
            bool lazyLoadChildren = true,
            ClusterObjectTypes clusterObjectType = ClusterObjectTypes.Undefined) :
            base(clusterService, co, parent, lazyLoadChildren, clusterObjectType)
        {
            this.ErrorMessage = string.Empty;
            if (this.ClusterObject != null)
            {
                // With this subscription, Name changes made on the model from elsewhere reach the
                // view through ClusterObject_PropertyChanged.
                this.ClusterObject.PropertyChanged += this.ClusterObject_PropertyChanged;
            }

            this.ClusterService.RegisterViewModel(this);
        }


        #region Event Handlers     

        /// <summary>
        /// This event monitors the property changed events fired from the model side of this view-model and based on which 
        /// property recieved a given change notification we fire a coresponding event here in the view-model
        /// </summary>      
        public void ClusterObject_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Name changes are forwarded, and only when the sender really is a ClusterObject.
            // Other property names are ignored.
            if (e.PropertyName == NamePropertyName)
            {
                var realSender = sender as ClusterObject;
                if (realSender != null)
                {
                    this.RaisePropertyChanged(NamePropertyName);
                }
            }
        }

        #endregion

        #region Properties  
        
        /// <summary>
        /// This read write property provides access to the Name property of the underlaying cluster object which as tied into the navigation tree.
        /// </summary>
        public virtual string Name
        {
            get
            {
                if (this.ClusterObject == null)
                {
                    // Bindings get an empty string, not null, when there is no model.
                    return "";
                }

                return this.ClusterObject.Name;
            }

            set
            {
                // A missing model or an unchanged value returns early, so no Changing or Changed
                // notification fires for a no-op write.
                if (this.ClusterObject == null || this.ClusterObject.Name == value)
                {
                    return;
                }

                this.RaisePropertyChanging(NamePropertyName);
                this.ClusterObject.Name = value;
                this.RaisePropertyChanged(NamePropertyName);
            }
        }

        #endregion

        #region Command Binding Handlers

        public RelayCommand<TextChangedEventArgs> TextChangedCommand
        {
            get
            {
                // The command is built on first read and the same instance is returned afterwards.
                return this._textChangedCommand ?? (this._textChangedCommand = new RelayCommand<TextChangedEventArgs>(
                    e =>
                        {
                            // The direct cast requires OriginalSource to be a TextBox. A null
                            // source passes the cast and is skipped by the check below.
                            var tbName = (TextBox)e.OriginalSource;

                            if (tbName != null)
                            {
                                string validatedInput = this.ClusterService.ValidateClusterObjectName(tbName.Text);
                                // Text is rewritten only when validation changed it, because
                                // assigning Text raises another TextChanged.
                                if (validatedInput != tbName.Text)
                                {
                                    tbName.Text = validatedInput;
                                }

                                if (this.ClusterObject != null)
                                {
                                    // This writes the model directly, not through the Name setter.
                                    // The view model's Name notification then comes only if the
                                    // model raises PropertyChanged.
                                    this.ClusterObject.Name = tbName.Text;
                                }

                                // StopTimer runs after every handled text change, including when
                                // there is no model to update.
                                this.StopTimer();
                            }
                        }));
            }
        }

        #endregion
    }
}
