using System.Windows.Forms;
using LanneDex.CrossFire.Client.ClientComponents;
using LanneDex.CrossFire.Client.ClientComponentsFramework;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;

namespace LanneDex.CrossFire.Client.VideoClientComponents
{
    /// <summary>
    /// Summary description for VideoViewView.
    /// </summary>
    [ForLayoutUse]
	public partial class VideoViewView : UserControl, IClientComponentControlBuilder, ITourViewSupport, IClientComponentTabSupport, IClientComponentMoveable
    {
    }
}
