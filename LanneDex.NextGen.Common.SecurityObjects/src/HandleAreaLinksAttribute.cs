using LanneDex.CrossFire.Common;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.DataServiceLayer.Import;

namespace LanneDex.NextGen.Common.SecurityObjects
{
	/// <summary>
	/// This is the import handler for AdjacentAreaKey. It resolves the area name to an ID, and it
	/// drops the row when the name cannot be resolved.
	/// </summary>
	public class HandleAreaLinksAttribute : ImportHelperPropertyAttribute
	{
		// remember that attributes have to a have a constructor of the form
		// as defined by another method in [UserSelectable].
		// its normal to have your named property or ID as the parameters.
		// you can pass as many properties are there are in the constructor.
		public HandleAreaLinksAttribute(string propertyName) : base(propertyName)
		{
		}

		public override void AssignValue(IImportContext context, IDataServiceObject targetObject, string value)
		{
			// get the lookup properties for the SCAreaLink object
			LookUpIDAttribute lookUpIDAttribute = context.FindLookupIDAttribute(typeof(DoorAreaLink), PropertyName);

			// reverse lookup the AreaKey and catch any objects which aren't in the database (return greater than Int.MinValue)
			object adjacentAreaID = context.ReverseLookup(lookUpIDAttribute, targetObject, value);

			// An unresolved name comes back as something other than an int above int.MinValue. The
			// imported link is then marked for deletion, not saved with a dangling area.
			if (adjacentAreaID is int && (int)adjacentAreaID > int.MinValue)
			{
				// set the objects as usual
				DoorAreaLink doorAreaLink = targetObject as DoorAreaLink;
				doorAreaLink.AdjacentAreaID = (int)adjacentAreaID;
			}
			else
			{
				targetObject.MarkForDeletion = true;
			}
		}
	}
}
