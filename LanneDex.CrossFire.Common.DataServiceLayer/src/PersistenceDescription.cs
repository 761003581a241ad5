/*
 * Pairs a class-level persistence attribute with a string-keyed map of property attributes, both
 * fixed at construction. The dictionary is stored as passed, so later changes to it by the caller
 * show through PropertyMap.
 */
using System;
using System.Collections.Generic;
using LanneDex.CrossFire.Common.Core;

namespace LanneDex.CrossFire.Common.DataServiceLayer
{
    public class PersistenceDescription
    {
        public PersistenceDescription(PersistentClassAttribute classAttribute, Dictionary<string, PersistentPropertyAttribute> propertyMap)
        {
            ClassAttribute = classAttribute;
            PropertyMap = propertyMap;
        }

        public PersistentClassAttribute ClassAttribute { get; private set; }

        public Dictionary<String, PersistentPropertyAttribute> PropertyMap { get; private set; }
    }

}
