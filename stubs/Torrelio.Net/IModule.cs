/*
 * Stand-in (see HicpScanner.cs): a module found on the network, and the data of the event that
 * reports it.
 */
using System;

namespace Torrelio.Net.Module
{
	public interface IModule
	{
	}

	public class ModuleDetectedEventArgs<T> : EventArgs
		where T : IModule
	{
		public T DetectedModule { get; }

		public ModuleDetectedEventArgs(T detectedModule)
		{
			DetectedModule = detectedModule;
		}
	}
}
