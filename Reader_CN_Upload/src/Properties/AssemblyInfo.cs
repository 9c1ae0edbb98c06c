using System.Runtime.CompilerServices;

// The suite's tests (tests/ReaderCNUpload) drive the uploader's view model.
[assembly: InternalsVisibleTo("Tests")]
