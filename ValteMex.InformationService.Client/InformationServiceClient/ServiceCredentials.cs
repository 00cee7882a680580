/*
 * Defines how a remote context presents credentials: each strategy writes into its channel
 * factory's ClientCredentials before the channel is created. None changes nothing,
 * UsernameCredentials fills in a user name and password, and WindowsCredential sets a Windows
 * network credential. ApplyTo is internal abstract, so only this assembly can add further
 * strategies.
 */
using System.Net;
using System.ServiceModel.Description;

namespace ValteMex.InformationService.InformationServiceClient
{
    /// <summary>
    /// Credentials a remote context presents to the service.
    /// </summary>
    public abstract class ServiceCredentials
    {
        /// <summary>
        /// This one shared instance is what the context uses when it is given null credentials.
        /// </summary>
        public static readonly ServiceCredentials None = new NoCredentials();

        internal abstract void ApplyTo(ClientCredentials credentials);

        private class NoCredentials : ServiceCredentials
        {
            internal override void ApplyTo(ClientCredentials credentials)
            {
            }
        }
    }

    public class UsernameCredentials : ServiceCredentials
    {
        private readonly string _username;
        private readonly string _password;

        public UsernameCredentials(string username, string password)
        {
            _username = username;
            _password = password;
        }

        internal override void ApplyTo(ClientCredentials credentials)
        {
            credentials.UserName.UserName = _username;
            credentials.UserName.Password = _password;
        }
    }

    public class WindowsCredential : ServiceCredentials
    {
        private readonly NetworkCredential _credential;

        public WindowsCredential(string domain, string username, string password)
        {
            // NetworkCredential takes the user, then the password, then the domain, hence the
            // reordering of this constructor's domain-first arguments.
            _credential = new NetworkCredential(username, password, domain);
        }

        internal override void ApplyTo(ClientCredentials credentials)
        {
            credentials.Windows.ClientCredential = _credential;
        }
    }
}
