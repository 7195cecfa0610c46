// Start command for the update CDN stand-in (CdnStub.CdnServer):
//   dotnet run --project stubs/Cdn -- <folder> [port]
// Serves <folder> at http://127.0.0.1:<port>/ (port 0 or none: a free port, printed) until the
// process is stopped (Ctrl+C or a signal). stubs/Cdn/tree is the update tree for the start with
// the update check on (version 1.0.1 above the shipped 1.0.0, served at port 8765).
using System;
using System.Threading;
using CdnStub;

if (args.Length < 1)
{
    Console.Error.WriteLine("usage: dotnet run --project stubs/Cdn -- <folder> [port]");
    return 2;
}
var server = new CdnServer(args[0], args.Length > 1 ? int.Parse(args[1]) : 0);
Console.WriteLine("CDN stand-in serving " + server.Root + " at " + server.Url);
Thread.Sleep(Timeout.Infinite);
return 0;
