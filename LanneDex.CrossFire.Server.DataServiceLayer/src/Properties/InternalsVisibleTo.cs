[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("ServerDataService.Tests")]
