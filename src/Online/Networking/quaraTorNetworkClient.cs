using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using RestSharp;
using quaviVio.DataModel;
using quaviVio.DataSync;

namespace quaviVio.Online.Networking
{
    /// <summary>
    /// The online service's HTTP client, at the address the OnlineServiceAddress setting names.
    /// Requests and replies are JSON, written and read by NewtonsoftJsonSerializer. Every request
    /// records in DataSyncManager.internetAvailable whether the service answered.
    /// </summary>
    public class quaraTorNetworkClient
    {
        public static quaraTorNetworkClient Instance { get; } = new quaraTorNetworkClient();

        private readonly NewtonsoftJsonSerializer serializer = NewtonsoftJsonSerializer.Default;
        private string accessToken;

        /// <summary>
        /// Whether a sign-in holds; the service refusing the token clears it.
        /// </summary>
        public bool signedIn
        {
            get { return accessToken != null; }
        }

        /// <summary>
        /// Sends one request and returns the reply read as T, or null when the service did not
        /// answer or answered with an error, which is written to the console.
        /// </summary>
        private T Execute<T>(string resource, Method method, object body) where T : class, new()
        {
            RestClient client = new RestClient(Properties.Settings.Default.OnlineServiceAddress);
            client.AddHandler("application/json", () => serializer);
            RestRequest request = new RestRequest(resource, method) { JsonSerializer = serializer };
            if (accessToken != null)
                request.AddHeader("Authorization", "Bearer " + accessToken);
            if (body != null)
                request.AddJsonBody(body);

            IRestResponse<T> response = client.Execute<T>(request);
            DataSyncManager.Instance.internetAvailable = response.ResponseStatus == ResponseStatus.Completed;
            if (response.IsSuccessful)
                return response.Data;

            if (response.StatusCode == HttpStatusCode.Unauthorized)
                accessToken = null;
            NetworkErrorClass error = response.ResponseStatus == ResponseStatus.Completed ? serializer.Deserialize<NetworkErrorClass>(response) : null;
            Console.WriteLine("Online service, " + resource + ": " + (error != null ? error.description : response.ErrorMessage));
            return null;
        }

        /// <summary>
        /// Signs in with the account's email and password; true when the service let us in.
        /// </summary>
        public bool SignIn(string email, string password)
        {
            accessToken = null;
            LoginResultClass result = Execute<LoginResultClass>("login", Method.POST, new { email, password });
            accessToken = result?.access_token;
            return signedIn;
        }

        /// <summary>
        /// The signed-in customer's record, or null.
        /// </summary>
        public CustomerOnlineContainerClass CurrentCustomer()
        {
            return Execute<OnlineCustomersClass>("customer", Method.GET, null)?.customer?.FirstOrDefault();
        }

        /// <summary>
        /// Sends the customer's settings; the service keeps its own security flags.
        /// </summary>
        public CustomerOnlineContainerClass UpdateCustomer(CustomerOnlineContainerClass customer)
        {
            OnlineCustomersClass customers = new OnlineCustomersClass { customer = new List<CustomerOnlineContainerClass> { customer } };
            return Execute<OnlineCustomersClass>("customer", Method.POST, customers)?.customer?.FirstOrDefault();
        }

        /// <summary>
        /// The records of one table (resource "users", "slips", ...) changed after since, the
        /// modified_at of the last one seen; all of them when since is null.
        /// </summary>
        public T Download<T>(string resource, string since) where T : class, new()
        {
            return Execute<T>(resource + "?since=" + Uri.EscapeDataString(since ?? ""), Method.GET, null);
        }

        /// <summary>
        /// Stores the slips online and returns them in the same order, new ones with their online
        /// id and TID.
        /// </summary>
        public OnlineSlipsClass UploadSlips(OnlineSlipsClass slips)
        {
            return Execute<OnlineSlipsClass>("slips", Method.POST, slips);
        }

        /// <summary>
        /// Deletes one slip online by its online id; true when the service deleted it.
        /// </summary>
        public bool DeleteSlip(SlipDataClass slip)
        {
            DeleteResponseClass response = Execute<DeleteResponseClass>("slips/" + Uri.EscapeDataString(slip.onlineId), Method.DELETE, null);
            return response?.result != null && response.result.deleted;
        }

        /// <summary>
        /// The codes of the tables that other sign-ins reported changed since the last call, or
        /// null when the service did not answer.
        /// </summary>
        public List<string> ChangedTables()
        {
            return Execute<DataChangedClass>("changes", Method.GET, null)?.tables;
        }

        /// <summary>
        /// Tells the other sign-ins that a table changed.
        /// </summary>
        public void PublishTableChanged(string table)
        {
            Execute<DataChangedClass>("changes", Method.POST, new DataChangedClass { tables = new List<string> { table } });
        }
    }
}
