// Stand-in for the software information web service (SoftwareInformationSoap): a small SOAP 1.1
// responder on this machine that answers GetLatestBuildVersion from its own data:
//   <builds><build appShortName="" packageId="" versionMajor="" versionMinor="" build="" link="" /></builds>
// A component it has no build of gets build 0 and no link.
//   UpdateService.exe [prefix, default http://localhost:8737/] [data file, default builds.xml beside it]
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Xml.Linq;

namespace UpdateService
{
    public class SoftwareInformationService : IDisposable
    {
        public const string DefaultPrefix = "http://localhost:8737/";
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Service = "http://schemas.vendor.example/Tools4Revit/WebServices/SoftwareInformation";

        private readonly HttpListener _listener = new HttpListener();
        private readonly XDocument _builds;

        public SoftwareInformationService(string prefix, XDocument builds)
        {
            _builds = builds;
            _listener.Prefixes.Add(prefix);
            _listener.Start();
            _listener.BeginGetContext(OnRequest, null);
        }

        public static int Main(string[] args)
        {
            var prefix = args.Length > 0 ? args[0] : DefaultPrefix;
            var data = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "builds.xml");
            using (new SoftwareInformationService(prefix, XDocument.Load(data)))
            {
                Console.WriteLine("Update service listening on " + prefix + " (data: " + data + "); stop with Ctrl+C or end of input.");
                while (Console.ReadLine() != null)
                {
                }
            }

            return 0;
        }

        private void OnRequest(IAsyncResult asyncResult)
        {
            HttpListenerContext context;
            try
            {
                context = _listener.EndGetContext(asyncResult);
                _listener.BeginGetContext(OnRequest, null);
            }
            catch (Exception)
            {
                return;
            }

            using (context.Response)
            {
                var request = XDocument.Load(context.Request.InputStream);
                string Value(string name) => request.Descendants().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
                var build = _builds.Root.Elements("build").FirstOrDefault(b =>
                    (string)b.Attribute("appShortName") == Value("appShortName") && (string)b.Attribute("packageId") == Value("packageId")
                    && (string)b.Attribute("versionMajor") == Value("versionMajor") && (string)b.Attribute("versionMinor") == Value("versionMinor"));
                Console.WriteLine("Update service: " + Value("appShortName") + " " + Value("versionMajor") + "." + Value("versionMinor") + " -> " + ((string)build?.Attribute("build") ?? "none"));

                var response = new XDocument(new XElement(Soap + "Envelope", new XElement(Soap + "Body",
                    new XElement(Service + "GetLatestBuildVersionResponse",
                        new XElement(Service + "GetLatestBuildVersionResult", (string)build?.Attribute("build") ?? "0"),
                        new XElement(Service + "downloadLink", (string)build?.Attribute("link") ?? "")))));
                var bytes = Encoding.UTF8.GetBytes(response.ToString(SaveOptions.DisableFormatting));
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = bytes.Length;
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }
}
