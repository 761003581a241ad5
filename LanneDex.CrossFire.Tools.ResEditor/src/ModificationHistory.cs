/*
 * Keeps undo and redo history for single property changes as two stacks of PropertyValue entries,
 * each pairing a target object with a value to write back. Store pushes onto the undo stack and
 * empties the redo stack, so recording a new change drops anything that could have been redone.
 * Undo and Redo mirror each other: each pops one entry and writes its value into a
 * DataGridViewCell's Value or a Control's Size or Location. It then pushes the overwritten value
 * onto the opposite stack and returns the touched object so the caller can refresh it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;

namespace LanneDex.CrossFire.Tools.ResEditor
{
    [Serializable]
    public class ModificationHistory
    {
        private Stack redoStack;
        private Stack undoStack;

        public ModificationHistory()
        {
            redoStack = new Stack();
            undoStack = new Stack();
        }

        /// <summary>
        /// The caller supplies the value Undo should restore; Store does not read the object's
        /// current state.
        /// </summary>
        public void Store(object propObj, object value)
        {
            PropertyValue p = new PropertyValue(propObj, value);
            undoStack.Push(p);
            // A new change invalidates every pending redo.
            redoStack.Clear();
        }

        public object Undo()
        {
            // Returns null when there is nothing to undo.
            if (undoStack.Count > 0)
            {

                PropertyValue p = (PropertyValue)undoStack.Pop();
                object propObj = p.Object;
                object val = p.Value;


                // Is this DataGridViewCell?
                DataGridViewCell dgvcell = propObj as DataGridViewCell;
                if (dgvcell != null)
                {

                    // Swap step: the cell's current value is kept before being overwritten so Redo
                    // can put it back.
                    object tempVal = dgvcell.Value;
                    dgvcell.Value = val;
                    PropertyValue tempValue = new PropertyValue(propObj, tempVal);
                    redoStack.Push(tempValue);

                    return propObj;

                }

                // ...or Control
                Control c = propObj as Control;

                object tempObj = null;

                // Only Size and Point values are applied; for any other value nothing changes, yet
                // a redo entry with a null value is still pushed. For example, undoing a stored
                // Point (10,20) on a control now at (50,60) moves it to (10,20) and pushes (50,60)
                // for Redo.
                if (val is System.Drawing.Size)
                {
                    tempObj = c.Size;
                    c.Size = (System.Drawing.Size)val;
                }
                else if (val is System.Drawing.Point)
                {
                    tempObj = c.Location;
                    c.Location = (System.Drawing.Point)val;
                }

                PropertyValue temp = new PropertyValue(propObj, tempObj);

                redoStack.Push(temp);

                return propObj;

            }
            return null;
        }

        public object Redo()
        {
            // Same steps as Undo with the stacks swapped, so undo and redo can alternate on one
            // entry indefinitely.
            if (redoStack.Count > 0)
            {

                PropertyValue p = (PropertyValue)redoStack.Pop();
                object propObj = p.Object;
                object val = p.Value;


                // Is this DataGridViewCell?
                DataGridViewCell dgvcell = propObj as DataGridViewCell;
                if (dgvcell != null)
                {

                    object tempVal = dgvcell.Value;
                    dgvcell.Value = val;
                    PropertyValue tempValue = new PropertyValue(propObj, tempVal);
                    undoStack.Push(tempValue);

                    return propObj;

                }

                // ...or Control
                Control c = propObj as Control;

                object tempObj = null;

                // As in Undo, other value types are not applied, and an entry holding null goes
                // onto the undo stack.
                if (val is System.Drawing.Size)
                {
                    tempObj = c.Size;
                    c.Size = (System.Drawing.Size)val;
                }
                else if (val is System.Drawing.Point)
                {
                    tempObj = c.Location;
                    c.Location = (System.Drawing.Point)val;
                }

                PropertyValue temp = new PropertyValue(propObj, tempObj);

                undoStack.Push(temp);

                return propObj;

            }
            return null;
        }

        /// <summary>
        /// Lets callers enable an undo command without popping anything.
        /// </summary>
        public bool CanUndo
        {
            get
            {
                if (undoStack.Count > 0)
                    return true;
                return false;
            }
        }

        public bool CanRedo
        {
            get
            {
                if (redoStack.Count > 0)
                    return true;
                return false;
            }
        }

        /// <summary>
        /// Clears both histories, so CanUndo and CanRedo are both false afterwards.
        /// </summary>
        public void Reset()
        {
            undoStack.Clear();
            redoStack.Clear();
        }

    }
}
