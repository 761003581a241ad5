using System;

namespace LanneDex.NextGen.Client.ClientComponents
{
    /// <summary>
    /// Names the template that an edit control's class stands for: its group, class and display
    /// names and its identifier.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class TemplateClassAttribute : Attribute
    {
        public TemplateClassAttribute(string group, string className, string displayName, string id)
        {
            Group = group;
            ClassName = className;
            DisplayName = displayName;
            Id = new Guid(id);
        }

        public string Group { get; private set; }

        public string ClassName { get; private set; }

        public string DisplayName { get; private set; }

        public Guid Id { get; private set; }
    }
}
