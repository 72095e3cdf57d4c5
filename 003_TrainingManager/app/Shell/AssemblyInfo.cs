using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("TrainingManager.Tests")]
