// Stand-in for the product's servers: the components service, the report endpoint, the uninstall
// tracking service and the file downloads, all under one localhost base address. It records what
// it is sent so that a person (console) or a test (Reports, UninstallCalls) can check it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Text;
using System.Threading;
using WebCompanionInstaller.UninstallTrackingService;
using WebCompanionInstaller.UpdateService;

namespace Backend
{
    public class ReportRecord
    {
        public ReportRecord(string type, string productId, string body)
        {
            Type = type;
            ProductId = productId;
            Body = body;
        }

        public string Type { get; private set; }
        public string ProductId { get; private set; }
        public string Body { get; private set; }
    }

    public class UninstallCall
    {
        public UninstallCall(string kind, UninstallRequestBase request)
        {
            Kind = kind;
            Request = request;
        }

        // "Error", "Cancel" or "Complete".
        public string Kind { get; private set; }
        public UninstallRequestBase Request { get; private set; }
    }

    public class BackendServer : IDisposable
    {
        private readonly string _packagesFolder;
        private readonly Uri _baseUri;
        private readonly object _lock = new object();
        private readonly List<ReportRecord> _reports = new List<ReportRecord>();
        private readonly List<UninstallCall> _uninstallCalls = new List<UninstallCall>();
        private ServiceHost _componentsHost;
        private ServiceHost _uninstallHost;
        private HttpListener _listener;
        private Thread _listenerThread;

        public BackendServer(string packagesFolder, string baseUrl)
        {
            _packagesFolder = packagesFolder;
            _baseUri = new Uri(baseUrl.EndsWith("/") ? baseUrl : baseUrl + "/");
        }

        public string PackagesFolder
        {
            get { return _packagesFolder; }
        }

        public Uri BaseUri
        {
            get { return _baseUri; }
        }

        // Snapshots, safe to read from any thread.
        public IReadOnlyList<ReportRecord> Reports
        {
            get
            {
                lock (_lock)
                {
                    return _reports.ToArray();
                }
            }
        }

        public IReadOnlyList<UninstallCall> UninstallCalls
        {
            get
            {
                lock (_lock)
                {
                    return _uninstallCalls.ToArray();
                }
            }
        }

        public void Start()
        {
            // Exact: Mono's WCF then listens on the base address's host only (localhost), the same
            // socket the HttpListener below shares; the default (StrongWildcard) takes every address.
            var binding = new BasicHttpBinding { HostNameComparisonMode = HostNameComparisonMode.Exact };

            _componentsHost = new ServiceHost(new ComponentsService(this));
            _componentsHost.AddServiceEndpoint(typeof(ComponentsServiceSoap), binding, new Uri(_baseUri, "ComponentsService.asmx"));
            _componentsHost.Open();

            _uninstallHost = new ServiceHost(new UninstallService(this));
            _uninstallHost.AddServiceEndpoint(typeof(UninstallServiceSoap), binding, new Uri(_baseUri, "UninstallService.asmx"));
            _uninstallHost.Open();

            _listener = new HttpListener();
            _listener.Prefixes.Add(new Uri(_baseUri, "report/").ToString());
            _listener.Prefixes.Add(new Uri(_baseUri, "files/").ToString());
            _listener.Start();
            _listenerThread = new Thread(Listen) { IsBackground = true };
            _listenerThread.Start();
        }

        public void Stop()
        {
            if (_listener != null)
            {
                _listener.Close();
                _listener = null;
            }
            if (_uninstallHost != null)
            {
                _uninstallHost.Close();
                _uninstallHost = null;
            }
            if (_componentsHost != null)
            {
                _componentsHost.Close();
                _componentsHost = null;
            }
        }

        public void Dispose()
        {
            Stop();
        }

        internal void Record(UninstallCall call)
        {
            lock (_lock)
            {
                _uninstallCalls.Add(call);
            }
            Console.WriteLine("uninstall {0}: {1}", call.Kind, UninstallService.Describe(call.Request));
        }

        private void Listen()
        {
            var listener = _listener;
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    // The listener was closed by Stop.
                    return;
                }
                try
                {
                    Handle(context);
                }
                catch (Exception ex)
                {
                    Console.WriteLine("request {0} failed: {1}", context.Request.Url, ex.Message);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Handle(HttpListenerContext context)
        {
            var request = context.Request;
            var path = request.Url.AbsolutePath.Substring(_baseUri.AbsolutePath.Length).Trim('/');
            var parts = path.Split('/');

            if (parts.Length == 1 && parts[0] == "report" && request.HttpMethod == "POST")
            {
                string body;
                using (var reader = new StreamReader(request.InputStream, request.ContentEncoding ?? Encoding.UTF8))
                {
                    body = reader.ReadToEnd();
                }
                var report = new ReportRecord(request.QueryString["Type"], request.QueryString["ProductID"], body);
                lock (_lock)
                {
                    _reports.Add(report);
                }
                Console.WriteLine("report Type={0} ProductID={1}: {2}", report.Type, report.ProductId, report.Body);
                context.Response.StatusCode = 200;
                return;
            }

            if (parts.Length == 3 && parts[0] == "files" && request.HttpMethod == "GET")
            {
                var file = Path.Combine(_packagesFolder, Uri.UnescapeDataString(parts[1]), Uri.UnescapeDataString(parts[2]));
                if (File.Exists(file))
                {
                    var bytes = File.ReadAllBytes(file);
                    context.Response.StatusCode = 200;
                    context.Response.ContentType = "application/octet-stream";
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    Console.WriteLine("file {0}/{1} ({2} bytes)", parts[1], parts[2], bytes.Length);
                    return;
                }
            }

            context.Response.StatusCode = 404;
        }
    }
}
