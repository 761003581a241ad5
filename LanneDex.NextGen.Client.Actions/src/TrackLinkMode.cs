using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.Actions;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer;
using System.Windows.Forms;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.CrossFire.Common.Shared;

using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Client.Actions;
using NextGenAction = LanneDex.NextGen.Common.Actions;
using LanneDex.NextGen.Common.SecurityObjects;



namespace LanneDex.NextGen.Client.Actions
{
	/// <summary>
	/// Track-link output action, limited to outputs on ISCBoard boards that are not owned by a
	/// Button or an ISCDoor.
	/// </summary>
	[ActionFilter(ActionFilterTypes.Outputs)] 
	public class TrackLinkMode : SetPropertyActionBase, IActionConfiguration
	{
		public TrackLinkMode() : base()
		{
			ActionObject = new NextGenAction.TrackLinkMode() { TargetType = typeof(Output).FullName, ConfigurationType = typeof(TrackLinkMode).FullName };
			
            //the TRACK LINK MODE and REVERSE TRACK LINK MODE actions 
            //exclude door outputs and the Local Door Switch Monitor Point (switchmp)
            //default where clauses for output actions prevents output action selection on lab templates 
            //also iStar and APC doors do not download this function to hardware
            
			this.WhereClauseArgs = new object[] { "LanneDex.NextGen.Common.SecurityObjects.ISCBoard", "LanneDex.NextGen.Common.SecurityObjects.Button", "LanneDex.NextGen.Common.SecurityObjects.ISCDoor"};
            // The placeholders bind in order to WhereClauseArgs: the board type first, then
            // Button, then ISCDoor. Reordering either one changes which owners are excluded.
            WhereClause = "(BoardClassType = ?) AND (NOT ((OwnerID > 0 AND OwnerClassType = ?) OR (OwnerID > 0 AND OwnerClassType = ?)))";
       
       }
    }
}
