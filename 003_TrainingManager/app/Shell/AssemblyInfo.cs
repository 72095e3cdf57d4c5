using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("Training Manager")]
[assembly: InternalsVisibleTo("TrainingManager.Tests")]
