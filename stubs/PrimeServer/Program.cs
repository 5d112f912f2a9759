// Stand-in for the Prime application server, written from this repository's callers: hosts every service that Prime.Client.ServiceProxy.WCF's
// WcfProxyCache registers at <url>/Service/<Name>.svc, and <url>/Service/Info.asmx.
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading;
using Prime.Client.ServiceProxy.WCF;
using Prime.ServiceContracts;

namespace PrimeServer
{
    public static class Program
    {
        const string Usage = "PrimeServer --url http://127.0.0.1:8080 [--seed seed.xml] [--version 1.0.45] [--min-client-revision 0]";

        public static int Main(string[] args)
        {
            string url = null, seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
            var version = new ServerVersion();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--url": url = args[i + 1].TrimEnd('/'); break;
                    case "--seed": seed = args[i + 1]; break;
                    case "--version":
                        var parts = args[i + 1].Split('.').Select(int.Parse).ToArray();
                        version.Major = parts[0];
                        version.Minor = parts.Length > 1 ? parts[1] : 0;
                        version.Revision = parts.Length > 2 ? parts[2] : 0;
                        break;
                    case "--min-client-revision": version.MinClientRevision = int.Parse(args[i + 1]); break;
                    default: Console.Error.WriteLine(Usage); return 2;
                }
            }
            if (url == null || args.Length % 2 != 0)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            var clock = System.Diagnostics.Stopwatch.StartNew();
            var store = new DataStore();
            Console.WriteLine("Seed: {0} rows from {1}", Seed.Load(store, seed), seed);
            ServiceBase.Dispatcher = new Dispatcher(store);

            var router = new HttpRouter(new Uri(url)) { Info = new InfoService(version, store) };
            var binding = new CustomBinding(new ServerEncodingBindingElement(), new RoutedHttpTransportBindingElement(router) { MaxReceivedMessageSize = int.MaxValue });
            int hosted = 0, withoutContract = 0;
            var contracts = typeof(IUserService).Assembly.GetTypes()
                .Where(t => t.IsInterface && t.Namespace != null && t.Namespace.StartsWith("Prime.ServiceContracts") && t.GetCustomAttributes(typeof(ServiceContractAttribute), false).Length > 0)
                .OrderBy(t => t.Namespace.EndsWith(".Base") ? 1 : 0).ToList();
            foreach (var name in ServiceNames())
            {
                // The contract I<Name> that the client's proxy for that name implements.
                var contract = contracts.FirstOrDefault(t => t.Name == "I" + name);
                var host = contract != null
                    ? new ServiceHost(ServiceTypes.Create(name, contract), new Uri(url + "/Service/" + name + ".svc"))
                    : new ServiceHost(typeof(ServiceWithoutContract), new Uri(url + "/Service/" + name + ".svc"));
                var endpoint = host.AddServiceEndpoint(contract ?? typeof(IServiceWithoutContract), binding, "");
                foreach (var operation in endpoint.Contract.Operations)
                {
                    var serializer = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                    if (serializer != null) serializer.MaxItemsInObjectGraph = int.MaxValue;
                }
                var behavior = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
                behavior.InstanceContextMode = InstanceContextMode.PerCall;
                behavior.ConcurrencyMode = ConcurrencyMode.Multiple;
                var debug = host.Description.Behaviors.Find<ServiceDebugBehavior>();
                debug.HttpHelpPageEnabled = debug.HttpsHelpPageEnabled = false;
                host.Open();
                hosted++;
                if (contract == null) withoutContract++;
            }
            router.Start();
            Console.WriteLine("Hosting {0} services at {1}/Service/<Name>.svc ({2} without a contract in Prime.Common), and {1}/Service/Info.asmx (version {3}.{4}.{5}, min client revision {6}); started in {7:0} s.",
                hosted, url, withoutContract, version.Major, version.Minor, version.Revision, version.MinClientRevision, clock.Elapsed.TotalSeconds);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        /// <summary>The names WcfProxyCache registers in its constructor (its private dictionary "services").</summary>
        static string[] ServiceNames()
        {
            var cache = new WcfProxyCache(TimeSpan.FromMinutes(1), 0, 0, 0, 0, 0, 0, 0, 0, "http://localhost", string.Empty, string.Empty);
            var services = (IDictionary)typeof(WcfProxyCache).GetField("services", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(cache);
            return services.Keys.Cast<string>().ToArray();
        }
    }

    /// <summary>Contract of the names WcfProxyCache registers but Prime.Common has no contract for (no proxy calls
    /// them): every request gets a fault saying so.</summary>
    [ServiceContract(Namespace = "urn:prime-server:without-contract")]
    public interface IServiceWithoutContract
    {
        [OperationContract(Action = "*", ReplyAction = "*")]
        Message Request(Message request);
    }

    public class ServiceWithoutContract : IServiceWithoutContract
    {
        public Message Request(Message request)
        {
            var address = OperationContext.Current.Channel.LocalAddress?.Uri;
            var fault = MessageFault.CreateFault(FaultCode.CreateSenderFaultCode("ActionNotSupported", "http://www.w3.org/2005/08/addressing"),
                "Prime.Common has no service contract for " + address + "; the client has no proxy for it.");
            return Message.CreateMessage(request.Version, fault, "http://www.w3.org/2005/08/addressing/soap/fault");
        }
    }
}
