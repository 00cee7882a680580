using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ConfigGenerator.Tests")]
