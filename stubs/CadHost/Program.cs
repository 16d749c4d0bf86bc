// Stand-in for the CAD application that loads the bridge: it opens two drawings in the
// stand-in CAD, loads the bridge (CadEnvironmentProviderHolder), prints what the CAD then
// holds from it, unloads it and prints what is left.
using System;
using System.Linq;
using Prisarix.CadInterop;
using StandInCad;

var cad = new Cad();
cad.OpenDrawing("Drawing1.dwg");
cad.OpenDrawing("Drawing2.dwg");

var bridge = new CadEnvironmentProviderHolder();
Console.WriteLine($"Version check: {(cad.VersionAccepted ? "accepted" : "refused")}; environment handed over: {cad.Connected}");
Console.WriteLine($"Drawings open: {string.Join(", ", cad.Documents.Select(document => document.Name))}");
Console.WriteLine($"Registered by the bridge: {string.Join(", ", cad.Registrations.Values.OrderBy(kind => kind))}");

bridge.Dispose();
Console.WriteLine($"After unloading: {cad.Registrations.Count} registrations left; environment handed over: {cad.Connected}");
return cad.Registrations.Count == 0 && !cad.Connected ? 0 : 1;
