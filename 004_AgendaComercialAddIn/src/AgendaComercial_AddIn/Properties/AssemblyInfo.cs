using System.Runtime.CompilerServices;

// Las pruebas (tests/AddInTests.cs) comprueban el usuario y la oficina actuales de OutlookManager.
[assembly: InternalsVisibleTo("Tests")]
