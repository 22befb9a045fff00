// The Windows service, the helper and their tests set up the core's internal logging and
// metrics singletons themselves.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WorkSpacesService")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("WorkSpacesHelper")]
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Windows.Tests")]
