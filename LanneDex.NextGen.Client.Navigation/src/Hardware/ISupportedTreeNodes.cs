using System;
using System.Collections.Generic;
using System.Drawing;
using LanneDex.CrossFire.Client.Core;

namespace LanneDex.NextGen.Client.Navigation.Hardware
{
    /// <summary>
    /// A plug-in's share of the hardware tree: the HardwarePane's tree extender finds every class
    /// that implements this interface, creates it with its parameterless constructor and adds
    /// what each one answers to its own types, display texts, folder images and orphan types.
    /// </summary>
    public interface ISupportedTreeNodes
    {
        /// <summary>The types that may be created under a node of the given type (null: the root).</summary>
        Type[] SupportedTypesForCreation(Type node);

        /// <summary>The types that may be created under a node, given the component of the selected parent object.</summary>
        Type[] SupportedTypesForCreation(Type node, IClientComponent parentComponent);

        /// <summary>The types shown as children of a node of the given type.</summary>
        Type[] SupportedTypesForNode(Type node);

        /// <summary>The types whose templates may be created under a node of the given type.</summary>
        Type[] SupportedTypesForTemplateCreation(Type node);

        /// <summary>The text of the class folder of a type; blank when the plug-in does not know the type.</summary>
        string GetDisplayTextForType(Type node);

        /// <summary>The class folder images, by image key.</summary>
        IDictionary<string, Image> ClassFoldersImageList { get; }

        /// <summary>The plug-in's types that have no parent in the tree and are still shown.</summary>
        Type[] OrphanTypes { get; }
    }
}
