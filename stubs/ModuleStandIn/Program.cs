/*
 * Stand-in for the modules (devices) on the network, which can't be had here: a plain program that
 * plays the modules listed in a data file (modules.json beside it, or the file named as its
 * argument) on loopback addresses only. Each module answers the scan of the module-discovery
 * stand-in (stubs/Torrelio.Net) and, where it has an IP address, serves the web API the
 * certificate generator calls over HTTP on port 80 of its address. It runs until it is stopped.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;

namespace ModuleStandIn
{
	internal static class Program
	{
		private static void Main(string[] args)
		{
			var dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "modules.json");
			var modules = JsonConvert.DeserializeObject<StandInModule[]>(File.ReadAllText(dataFile));

			using (var standIn = new ModuleServer(modules))
			{
				standIn.Start();
				foreach (var module in modules)
				{
					Console.WriteLine("{0} at {1} ({2})", module.Description, module.IpAddress, module.MacId);
				}
				Console.WriteLine("The module stand-in runs until it is stopped.");
				Thread.Sleep(Timeout.Infinite);
			}
		}
	}
}
