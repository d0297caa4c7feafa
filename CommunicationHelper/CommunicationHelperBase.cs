using System.Configuration;
using CTMS.Constants;
using RestSharp;

namespace CommunicationHelper
{
    /// <summary>
    /// Base of the service clients: posts a request as JSON to the address of the helper's
    /// service, read from appSettings under the Services name, followed by the action.
    /// </summary>
    public abstract class CommunicationHelperBase
    {
        protected abstract Services Service { get; }

        /// <summary>
        /// Returns the reply read as T, or null when the service can't be reached or answers with
        /// an error.
        /// </summary>
        protected T SendRequest<T>(object request, string action) where T : class
        {
            using (var client = new RestClient(ConfigurationManager.AppSettings[Service.ToString()]))
            {
                var response = client.Execute<T>(new RestRequest(action, Method.Post).AddJsonBody(request));
                return response.IsSuccessful ? response.Data : null;
            }
        }
    }
}
