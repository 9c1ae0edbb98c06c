using System.Runtime.CompilerServices;

// The suite's tests (tests/HandheldSettings) read firmware files through Ehx and EncDidHex.
[assembly: InternalsVisibleTo("Tests")]
