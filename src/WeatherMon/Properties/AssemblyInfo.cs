using System.Reflection;

[assembly: AssemblyTitle("WeatherMon")]
[assembly: AssemblyProduct("WeatherMon")]
[assembly: AssemblyVersion("1.0.0.0")]
