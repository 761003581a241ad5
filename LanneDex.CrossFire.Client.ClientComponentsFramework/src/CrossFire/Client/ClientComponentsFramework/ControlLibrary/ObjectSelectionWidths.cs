/*
 * Keeps per-type column widths for the object selection control in one XML document stored in the
 * SelectionControlWidths application setting. The getter builds the document once, lazily and
 * under a lock, and falls back to an empty root element when the setting is blank or can't be
 * parsed. Lookups match TypeWidths elements by their Type attribute, ignoring case. Save replaces
 * the matching element and writes the whole document back to settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace LanneDex.CrossFire.Client.ClientComponentsFramework.ControlLibrary
{
    internal class ObjectSelectionWidths
    {
        /// <summary>
        /// Marked volatile so the first, unlocked null check reads an assignment made under the
        /// lock by another thread.
        /// </summary>
        static volatile XDocument _objectSelectionWidthsDoc = null;
        static readonly object _objectSelectionWidthsDocLockObject = new object();

        static XDocument ObjectSelectionWidthsDoc
        {
            get
            {
                if (_objectSelectionWidthsDoc == null)
                {
                    lock (_objectSelectionWidthsDocLockObject)
                    {
                        // Checked again inside the lock because another thread may have built the
                        // document while this one waited, so the setting is parsed only once.
                        if (_objectSelectionWidthsDoc == null)
                        {
                            var data = Properties.Settings.Default.SelectionControlWidths;
                            if (String.IsNullOrWhiteSpace(data))
                            {
                                _objectSelectionWidthsDoc = XDocument.Parse("<?xml version=\"1.0\" encoding=\"utf-8\"?><root></root>");
                            }
                            else
                            {
                                try 
                                {
                                    _objectSelectionWidthsDoc = XDocument.Parse(data);
                                }
                                catch
                                {
                                    // A parse error is swallowed, so stored widths are ignored,
                                    // and the next Save overwrites the setting with whatever this
                                    // empty document then holds.
                                    _objectSelectionWidthsDoc = XDocument.Parse("<?xml version=\"1.0\" encoding=\"utf-8\"?><root></root>");
                                }

                            }
                        }
                    }
                }
                return _objectSelectionWidthsDoc;
            }
        }


        internal static ObjectSelectionTypeColumnWidths Type(Type type)
        {
            return ObjectSelectionTypeColumnWidths.Parse(GetElement(type));
        }

        static XElement GetElement(Type type)
        {
            // Returns null when no element matches; HasType relies on that, and Type passes that
            // null straight to Parse.
            return ObjectSelectionWidthsDoc.Root.Elements("TypeWidths").FirstOrDefault(c => c.Attribute("Type").Value.Equals(type.FullName, StringComparison.InvariantCultureIgnoreCase));
        }

        internal static bool HasType(Type type)
        {
            if (type == null)
            {
                return false;
            }

            if (GetElement(type) == null)
            {
                return false;
            }
            return true;
        }

        internal static void Save(ObjectSelectionTypeColumnWidths savedColumnWidths)
        {
            if (ObjectSelectionWidthsDoc.Root.Elements("TypeWidths").Any(c=> c.Attribute("Type").Value.Equals(savedColumnWidths.Type, StringComparison.InvariantCultureIgnoreCase)))
            {
                // Only the first matching element is removed; the new element is then appended at
                // the end of the root.
                ObjectSelectionWidthsDoc.Root.Elements("TypeWidths").First(c=> c.Attribute("Type").Value.Equals(savedColumnWidths.Type, StringComparison.InvariantCultureIgnoreCase)).Remove();
            }
            ObjectSelectionWidthsDoc.Root.Add(savedColumnWidths.WidthElement);
            try
            {
                // The backing field is safe to read directly because the getter calls above have
                // already filled it. Failures while writing settings are swallowed, so the
                // in-memory document may be updated without being persisted.
                Properties.Settings.Default.SelectionControlWidths = _objectSelectionWidthsDoc.ToString();
                Properties.Settings.Default.Save();
            }
            catch
            { }
        }
    }
}
