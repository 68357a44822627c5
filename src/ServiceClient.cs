/*
 * Service holds one ServiceClient. The client's constructor fetches the server's public key with a
 * plain GET to /publickey and wraps a JsonServiceClient in ServiceStack's encrypted client, so
 * construction needs the server to be reachable.
 */
namespace Client.Services
{
    #region Connection

    public partial class Service
    {
        private readonly ServiceClient _service;

        public Service(string baseUrl)
        {
            _service = new ServiceClient(baseUrl);
        }
    }

    public class ServiceClient
    {
        public ServiceClient(string baseUrl)
        {
            var client = new ServiceStack.JsonServiceClient(baseUrl);
            EncryptedClient = client.GetEncryptedClient(client.Get<string>("/publickey"));
        }

        public ServiceStack.IEncryptedClient EncryptedClient { get; }
    }

    #endregion
}
