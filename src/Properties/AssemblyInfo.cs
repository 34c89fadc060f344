using System.Reflection;
using System.Runtime.CompilerServices;

[assembly: AssemblyTitle("GlassCalc")]
[assembly: AssemblyProduct("GlassCalc")]
[assembly: AssemblyVersion("1.0.0.0")]

// Тесты обращаются к внутренним классам Calc и Reg
[assembly: InternalsVisibleTo("GlassCalc.Tests")]
