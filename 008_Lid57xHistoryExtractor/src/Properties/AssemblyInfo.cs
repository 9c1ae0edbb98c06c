using System.Runtime.CompilerServices;

// The suite's tests reach the view-model, the CSV model and the grid.
[assembly: InternalsVisibleTo("Tests")]
