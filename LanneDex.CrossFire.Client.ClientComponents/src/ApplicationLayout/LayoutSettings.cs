/*
 * Stores a layout's identifier and a filter snapshot that can be written to and read from XML.
 * ObjectFilterSettings copies the item class names and IDs, the maintenance mode value and the
 * partition flag out of an ObjectFilter. AdjustFilter writes them back, removing every
 * non-dedicated item and keeping the dedicated ones.
 */
using System;
using System.Linq;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace LanneDex.CrossFire.Client.ClientComponents.ApplicationLayout
{
	
	[Serializable]
	public class LayoutSettings
	{
		[XmlAttribute]
		public Guid GUID { get; set; }
		public ObjectFilterSettings Filter { get; set; }
	}

	[Serializable]
	public class ObjectFilterSettings
	{
		[Serializable]
		public class FilterItem
		{
			[XmlAttribute]
			public string FilterItemClass { get; set; }
			[XmlAttribute]
			public int FilterItemID { get; set; }
		}

		/// <summary>
		/// Holds the ApplicationLayoutMaintenanceValues enum as an int, and AdjustFilter casts it
		/// back.
		/// </summary>
		[XmlAttribute]
		public int MaintenanceModeFilterValue { get; set; }
		[XmlAttribute]
		public bool IsPartitionFilter { get; set; }

		/// <summary>
		/// XmlSerializer fills a getter-only list by adding to the existing instance.
		/// </summary>
		public List<FilterItem> FilterItems
		{
			get { return _filterItems; }
		}

		private List<FilterItem> _filterItems = new List<FilterItem>();

		/// <summary>
		/// XmlSerializer needs this parameterless constructor.
		/// </summary>
		public ObjectFilterSettings()
		{

		}
		public ObjectFilterSettings(ObjectFilter filter)
		{
			_filterItems = filter.FilterList.Select(item => new FilterItem { FilterItemClass = item.FilterItemTypeName, FilterItemID = item.FilterItemID }).ToList();
			MaintenanceModeFilterValue = (int)filter.ShowMaintenanceObject;
			IsPartitionFilter = filter.IsPartitionFilter;
		}

		public ObjectFilter AdjustFilter(ObjectFilter filter)
		{
			filter.IsPartitionFilter = IsPartitionFilter;
			filter.ShowMaintenanceObject = (ApplicationLayoutMaintenanceValues)MaintenanceModeFilterValue;
	
			//Remove filter items that are not dedicated
			var filterItems = filter.FilterList.ToArray();
			// The loop runs over an array copy, so RemoveFilter can change FilterList during it.
			foreach (var filterItem in filterItems)
			{
				// All non-dedicated items are removed.
				// Dedicated items are never removed here.
				if (!filterItem.IsDedicated)
				{
					filter.RemoveFilter(filterItem);
				}
			}
			//Add missing filter items
			foreach (var item in FilterItems)
			{
				// A saved item with ID 7 gets a one-element key of {7} and is added as enabled and
				// non-dedicated.
				filter.AddFilter(new ApplicationLayoutFilterItem { FilterItemKey = new ObjectKey(item.FilterItemClass, new object[] {item.FilterItemID}), IsDedicated=false, Enabled=true });
			}
			return filter;
		}
	}
}
