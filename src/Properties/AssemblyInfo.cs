using System.Runtime.CompilerServices;

// Тесты обращаются к внутренним классам Calc и Reg
[assembly: InternalsVisibleTo("GlassCalc.Tests")]
