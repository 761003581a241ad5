// Stand-in for the Infragistics embeddable editors: an editor with a drop-down of a value list, its owner and the
// owner's settings. They only carry the value list they are given.
namespace Infragistics.Win
{
    public abstract class EmbeddableEditorOwnerBase
    {
    }

    public abstract class EmbeddableEditorBase
    {
        protected EmbeddableEditorBase(EmbeddableEditorOwnerBase defaultOwner)
        {
            DefaultOwner = defaultOwner;
        }

        public EmbeddableEditorOwnerBase DefaultOwner { get; private set; }
    }

    public class EditorWithCombo : EmbeddableEditorBase
    {
        public EditorWithCombo(EmbeddableEditorOwnerBase defaultOwner)
            : base(defaultOwner)
        {
        }
    }
}

namespace Infragistics.Win.UltraWinEditors
{
    public class DefaultEditorOwnerSettings
    {
        public ValueList ValueList { get; set; }
        public System.Type DataType { get; set; }
    }

    public class DefaultEditorOwner : EmbeddableEditorOwnerBase
    {
        public DefaultEditorOwner(DefaultEditorOwnerSettings settings)
        {
            Settings = settings;
        }

        public DefaultEditorOwnerSettings Settings { get; private set; }
    }
}
