using System.Reflection;
using System.Runtime.CompilerServices;

// The version the installation's registry value gives (stubs/registry); the About box shows it.
[assembly: AssemblyVersion("1.0.0.0")]

// The suite's tests reach the view-model, the CSV model and the grid.
[assembly: InternalsVisibleTo("Tests")]
