// Stand-in for the ServiceStack client, which no registry here serves: only the members this project calls. A request
// goes out as JSON under a fresh AES key, itself encrypted with the server's RSA public key, and its reply comes back under that key.
namespace ServiceStack
{
    #region Interfaces

    public interface IReturn<T>
    {
    }

    public interface IEncryptedClient
    {
        TResponse Get<TResponse>(IReturn<TResponse> request);
        TResponse Post<TResponse>(IReturn<TResponse> request);
    }

    #endregion

    #region Clients

    public class JsonServiceClient
    {
        private static readonly System.Net.Http.HttpClient Http = new System.Net.Http.HttpClient();
        private readonly string _baseUrl;

        public JsonServiceClient(string baseUrl)
        {
            _baseUrl = baseUrl.TrimEnd('/');
        }

        public T Get<T>(string relativeUrl)
        {
            return System.Text.Json.JsonSerializer.Deserialize<T>(Send(System.Net.Http.HttpMethod.Get, relativeUrl, null));
        }

        public IEncryptedClient GetEncryptedClient(string publicKey)
        {
            return new EncryptedServiceClient(this, publicKey);
        }

        internal byte[] Send(System.Net.Http.HttpMethod method, string relativeUrl, System.Net.Http.HttpContent content)
        {
            var request = new System.Net.Http.HttpRequestMessage(method, _baseUrl + relativeUrl) { Content = content };
            using var response = Http.Send(request);
            // A failed status throws HttpRequestException in this stub, where the ServiceStack
            // client throws WebServiceException carrying the server's error details.
            response.EnsureSuccessStatusCode();
            return response.Content.ReadAsByteArrayAsync().GetAwaiter().GetResult();
        }
    }

    internal class EncryptedServiceClient : IEncryptedClient
    {
        private readonly JsonServiceClient _client;
        private readonly System.Security.Cryptography.RSA _publicKey = System.Security.Cryptography.RSA.Create();

        public EncryptedServiceClient(JsonServiceClient client, string publicKey)
        {
            _client = client;
            _publicKey.ImportFromPem(publicKey);
        }

        public TResponse Get<TResponse>(IReturn<TResponse> request)
        {
            return Send<TResponse>("GET", request);
        }

        public TResponse Post<TResponse>(IReturn<TResponse> request)
        {
            return Send<TResponse>("POST", request);
        }

        private TResponse Send<TResponse>(string verb, object request)
        {
            using var aes = System.Security.Cryptography.Aes.Create();
            var message = System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(new { Verb = verb, Type = request.GetType().FullName, Body = request });
            var envelope = new
            {
                EncryptedSymmetricKey = System.Convert.ToBase64String(_publicKey.Encrypt(aes.Key, System.Security.Cryptography.RSAEncryptionPadding.OaepSHA256)),
                EncryptedBody = System.Convert.ToBase64String([.. aes.IV, .. aes.EncryptCbc(message, aes.IV)]),
            };
            var reply = _client.Send(System.Net.Http.HttpMethod.Post, "/encryptedmessage", new System.Net.Http.ByteArrayContent(System.Text.Json.JsonSerializer.SerializeToUtf8Bytes(envelope)));
            return System.Text.Json.JsonSerializer.Deserialize<TResponse>(aes.DecryptCbc(reply[16..], reply[..16]));
        }
    }

    #endregion
}
