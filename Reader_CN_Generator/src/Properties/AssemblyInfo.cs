using System.Runtime.CompilerServices;

// The tests drive the main window's view model (internal) as the window does.
[assembly: InternalsVisibleTo("Tests")]
