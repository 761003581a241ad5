using System;

namespace LanneDex.NextGen.Common.Actions
{
    /// <summary>
    /// Names the client editor of an action: the editor's kind, the configuration type string that
    /// the editor and the action share, and the type of object the action works on.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class ActionEditorAttribute : Attribute
    {
        public string CustomEditor { get; set; }

        public string ConfigurationType { get; set; }

        public string ObjectType { get; set; }
    }
}
