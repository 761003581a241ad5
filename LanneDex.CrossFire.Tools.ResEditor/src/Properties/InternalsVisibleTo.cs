[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ResEditor.Tests")]
