/*
 * Stand-in: the plain text wire format and UDP port of the module scan, shared by the scanner
 * stand-in (HicpScanner) and the module stand-in (stubs/ModuleStandIn). A scan is the request text
 * sent to the broadcast address of an interface; each module answers with one reply line
 * "MODULE;<ip>;<mac>;<description>", the MAC as six hexadecimal bytes joined by '-'.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;

namespace Torrelio.Net.Hicp
{
	internal static class HicpWireFormat
	{
		public const int Port = 43250;

		public const string ScanRequest = "MODULE-SCAN";

		private const string ReplyHead = "MODULE";

		public static string FormatReply(IPAddress ipAddress, PhysicalAddress macId, string description)
		{
			return string.Join(";", ReplyHead, ipAddress, BitConverter.ToString(macId.GetAddressBytes()), description);
		}

		public static bool TryParseReply(string reply, out IPAddress ipAddress, out PhysicalAddress macId, out string description)
		{
			ipAddress = null;
			macId = null;
			description = null;
			var parts = reply.Split(new[] { ';' }, 4);
			if (parts.Length != 4 || parts[0] != ReplyHead || !IPAddress.TryParse(parts[1], out ipAddress))
			{
				return false;
			}

			try
			{
				macId = PhysicalAddress.Parse(parts[2]);
			}
			catch (FormatException)
			{
				return false;
			}

			description = parts[3];
			return true;
		}
	}
}
