using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading.Tasks;
using TORRELIO.Common;
using Newtonsoft.Json;
using CertificateGenerator.Properties;

namespace CertificateGenerator
{
    public class ModuleCommunication
    {
        /// <summary>
        /// ModuleCommunication communicates with the module using the services of the module web interface.
        /// After the request and the response no further communication with the module can occur.
        /// The raw http communication is hidden from the caller.
        /// Additionally the communication with the module is based upon cookies and cross-site request forgery tokens.
        /// The negotiation about these tokens is hidden from the caller.
        /// </summary>

        private readonly IPAddress ipAddress;
        private static readonly RNGCryptoServiceProvider rngCsp = new RNGCryptoServiceProvider();
        private static readonly HttpClientHandler handler = new HttpClientHandler()
        {
            CookieContainer = new CookieContainer(),
            UseCookies = true
        };
        private static readonly HttpClient client = new HttpClient(handler);

        private ModuleCommunication(IPAddress ip)
        {
            byte[] random = new byte[32];
            rngCsp.GetBytes(random);
            var csrfToken = Convert.ToBase64String(random);
            this.ipAddress = ip;
            handler.CookieContainer.SetCookies(new Uri(string.Format(Resources.CookieBaseAddress, ip)), string.Format(Resources.CsrfCookieHeader, csrfToken));
        }

        /// <summary>
        /// Create a ModuleCommunication instance and use it to connect to a module
        /// </summary>
        /// <param name="ip">The IP address of the module</param>
        /// <returns>A new ConnectedModule</returns>
        public static async Task<ConnectedModule> Connect(IPAddress ip)
        {
            return await ConnectedModule.Connect(new ModuleCommunication(ip));
        }

        internal async Task<string> SendRequestAndReceiveResponse(string baseAddress, IEnumerable<(string Key, string Value)> keyValues, string errorMessage)
        {
            var uri = new Uri(string.Format(baseAddress, ipAddress));

            var content = new FormUrlEncodedContent(keyValues
                    .Select(item => new KeyValuePair<string, string>(item.Key, item.Value))
                    .Concat(new KeyValuePair<string, string>[] 
                        {new KeyValuePair<string, string>(
                            Resources.CsrfName, handler.CookieContainer.GetCookies(new Uri(string.Format(Resources.CookieBaseAddress, ipAddress))).Cast<Cookie>()
                            .First(item => item.Name == Resources.CsrfName).Value)}
            ));

            HttpResponseMessage response;
            try
            {
                response = await client.PostAsync(uri, content).ConfigureAwait(false);
            }
            catch (Exception exc)
            {
                throw new ModuleCommunicationException(ReasonForFailure.NoResponse, string.Format(errorMessage, Resources.ModuleNotRespondingMessage), exc);
            }
            if (!response.IsSuccessStatusCode)
                throw new ModuleCommunicationException(response.StatusCode == HttpStatusCode.Unauthorized ? 
                    ReasonForFailure.CredentialsCouldNotBeVerified : ReasonForFailure.Other, string.Format(errorMessage, response.ReasonPhrase));
            
            return await response.Content.ReadAsStringAsync().ConfigureAwait(false);
        }
        
        internal static ModuleResponse DeserializeModuleResponseMessage(string responseContent, ReasonForFailure reasonCode, string errorMessageWithDescription, string errorMessageWithoutDescription)
        {
            ModuleResponse deserializedResponse = DeserializeResponseMessage<ModuleResponse>(responseContent, errorMessageWithoutDescription);
            if (deserializedResponse.Result != ModuleResult.Noerror)
                throw new ModuleCommunicationException(reasonCode, string.Format(
                    deserializedResponse.ErrorDesc != null ? errorMessageWithDescription : errorMessageWithoutDescription,
                    deserializedResponse.Result, deserializedResponse.ErrorDesc ));

            return deserializedResponse;
        }

        internal static T DeserializeResponseMessage<T>(string responseContent, string errorMessage)
        {
            var settings = new JsonSerializerSettings
            {
                // the general principle is to be liberal in what you accept,
                // therefore we ignore members which are not contained in T
                MissingMemberHandling = MissingMemberHandling.Ignore
            };
            try
            {
                return JsonConvert.DeserializeObject<T>(responseContent, settings);
            }
            catch (Exception e)
            {
                ModuleErrorResponse errorContent = null;
                try
                {
                    errorContent = JsonConvert.DeserializeObject<ModuleErrorResponse>(responseContent, settings);
                }
                catch (JsonException)
                {
                    // An answer that is not JSON at all has no error code to report.
                }
                throw new ModuleCommunicationException(ReasonForFailure.Other, string.Format(errorMessage, errorContent?.Error), e);
            }
        }
    }
}
