/*
 * Stand-in for the maker's module-discovery library, which can't be had: only the members the
 * certificate generator calls. A scan sends the request of HicpWireFormat over UDP to the broadcast
 * address of each chosen loopback interface (other interfaces are skipped, so nothing leaves the
 * machine) and raises ModuleDetected once for each reply that parses, as the replies come in, until
 * the next scan or Dispose.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Torrelio.Net.Module;

namespace Torrelio.Net.Hicp
{
	public enum HicpResult
	{
		Ok,
		SocketError
	}

	/// <summary>
	/// A module that answered a scan.
	/// </summary>
	public class ShicpModule : IModule
	{
		public string Description { get; }

		public IPAddress IpAddress { get; }

		public PhysicalAddress MacId { get; }

		public ShicpModule(string description, IPAddress ipAddress, PhysicalAddress macId)
		{
			Description = description;
			IpAddress = ipAddress;
			MacId = macId;
		}
	}

	/// <summary>
	/// Scans the network for modules.
	/// </summary>
	public sealed class HicpScanner : IDisposable
	{
		private readonly object socketsLock = new object();
		private List<UdpClient> sockets = new List<UdpClient>();

		public event EventHandler<ModuleDetectedEventArgs<IModule>> ModuleDetected;

		public IEnumerable<NetworkInterface> GetNetworkInterfaces()
		{
			return NetworkInterface.GetAllNetworkInterfaces()
				.Where(item => item.OperationalStatus != OperationalStatus.Down && item.Supports(NetworkInterfaceComponent.IPv4))
				.ToList();
		}

		public HicpResult StartScan(IList<NetworkInterface> networkInterfaces)
		{
			if (networkInterfaces == null)
			{
				throw new ArgumentNullException(nameof(networkInterfaces));
			}

			var newSockets = new List<UdpClient>();
			try
			{
				var loopbackAddresses = networkInterfaces
					.Where(item => item != null && item.NetworkInterfaceType == NetworkInterfaceType.Loopback)
					.SelectMany(item => item.GetIPProperties().UnicastAddresses)
					.Where(item => item.Address.AddressFamily == AddressFamily.InterNetwork);
				foreach (var address in loopbackAddresses)
				{
					var socket = new UdpClient(new IPEndPoint(address.Address, 0)) { EnableBroadcast = true };
					newSockets.Add(socket);
					var request = Encoding.UTF8.GetBytes(HicpWireFormat.ScanRequest);
					socket.Send(request, request.Length, new IPEndPoint(GetBroadcastAddress(address.Address, address.IPv4Mask), HicpWireFormat.Port));
				}
			}
			catch (SocketException)
			{
				newSockets.ForEach(item => item.Close());
				return HicpResult.SocketError;
			}

			lock (socketsLock)
			{
				sockets.ForEach(item => item.Close());
				sockets = newSockets;
			}
			newSockets.ForEach(item => Task.Run(() => ReceiveReplies(item)));
			return HicpResult.Ok;
		}

		public void Dispose()
		{
			lock (socketsLock)
			{
				sockets.ForEach(item => item.Close());
				sockets.Clear();
			}
		}

		private static IPAddress GetBroadcastAddress(IPAddress address, IPAddress mask)
		{
			var bytes = address.GetAddressBytes();
			var maskBytes = mask.GetAddressBytes();
			for (var i = 0; i < bytes.Length; i++)
			{
				bytes[i] |= (byte)~maskBytes[i];
			}
			return new IPAddress(bytes);
		}

		private async Task ReceiveReplies(UdpClient socket)
		{
			while (true)
			{
				UdpReceiveResult received;
				try
				{
					received = await socket.ReceiveAsync();
				}
				catch (Exception exc) when (exc is ObjectDisposedException || exc is SocketException)
				{
					return;
				}

				if (HicpWireFormat.TryParseReply(Encoding.UTF8.GetString(received.Buffer), out var ipAddress, out var macId, out var description))
				{
					ModuleDetected?.Invoke(this, new ModuleDetectedEventArgs<IModule>(new ShicpModule(description, ipAddress, macId)));
				}
			}
		}
	}
}
