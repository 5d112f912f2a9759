// Stand-in for the Prime application server, written from this repository's callers: the ASMX service
// <url>/Service/Info.asmx that the client's login asks for GetServerInformation (SOAP 1.1, namespace http://prime.de/).
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Linq;
using Prime.DataObjects;

namespace PrimeServer
{
    /// <summary>
    /// Answers GetServerInformation with the server's clock and the version it was started with
    /// (the client's WebService/ServerInfo: Autologin, Major, MinClientRevision, Minor, Revision, ServerTime). ServerTime is
    /// the UTC clock written without zone, because LoginController compares it with DateTime.UtcNow and a zone mark
    /// would make the client's XmlSerializer shift it into local time.
    /// </summary>
    public class InfoService
    {
        const string Soap11 = "http://schemas.xmlsoap.org/soap/envelope/";
        const string PrimeNamespace = "http://prime.de/";
        readonly ServerVersion version;
        readonly DataStore store;

        public InfoService(ServerVersion version, DataStore store)
        {
            this.version = version;
            this.store = store;
        }

        public void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            if (request.HttpMethod != "POST")
            {
                Send(context, 200, "text/plain; charset=utf-8", "Info: operation GetServerInformation (SOAP 1.1, namespace " + PrimeNamespace + ").");
                return;
            }
            XDocument envelope;
            using (var reader = new StreamReader(request.InputStream, Encoding.UTF8)) envelope = XDocument.Parse(reader.ReadToEnd());
            var operation = envelope.Root.Element(XName.Get("Body", Soap11))?.Elements().GetEnumerator();
            if (operation == null || !operation.MoveNext() || operation.Current.Name.LocalName != "GetServerInformation")
            {
                Send(context, 500, "text/xml; charset=utf-8", Fault("Info.asmx answers only GetServerInformation."));
                return;
            }
            var ns = operation.Current.Name.Namespace;
            var settings = store.Single<PrimeSettingsData>();
            var result = new XElement(ns + "GetServerInformationResult",
                new XElement(ns + "Autologin", settings != null && settings.AutoLogin ? "true" : "false"),
                new XElement(ns + "Major", version.Major),
                new XElement(ns + "MinClientRevision", version.MinClientRevision),
                new XElement(ns + "Minor", version.Minor),
                new XElement(ns + "Revision", version.Revision),
                new XElement(ns + "ServerTime", DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ss.fffffff")));
            var body = new XElement(XName.Get("Envelope", Soap11), new XAttribute(XNamespace.Xmlns + "soap", Soap11),
                new XElement(XName.Get("Body", Soap11), new XElement(ns + "GetServerInformationResponse", result)));
            Send(context, 200, "text/xml; charset=utf-8", "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + body.ToString(SaveOptions.DisableFormatting));
        }

        static string Fault(string text)
        {
            return new XElement(XName.Get("Envelope", Soap11), new XAttribute(XNamespace.Xmlns + "soap", Soap11),
                new XElement(XName.Get("Body", Soap11), new XElement(XName.Get("Fault", Soap11),
                    new XElement("faultcode", "soap:Client"), new XElement("faultstring", text)))).ToString(SaveOptions.DisableFormatting);
        }

        static void Send(HttpListenerContext context, int status, string contentType, string text)
        {
            HttpRouter.Send(context.Response, status, contentType, Encoding.UTF8.GetBytes(text));
        }
    }

    /// <summary>The version numbers the server reports (command line --version, --min-client-revision).</summary>
    public class ServerVersion
    {
        public int Major = 1, Minor = 0, Revision = 45, MinClientRevision;
    }
}
