/*
 * Code-behind for the comment activity's designer: the attribute ties it to CommentActivity for
 * metadata registration, and the constructor loads the XAML layout and then sets the icon.
 */
using System.Windows;
using System.Windows.Controls;
using System.Activities.Presentation;
using System.Activities;

using System.Activities.Presentation.Model;

using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Workflow;

namespace LanneDex.CrossFire.Common.WorkflowActivities.Design
{
    /// <summary>
    /// Interaction logic for CommentActivityDesigner.xaml
    /// </summary>
    [CrossFireActivityDesigner(typeof(CommentActivity), "CommentDescription", "Comment.png")]
    public partial class CommentActivityDesigner
    {
        public CommentActivityDesigner()
        {
            InitializeComponent();
            // Uses the same embedded image name as the attribute's toolbox icon.
            this.Icon = WorkflowActivitiesLibraryMetadata.CreateActivityIcon(this, "Comment.png");
        }
    }
}
