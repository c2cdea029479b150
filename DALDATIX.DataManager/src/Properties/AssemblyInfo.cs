using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("DataManager.Tests")]
