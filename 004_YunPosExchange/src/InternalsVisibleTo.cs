using System.Runtime.CompilerServices;

// The console's classes are internal; the tests call them directly.
[assembly: InternalsVisibleTo("FendaRo.Tests")]
