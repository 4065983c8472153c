/*
 * Stand-in (see Program.cs): one module as the data file describes it, and what it holds while it
 * runs: its account, the sessions logged in, the certificates installed and which certificate
 * serves which protocol.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.NetworkInformation;
using Newtonsoft.Json;

namespace ModuleStandIn
{
	public class StandInModule
	{
		public string Description { get; set; }

		[JsonIgnore]
		public IPAddress IpAddress { get; private set; } = IPAddress.Any;

		[JsonProperty("ipAddress")]
		public string IpAddressText
		{
			get => IpAddress.ToString();
			set => IpAddress = IPAddress.Parse(value);
		}

		[JsonIgnore]
		public PhysicalAddress MacId { get; private set; }

		[JsonProperty("macId")]
		public string MacIdText
		{
			get => MacId.ToString();
			set => MacId = PhysicalAddress.Parse(value);
		}

		/// <summary>
		/// The security protocols the module supports, with the number of certificates each takes; null for a
		/// module that gives no security information.
		/// </summary>
		public Dictionary<string, int> Protocols { get; set; }

		public string Username { get; set; }

		public string Password { get; set; }

		/// <summary>
		/// The thumbprint of the certificate that serves each protocol.
		/// </summary>
		public Dictionary<string, string> Assignments { get; set; } = new Dictionary<string, string>();

		/// <summary>
		/// The thumbprints of the installed certificates.
		/// </summary>
		[JsonIgnore]
		public HashSet<string> Certificates { get; } = new HashSet<string>();

		[JsonIgnore]
		public HashSet<string> Sessions { get; } = new HashSet<string>();

		[JsonIgnore]
		public bool HasAccount => Username != null;
	}
}
