/*
 * Bundles what one swipe-and-show event needs: the door, the event args, a data shell, option
 * strings and the swiped person. Person data sits in a static table keyed by object ID and counted
 * per reference. Each constructor call takes a reference on the entry for its person, and Dispose
 * gives it back, so one entry can serve several elements at once. The image is rebuilt from the
 * cached person's thumbnail each time it is read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;

using System.Drawing.Imaging; 
using LanneDex.NextGen.Client.Actions;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.EventServer;
using LanneDex.NextGen.Common.SecurityObjects;
using LanneDex.CrossFire.Client.Core;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.CrossFire.Common.Core;


namespace LanneDex.NextGen.Client.ClientComponents.SwipeShow
{
    using Personnel = LanneDex.NextGen.Common.SecurityObjects.Personnel;
    [CLSCompliant(false)]
    public class SwipeNShowElement : IDisposable
    {
        #region variables
        public MessageProxyEventArgs args;
        public ISwipeAndShowDoors doorSwiped;
        /// <summary>
        /// The shared entry's object is returned, which may be a different instance from the one
        /// passed in if another element registered the same ID first.
        /// </summary>
        public Personnel personObject { get {
            if (_person == null) return null;
            else return _person._personObject; } }
        public CoreDSO dataObjectShell;

        private Person _person;
        public List<string> Options;
        #endregion
        #region constructor
        public SwipeNShowElement(Personnel pObject, CoreDSO _dataObjectShell, ISwipeAndShowDoors _doorSwiped, MessageProxyEventArgs _args, List<string> _options)
        {
            // Stays null when pObject is null; otherwise joins or creates the shared entry for
            // this ID.
            _person = Person.Reference(pObject);
            dataObjectShell = _dataObjectShell;
            doorSwiped = _doorSwiped;
            args = _args;
            Options = _options;
        }
        #endregion
        /// <summary>
        /// Retrieve the image for the SNS Swipe.
        /// </summary>
        public BitmapImage GetImage
        {
            get
            {
                if(_person == null)  return null;
                else return _person.GetImage;
            }
        }
        public void Dispose()
        {
            if (_person != null)
            {
                _person.Remove();
            }
        }
        #region person
        internal class Person
        {
            /// <summary>
            /// Static table used by every element; Reference and Remove lock on it while reading or
            /// changing counts and entries.
            /// </summary>
            private static Dictionary<int, Person> persons = new Dictionary<int, Person>();
            /// <summary>
            /// Starts at 1 because the call in Reference that creates the entry counts as its first
            /// reference.
            /// </summary>
            int _count = 1;
            bool _hasimage;
            public Personnel _personObject;
            byte[] _imageBytes;

            private Person(Personnel pObject)
            {
                _personObject = pObject;
                if (_personObject.PrimaryPortrait != null) _hasimage = true;
                _imageBytes = pObject.PrimaryPortrait;
            }
            public void Remove()
            {
                if (this._personObject == null) return;
                lock (persons)
                {
                    _count--;

                    // Two elements for ID 5 give a count of 2; the first Remove leaves 1 and keeps
                    // the entry, and the second drops it from the table.
                    if (_count <= 0)
                    {
                        persons.Remove(this._personObject.ObjectID);
                    }
                }
            }
            public static Person Reference(Personnel pObject)
            {
                if (pObject == null) return null;
                lock (persons)
                {
                    if (persons.ContainsKey(pObject.ObjectID))
                    {
                        Person p = persons[pObject.ObjectID];
                        p._count++;
                        // Only name and partition are refreshed from the newest swipe; every other
                        // field, the portrait included, stays from the first object registered.
                        p._personObject.Name = pObject.Name;
                        p._personObject.PartitionID = pObject.PartitionID;
                        return p;
                    }
                    else
                    {
                        Person p = new Person(pObject);
                        persons.Add(pObject.ObjectID, p);
                        return p;
                    }
                }
            }
            public static void ClearImage(int objectID)
            {
                // An ID that isn't in the table is ignored.
                if (persons.ContainsKey(objectID))
                {
                    var p = persons[objectID];
                    p._imageBytes = null;
                }
            }

            public BitmapImage GetImage
            {
                get
                {
                    if (_hasimage) _hasimage = true;
                    // A new image is decoded on every read; nothing is cached here.
                    return CoreUtilities.LoadImage(_personObject.PrimaryPortraitThumbnailImage);
                }
            }

        }
        #endregion
}

}
