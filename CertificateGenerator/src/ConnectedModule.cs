/*
 * Represents a module that has been reached but not logged into. Connect is the only way to create
 * one; it asks the module whether a first account is configured and stores the answer in
 * AtLeastOneAccountExist. From here a caller either logs in, or creates the first account and then
 * logs in. Both paths yield a LoggedInModule that shares the same ModuleCommunication.
 */
using System.Linq;
using System.Threading.Tasks;

namespace CertificateGenerator
{
	public class ConnectedModule
	{
		private readonly ModuleCommunication moduleCommunication;

		public bool AtLeastOneAccountExist { get; set; }

		private ConnectedModule(ModuleCommunication module)
		{
			moduleCommunication = module;
		}

		internal static async Task<ConnectedModule> Connect(ModuleCommunication module)
		{
			var connectedModule = new ConnectedModule(module);
			connectedModule.AtLeastOneAccountExist = await connectedModule.AccountExist();

			return connectedModule;
		}

		public async Task<LoggedInModule> CreateAccountAndLogin(string username, string password)
		{
			// Account creation completes before the login starts; ConfigureAwait(false) lets both
			// continuations run off the caller's context.
			await CreateAccount(username, password).ConfigureAwait(false);
			return await Login(username, password).ConfigureAwait(false);
		}

		public async Task<LoggedInModule> Login(string username, string password)
		{
			string response = await moduleCommunication.SendRequestAndReceiveResponse(Properties.Resources.LoginBaseAddress,
				new[]
				{
					(Properties.Resources.LoginUsernameName, username),
					(Properties.Resources.LoginPasswordName, password)
				}, Properties.Resources.AuthenticationFailedErrorWithoutDescriptionMessage);

			// Login success is signalled by an empty response; any response text is turned into an
			// authentication failure exception.
			if (!string.IsNullOrEmpty(response))
			{
				throw new ModuleCommunicationException(ReasonForFailure.Other, Properties.Resources.AuthenticationFailedErrorMessage);
			}

			return new LoggedInModule(moduleCommunication);
		}

		private async Task CreateAccount(string username, string password)
		{
			// The response goes to DeserializeModuleResponseMessage with the failure reason and
			// messages; its return value is not used.
			ModuleCommunication.DeserializeModuleResponseMessage(
				await moduleCommunication.SendRequestAndReceiveResponse(Properties.Resources.AddFirstAccountBaseAddress,
					new[]
					{
						(Properties.Resources.AddFirstAccountUserName, username),
						(Properties.Resources.AddFirstAccountPasswordName, password)
					}, Properties.Resources.AddFirstAccountFailedMessage),
				ReasonForFailure.Other,
				Properties.Resources.AddFirstAccountErrorWithDescriptionMessage,
				Properties.Resources.AddFirstAccountErrorWithoutDescriptionMessage);
		}

		private async Task<bool> AccountExist()
		{
			// The request carries no parameters; the answer's account.configured flag becomes the
			// result.
			return ModuleCommunication.DeserializeResponseMessage<FirstAccountResponse>(
					await moduleCommunication.SendRequestAndReceiveResponse(Properties.Resources.ReadStatusForFirstAccount, Enumerable.Empty<(string, string)>(), Properties.Resources.ReadStatusForFirstAccountFailedMessage), Properties.Resources.ReadStatusForFirstAccountErrorWithoutDescriptionMessage)
				.account.configured;
		}
	}
}
