/*
 * Holds one module's display data and works out which protocols it supports and whether each is
 * secured, from protocol information deserialized from JSON. SetInformationAboutProtocols builds a
 * fresh state dictionary and flag set, then swaps both in at the end, so old information is
 * replaced rather than merged. Protocol maps the JSON keys "HTTPS", "OPC UA" and "Secure-MQTT" to
 * ProtocolInformationDetails. A key missing from the JSON leaves its property null, which makes
 * that protocol unsupported.
 */
using System.Collections.Generic;
using System.Drawing;
using Newtonsoft.Json;

namespace CertificateGenerator
{
    public class ProjectedModule
    {
        public IDictionary<ProtocolTypes, ProtocolState> ProtocolStates { get; private set; } = new Dictionary<ProtocolTypes, ProtocolState>();
        public ProtocolTypes SupportedProtocols { get; private set; }

        public ModuleState State { get; set; }

        /// <summary>
        /// informationAboutProtocols must not be null, because its properties are read without a
        /// check.
        /// </summary>
        public void SetInformationAboutProtocols(Protocol informationAboutProtocols)
        {
            var protocolStates = new Dictionary<ProtocolTypes, ProtocolState>();
            var supportedProtocols = ProtocolTypes.None;

            if (informationAboutProtocols.HTTPS != null)
            {
                // Only a count of exactly zero means NotSecured: configured_certs 0 gives
                // NotSecured, and 2 gives Secured.
                protocolStates[ProtocolTypes.Https] = informationAboutProtocols.HTTPS.NumberOfConfiguredCertificates == 0
                    ? ProtocolState.NotSecured
                    : ProtocolState.Secured;

                // Flags accumulate, so JSON holding HTTPS and OPC UA yields Https | OpcUa, with
                // Mqtt left out.
                supportedProtocols |= ProtocolTypes.Https;
            }

            if (informationAboutProtocols.MQTT != null)
            {
                protocolStates[ProtocolTypes.Mqtt] = informationAboutProtocols.MQTT.NumberOfConfiguredCertificates == 0
                    ? ProtocolState.NotSecured
                    : ProtocolState.Secured;

                supportedProtocols |= ProtocolTypes.Mqtt;
            }

            if (informationAboutProtocols.OPCUA != null)
            {
                protocolStates[ProtocolTypes.OpcUa] = informationAboutProtocols.OPCUA.NumberOfConfiguredCertificates == 0
                    ? ProtocolState.NotSecured
                    : ProtocolState.Secured;

                supportedProtocols |= ProtocolTypes.OpcUa;
            }

            // Assigned only after all three checks, so a protocol absent from the new information
            // also disappears from ProtocolStates and SupportedProtocols.
            ProtocolStates = protocolStates;
            SupportedProtocols = supportedProtocols;
        }

        public string Type { get; set; }

        public string IpAddress { get; set; }

        public string MacId { get; set; }

        public string SecurityTextHttps { get; set; }

        public Image SecurityImageHttps { get; set; }

        public string SecurityTextMqtt { get; set; }

        public Image SecurityImageMqtt { get; set; }

        public string SecurityTextOpcUa { get; set; }

        public Image SecurityImageOpcUa { get; set; }
    }

    public class Protocol
    {
        [JsonProperty("HTTPS")]
        public ProtocolInformationDetails HTTPS { get; set; }

        [JsonProperty("OPC UA")]
        public ProtocolInformationDetails OPCUA { get; set; }

        [JsonProperty("Secure-MQTT")]
        public ProtocolInformationDetails MQTT { get; set; }
    }

    public class ProtocolInformationDetails
    {
        [JsonProperty("max_certs")]
        public int MaximumNumberOfCertificates { get; set; }

        [JsonProperty("configured_certs")]
        public int NumberOfConfiguredCertificates { get; set; }
    }
}
