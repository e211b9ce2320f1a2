using System.Reflection;
using NationalInstruments.Internal;

[assembly: AssemblyVersion(MStudioAssemblyInfo.Version)]
