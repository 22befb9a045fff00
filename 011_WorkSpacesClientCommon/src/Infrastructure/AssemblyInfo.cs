// The Windows service, the helper and their tests set up the core's internal logging and
// metrics singletons themselves.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WorkSpacesClient.Service")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WorkSpacesClient.Helper")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Windows.Tests")]
