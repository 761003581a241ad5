namespace LanneDex.CrossFire.Common.ObjectDefinitions
{
	using LanneDex.CrossFire.Common.Core;
    using System;
    using System.Runtime.InteropServices;

    /// <summary><para>Provides each object that can be an event causer with necessary information</para>  It is difference between persistent objects and Causers.
    /// Causers can be persistent (example is the Door object) or non
    /// persistent and created temporary than destroyed (example is the
    /// Unit object). 
    /// Causer object doesn't need to be a DataServiceObject.
    /// It reduces the amount of the genarated code though.
    /// Interface with the following method has been replaced by properties
    /// to avoid ambiguity.    int GetCauserObjectID();    System.Type GetCauserClassType();
    /// These old-style methods can be implemented by an object which
    /// support IDataService interface and this interface by delegation
    /// as follows
    /// <para>    int GetCauserObjectID() 
    ///     { return ObjectID; } // Call IDataService.ObjectID
    ///     System.Type GetCauserClassType()
    ///     { return GetType(); } // Call Object.GetType</para></summary>
    [Guid("C4507688-D561-4A46-8A49-7F1440C1EDA0")]
	[ComVisible(true)]
	public interface ICauser
	{
        
        /// <summary><para>Get/Set the object's CauserClassType property</para></summary>
        System.Type CauserClassType { get; }
        
        /// <summary><para>Get/Set the object's CauserObjectID property</para></summary>
        int CauserObjectID { get; }
        
        /// <summary><para>Get/Set the object's Priority property</para></summary>
        int Priority { get; }
        
        /// <summary><para>Get/Set the object's CauserObjectKey property</para></summary>
        LanneDex.CrossFire.Common.Core.ObjectKey CauserObjectKey { get; }
        
        /// <summary><para>Get/Set the object's Name property</para></summary>
        string Name { get; }
    }
}
