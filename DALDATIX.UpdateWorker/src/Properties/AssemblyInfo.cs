using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Workers.Tests")]
