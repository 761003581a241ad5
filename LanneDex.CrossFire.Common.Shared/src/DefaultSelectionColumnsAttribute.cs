using System;
using System.Collections.Generic;
using System.Linq;
using LanneDex.CrossFire.Common.Core;
using System.ComponentModel;

namespace LanneDex.CrossFire.Common.Shared
{

    /// <summary>
    /// Attribute used to define which entity property names to use as defaults when displaying an object using the Selection view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true, AllowMultiple = false)]
    public sealed class DefaultSelectionColumnsAttribute : Attribute
    {
        /// <summary>
        /// Suffixes match only these exact upper-case letters, so "Name:d" or "Name:X" leaves the
        /// column unsorted.
        /// </summary>
        private const string SORT_ASC = "A";
        private const string SORT_DES = "D";

        private bool _selectedColumnsOnly = false;

        /// <summary>
        /// Contains an unordered list of properties to use as default Selection columns.
        /// If GroupOnList is defined columns matching one of its properties will be included, otherwise
        /// all columns will be included and the selected columns only flag must be set if you want to exclude
        /// non-defined columns.
        /// </summary>
        private string[] _properties = new string[0];


        /// <summary>
        /// Contains an unordered list of properties to group the results on.
        /// </summary>
        private string[] _groupProperties = new string[0];

        /// <summary>
        /// Control whether or not the selection column can be used with live views.
        /// </summary>
        private bool _canBeLive = true;

        /// <summary>
        /// Initialises a new instance of the <see cref="DefaultSelectionColumnsAttribute" /> class.
        /// </summary>
        /// <param name="propertyList">A delimited string (comma separated) of the properties we want to include in the Selection view.</param>
        /// <param name="groupOnList">A delimited string (comma separated) of the properties we want to group the results by by.</param>
        public DefaultSelectionColumnsAttribute(string propertyList, string groupOnList)
        {
            // A null list keeps the empty default, and GetSelectionColumns then returns an empty
            // array.
            if (propertyList != null)
            {
                // Commas and spaces both separate names, so "Name, Id" and "Name Id" both give
                // ["Name", "Id"].
                _properties = propertyList.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(name => !string.IsNullOrWhiteSpace(name)).ToArray();
            }

            if (groupOnList != null)
            {
                _groupProperties = groupOnList.Split(new[] { ',', ' ' }, StringSplitOptions.RemoveEmptyEntries)
                    .Where(name => !string.IsNullOrWhiteSpace(name)).ToArray();

                // Grouping columns are appended so they are also shown. Union keeps first-seen
                // order and drops repeats, e.g. "Name,Id" with "Site,Name" gives Name, Id, Site.
                // Entries compare as whole strings, so "Name:D" and "Name" are both kept.
                _properties = _properties.Union(_groupProperties).ToArray();
            }
        }

        /// <summary>
        /// Initialises a new instance of the <see cref="DefaultSelectionColumnsAttribute" /> class.
        /// </summary>
        /// <param name="propertyList">A delimited string (comma separated) of the properties we want to include in the Selection view.</param>
        public DefaultSelectionColumnsAttribute(string propertyList)
            : this(propertyList, null)
        {
        }

        /// <summary>
        /// Returns an array of <see cref="SelectionColumn" /> initialised with by this attribute.
        /// </summary>
        /// <param name="selectedObjectType">The type of object represented by the selection view containing the columns.</param>
        public SelectionColumn[] GetSelectionColumns(Type selectedObjectType)
        {
            var selectionColumns = new List<SelectionColumn>(_properties.Length);

            for (int n = 0; n < _properties.Length; ++n)
            {
                // Each entry is "Name", "Name:A" or "Name:D"; anything after a second colon is
                // ignored.
                string[] nameAndSortPair = _properties[n].Split(':');
                string nameOnly = nameAndSortPair[0];

                SelectionColumnSortOrder sortOrder = SelectionColumnSortOrder.None;
                if (nameAndSortPair.Length > 1)
                {
                    if (nameAndSortPair[1] == SORT_DES)
                    {
                        sortOrder = SelectionColumnSortOrder.Descending;
                    }
                    else if (nameAndSortPair[1] == SORT_ASC)
                    {
                        sortOrder = SelectionColumnSortOrder.Ascending;
                    }
                }

                // Entries that are not properties of the type, or whose property is marked not
                // user-selectable, are skipped without error, so the result can be shorter than
                // the list.
                PropertyDescriptor property = TypeDescriptor.GetProperties(selectedObjectType)[nameOnly];
                if (property != null && DataUtilities.IsUserSelectable(property) != UserSelectableParams.False)
                {
                    Type propertyType = property.PropertyType;
                    string translationId = CoreUtilities.GetTranslatedStringFromResourceId(selectedObjectType, nameOnly);
                    // The bare name is matched against the group entries as written, so a group
                    // entry carrying a sort suffix never marks its column as grouped.
                    selectionColumns.Add(new SelectionColumn(translationId, nameOnly, propertyType)
                    {
                        GroupColumnInitialState = _groupProperties.Contains(nameOnly),
                        SortOrder = sortOrder
                    });
                }
            }

            return selectionColumns.ToArray();
        }

        /// <summary>
        /// Control whether or not the Selection view will be Limited to using the columns define din this attribute
        /// or shows all columns by default.
        /// </summary>
        public bool SelectedColumnsOnly
        {
            // Neither this flag nor CanBeLive is read when building columns here; both are set as
            // named arguments on the attribute.
            get
            {
                return _selectedColumnsOnly;
            }

            set
            {
                _selectedColumnsOnly = value;
            }
        }

        /// <summary>
        /// Control whether or not the selection column can be used with live views.
        /// </summary>
        public bool CanBeLive
        {
            get
            {
                return _canBeLive;
            }

            set
            {
                _canBeLive = value;
            }
        }
    }
}
