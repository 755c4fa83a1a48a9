using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Quatania.Tests")]
