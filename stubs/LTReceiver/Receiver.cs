// Stand-in for the partner's live-ticker receiver service, which is outside this repository.
// It answers the connection test with the current date and time, accepts the routes that
// LTReceiverApiClient sends to with 200, prints each request (method, path, body) on one line,
// and, when given credentials, answers 401 to a request that lacks them.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace LTReceiver
{
    public sealed class Receiver
    {
        static readonly Regex s_Post = new Regex(@"^\d+/(gameinfo|lineup|event|gameclock|gametime)$");
        static readonly Regex s_Entry = new Regex(@"^\d+/event/\d+$");

        readonly HttpListener _listener = new HttpListener();
        readonly string _basePath;
        readonly string _authHeader;
        readonly string _authValue;
        readonly TextWriter _output;

        /// <summary>
        /// AuthHeader and AuthValue are the header every request must carry; null for none.
        /// </summary>
        public Receiver(string BaseUrl, string AuthHeader, string AuthValue, TextWriter Output)
        {
            if (!BaseUrl.EndsWith("/")) BaseUrl += "/";
            _listener.Prefixes.Add(BaseUrl);
            _basePath = new Uri(BaseUrl).AbsolutePath;
            _authHeader = AuthHeader;
            _authValue = AuthValue;
            _output = TextWriter.Synchronized(Output);
        }

        public static string BasicAuthValue(string User, string Password)
        {
            return "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(User + ":" + Password));
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = await _listener.GetContextAsync(); }
                    catch (Exception) { return; }
                    Answer(context);
                }
            });
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Answer(HttpListenerContext Context)
        {
            var request = Context.Request;
            string body;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) body = reader.ReadToEnd();
            string path = request.Url.AbsolutePath.StartsWith(_basePath) ? request.Url.AbsolutePath.Substring(_basePath.Length).TrimEnd('/') : "";
            _output.WriteLine("{0} {1} {2}", request.HttpMethod, path, body);

            int status = 404;
            string answer = "";
            if (_authHeader != null && request.Headers[_authHeader] != _authValue) status = 401;
            else if (request.HttpMethod == "GET" && path == "connectiontest") { status = 200; answer = DateTime.Now.ToString("s"); }
            else if (request.HttpMethod == "POST" && s_Post.IsMatch(path)) status = 200;
            else if ((request.HttpMethod == "PUT" || request.HttpMethod == "DELETE") && s_Entry.IsMatch(path)) status = 200;

            byte[] bytes = Encoding.UTF8.GetBytes(answer);
            Context.Response.StatusCode = status;
            Context.Response.ContentLength64 = bytes.Length;
            Context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            Context.Response.Close();
        }
    }
}
