/*
 * Holds what reflection found for one scanned type: the type, its attributes, and its public
 * properties, methods, members and fields, each paired with their attribute arrays, plus a list of
 * derived types. The constructor sets only the type, so every collection stays null until other
 * code assigns it.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UtilityLibrary
{
    public class AssemblyContentType
    {
        /// <summary>
        /// Neither the constructor nor AssemblyContent.AddAssemblyType sets this, so it stays null
        /// unless assigned.
        /// </summary>
        public AssemblyContent Parent { get; set; }

        public Type AssmType { get; set; }
        public IList<object> AssmTypeAttributes { get; set; }

        public IDictionary<PropertyInfo, object[]> AssmPublicPropertyAttributes { get; set; }
        public PropertyInfo[] AssmPublicProperties { get; set; }

        public IDictionary<MethodInfo, object[]> AssmPublicMethodAttributes { get; set; }
        public MethodInfo[] AssmPublicMethods { get; set; }

        public IDictionary<MemberInfo, object[]> AssmPublicMemberAttributes { get; set; }
        public MemberInfo[] AssmPublicMembers { get; set; }

        public IDictionary<FieldInfo, object[]> AssmPublicFieldAttributes { get; set; }
        public FieldInfo[] AssmPublicFields { get; set; }


        public IList<AssemblyContentType> DerivedTypes { get; set; }

        //*************************************************************
        public AssemblyContentType(Type assmType)
        {
            this.AssmType = assmType;
        }
        //*************************************************************
    }
}
