/*
 * Keeps per-type column widths on an XML element, with a "Type" attribute holding the type's full
 * name and other attributes mapping column tags to integer widths. It either wraps an existing
 * element, through the constructor or Parse, or builds a new "TypeWidths" element for a type.
 * WidthElement returns that same element, so width changes show up in whatever XML document holds
 * it.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Xml.Linq;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    internal class ObjectSelectionTypeColumnWidths
    {
        private readonly XElement _element;

        /// <summary>
        /// Keeps a reference to the caller's element rather than a copy, so edits made here land in
        /// the caller's XML.
        /// </summary>
        internal ObjectSelectionTypeColumnWidths(XElement element)
        {
            _element = element;
        }

        internal ObjectSelectionTypeColumnWidths(Type type)
        {
            _element = new XElement("TypeWidths");
            _element.Add(new XAttribute("Type", type.FullName));
        }

        internal static ObjectSelectionTypeColumnWidths Parse(XElement element)
        {
            return new ObjectSelectionTypeColumnWidths(element);
        }

        internal XElement WidthElement
        {
            get
            {
                return _element;
            }
        }

        public string Type
        {
            get
            {
                // Requires the wrapped element to have a Type attribute, and Parse does not check
                // for one.
                return _element.Attribute("Type").Value;

            }
            set
            {
                _element.Attribute("Type").Value = value;
            }
        }

        public int GetColumnWidth(string tag)
        {
            // A tag with no stored width reads as 0, so callers treat 0 as "not set".
            if (!_element.Attributes().Any(c => c.Name.LocalName.Equals(tag)))
            {
                return 0;
            }
            return int.Parse(_element.Attribute(tag).Value);
        }

        public void SetColumnWidth(string tag, int value)
        {
            // Widths are written with the invariant culture so they parse back the same under any
            // user locale.
            if (!_element.Attributes().Any(c => c.Name.LocalName.Equals(tag)))
            {
                // The first write of a tag adds its attribute, and later writes overwrite it in
                // place, so a tag never appears twice.
                _element.Add(new XAttribute(tag, value.ToString(CultureInfo.InvariantCulture)));
                return;
            }
            _element.Attribute(tag).Value = value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
