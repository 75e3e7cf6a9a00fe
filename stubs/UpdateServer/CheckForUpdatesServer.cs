// A stand-in for the update server, which can't be had here: it listens on localhost and answers
// GET .../CheckForUpdates?productId=&build=&osVersion=&osBuild= by comparing the build it is sent
// with the latest version it was started with.
using System;
using System.Net;
using System.Xml.Serialization;
using UpdateServer.Server.Models;
using Welrizo.Mvc.Models;

namespace UpdateServer
{
    public sealed class CheckForUpdatesServer : IDisposable
    {
        public const int UnknownProductCode = 1;

        public const int BadBuildCode = 2;

        private readonly HttpListener listener = new HttpListener();

        private readonly string productId;

        private readonly Version latestVersion;

        private readonly string name;

        private readonly string downloadUrl;

        public CheckForUpdatesServer(int port, string productId, Version latestVersion, string name, string downloadUrl)
        {
            this.productId = productId;
            this.latestVersion = latestVersion;
            this.name = name;
            this.downloadUrl = downloadUrl;
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
            }
            catch (Exception)
            {
                // The listener was closed.
                return;
            }
            listener.BeginGetContext(OnRequest, null);

            var query = context.Request.QueryString;
            object body;
            if (query["productId"] != productId)
            {
                context.Response.StatusCode = (int)HttpStatusCode.NotFound;
                body = new ErrorCodeResource { Code = UnknownProductCode };
            }
            else if (!Version.TryParse(query["build"], out var build))
            {
                context.Response.StatusCode = (int)HttpStatusCode.BadRequest;
                body = new ErrorCodeResource { Code = BadBuildCode };
            }
            else
            {
                body = new CheckForUpdatesResponse
                {
                    NewVersionAvailable = latestVersion > build,
                    Version = latestVersion.ToString(),
                    Name = name,
                    DownloadUrl = downloadUrl
                };
            }
            Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.Url, context.Response.StatusCode);

            context.Response.ContentType = "application/xml";
            new XmlSerializer(body.GetType()).Serialize(context.Response.OutputStream, body);
            context.Response.Close();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
