/*
 * Declares the abstract base for personnel objects. Subclasses supply Name and ObjectKey, and the
 * static PlatformClassType tells callers which concrete class implements them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using LanneDex.CrossFire.Common.Core;
using LanneDex.CrossFire.Common.DataServiceLayer;
using LanneDex.CrossFire.Common.Shared;
using LanneDex.NextGen.Common.SecurityObjectDefinitions;
using LanneDex.NextGen.Common.LogMessageFormats;
using LanneDex.CrossFire.Server.DataServiceLayer;
using LanneDex.CrossFire.Common.ClientInterfaceLayer;
using LanneDex.CrossFire.Common.Interfaces;
using LanneDex.CrossFire.Common.ObjectDefinitions;
using LanneDex.CrossFire.Common.Objects;
using LanneDex.CrossFire.Common.VideoObjects;
using LanneDex.CrossFire.Common.VideoObjectDefinitions;
using LanneDex.CrossFire.Common.Misc;
using LanneDex.NextGen.Common.SecurityObjects.Properties;
using CCUREIDBadgeData;

namespace LanneDex.NextGen.Common.SecurityObjects
{
    #region PersonnelBase
    public abstract class PersonnelBase
    {
        #region Properties

#region IObject Members

        public abstract string Name { get; }

        public abstract ObjectKey ObjectKey { get; }

#endregion

        #endregion

        /// <summary>
        /// Returns the class type of the platform plugin implementing the concrete Object
        /// </summary>
        public static Type PlatformClassType
        {
            get
            {
                // Always the Personnel type, whichever subclass the call goes through, because the
                // property is static.
                return typeof(Personnel);
            }
        }
    }

    #endregion
}
