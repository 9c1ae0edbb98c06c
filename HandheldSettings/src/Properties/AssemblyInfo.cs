using System.Runtime.CompilerServices;

// The suite's tests (tests/HandheldSettings) drive CmdSum and the wizard's internals.
[assembly: InternalsVisibleTo("Tests")]
