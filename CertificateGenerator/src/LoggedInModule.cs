/*
 * Represents an authenticated session with a module reached through ModuleCommunication.
 * InstallAndUseCertificate uploads a device certificate and its key, reads which certificates the
 * module currently uses for which protocols, and then sends a full assignment list in which the
 * chosen protocols point at the new certificate and the others keep their current one. Close sends
 * a logout request at most once, after which further installs throw ObjectDisposedException;
 * Dispose starts Close without awaiting it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using CertificateGenerator.Properties;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CertificateGenerator
{
    public class LoggedInModule : IDisposable
    {
        readonly ModuleCommunication moduleCommunication;
        bool isClosed;

        protected virtual void Dispose(bool disposing)
        {
            if (!isClosed)
            {
                if (disposing)
                {
                    Close();
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        internal LoggedInModule(ModuleCommunication module)
        {
            moduleCommunication = module;
        }

        public async Task Close()
        {
            if(isClosed)
            {
                return;
            }

            // Marked closed before the logout request, so a later call returns at once even when
            // the logout failed.
            isClosed = true;

            var logout = await moduleCommunication.SendRequestAndReceiveResponse(Resources.LogoutBaseAddress,
                Enumerable.Empty<(string, string)>(), Resources.LogoutFailedErrorWithoutDescriptionMessage);

            // Any non-empty logout reply is treated as a failure.
            if (!string.IsNullOrEmpty(logout))
            {
                throw new ModuleCommunicationException(ReasonForFailure.Other, Resources.LogoutFailedErrorMessage);
            }
        }

        public async Task InstallAndUseCertificate(Certificate deviceCertificate, ProtocolTypes protocolsToAssign)
        {
            if (isClosed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            try
            {
                await InstallCertificate(deviceCertificate);
            }
            catch (ModuleCommunicationException ex)
            {
                // Only the FaultyCertificate reason is reported as an installation failure; any
                // other module reason becomes CertificateAssignFailed. File read errors are not
                // ModuleCommunicationException and pass through unchanged.
                throw new ModuleCommunicationException(ex.ReasonForFailure == ReasonForFailure.FaultyCertificate ?
                    ReasonForFailure.CertificateInstallationFailed : ReasonForFailure.CertificateAssignFailed,
                    Resources.OperationByUserNotAllowedMessage, ex);
            }

            var alreadyAssignedProtocols = await ReadCurrentlyAssignedCertificates();

            await AssignCertificate(deviceCertificate, GetListOfProtocolNamesToBeAssigned(protocolsToAssign),
                alreadyAssignedProtocols);
        }

        async Task InstallCertificate(Certificate deviceCertificate)
        {
            var certData = File.ReadAllText(deviceCertificate.CertificatePath);
            // The private key is read from a file with a fixed resource name in the same directory
            // as the certificate file.
            var keyData = File.ReadAllText(Path.Combine(Path.GetDirectoryName(deviceCertificate.CertificatePath),
                Resources.CertificateKeyName));

            var responseData = await moduleCommunication.SendRequestAndReceiveResponse(
                Resources.InstallCertificateBaseAddress, new[] 
                {
                    (Resources.DeviceCertName, certData),
                    (Resources.DeviceCertKeyName, keyData)
                }, Resources.InstallCertificateFailedMessage);

            ModuleCommunication.DeserializeModuleResponseMessage(responseData, ReasonForFailure.FaultyCertificate,
                Resources.InstallCertificateErrorWithDescriptionMessage,
                Resources.InstallCertificateErrorWithoutDescriptionMessage);
        }

        async Task AssignCertificate(Certificate deviceCertificate, IEnumerable<string> protocolsToAssign,
            IEnumerable<(string Thumbprint, string Protocol)> alreadyAssignedProtocols)
        {
            var certificateThumbprint = await deviceCertificate.GetThumbprint();
            // For example, requesting only HTTPS while the module uses A for HTTPS and B for MQTT
            // sends the new thumbprint with the HTTPS name plus B with the MQTT name; existing
            // pairs for requested protocols are dropped.
            var responseData = await moduleCommunication.SendRequestAndReceiveResponse(Resources.AssignCertificateBaseAddress,
                protocolsToAssign.Select(item => (certificateThumbprint, item)).Concat(alreadyAssignedProtocols.Where(
                    item => !protocolsToAssign.Contains(item.Protocol)).Select(item => (item.Thumbprint, item.Protocol))),
                Resources.AssignCertificateFailedMessage);

            ModuleCommunication.DeserializeModuleResponseMessage(responseData, ReasonForFailure.FaultyCertificate,
                Resources.AssignCertificateErrorWithDescriptionMessage,
                Resources.AssignCertificateErrorWithoutDescriptionMessage);
        }

        async Task<IEnumerable<(string Thumbprint, string Protocol)>> ReadCurrentlyAssignedCertificates()
        {
            var result = await moduleCommunication.SendRequestAndReceiveResponse(
                Resources.ReadStatusForDevCerts, Enumerable.Empty<(string, string)>(),
                Resources.ReadStatusForDevCertsFailedMessage);

            try
            {
#pragma warning disable RCS1175
                // ToList forces the lazy query to run inside this try, so malformed JSON is
                // wrapped in ModuleCommunicationException instead of surfacing later.
                return GenerateThumbprintProtocolPairs(result).ToList();
#pragma warning restore RCS1175
            }
            catch (Exception ex)
            {
                throw new ModuleCommunicationException(ReasonForFailure.Other,
                    Resources.ReadStatusForDevCertsErrorMessage, ex);
            }
        }

        IEnumerable<(string Thumbprint, string Protocol)> GenerateThumbprintProtocolPairs(string responseData)
        {
            // The reply is a JSON object keyed by thumbprint; each value holds, under the usage
            // key, protocol names mapped to booleans, and only true entries produce a pair. For
            // example, T1 with usage {p1: true, p2: false} yields (T1, p1).
            return ((IEnumerable<KeyValuePair<string, JToken>>)JsonConvert.DeserializeObject(responseData)).Select(item =>
                (item.Key, item.Value[Resources.ReadStatusForDevCertsResponseKeyUsage].Cast<JProperty>())).
                SelectMany(item => item.Item2.Select(entry => (entry.Name, (bool)entry.Value)).Where(entry =>
                entry.Item2).Select(entry => (item.Key, entry.Item1)));
        }

        IEnumerable<string> GetListOfProtocolNamesToBeAssigned(ProtocolTypes protocolsToAssign)
        {
            // Names are yielded in the fixed order HTTPS, MQTT, OPC UA, one for each flag set.
            if (protocolsToAssign.HasFlag(ProtocolTypes.Https))
            {
                yield return Resources.HttpsProtocolName;
            }

            if (protocolsToAssign.HasFlag(ProtocolTypes.Mqtt))
            {
                yield return Resources.MqttProtocolName;
            }

            if (protocolsToAssign.HasFlag(ProtocolTypes.OpcUa))
            {
                yield return Resources.OpcUaProtocolName;
            }
        }
    }
}
