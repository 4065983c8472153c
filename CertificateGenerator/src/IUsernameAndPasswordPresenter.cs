/*
 * Holds a username and password and shows a prompt through Show, which returns a bool.
 */
namespace CertificateGenerator
{
	public interface IUsernameAndPasswordPresenter
	{
		string Username { get; set; }
		string Password { get; set; }

		bool Show();
	}
}
