using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Center.Tests")]
