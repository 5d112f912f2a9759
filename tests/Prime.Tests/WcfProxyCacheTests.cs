/*
 * Checks that WcfProxyCache can build a proxy for every GetProxy call written in the client's
 * WebServiceCache source, and that it returns the same instance again for the same name. Each
 * proxy must get its own .svc endpoint, the cache's shared binding and credentials built from user
 * and URL. The binding must carry the constructor's limits. A configured ClearUsernameBinding must
 * keep SOAP 1.2, and an unknown service name must throw.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text.RegularExpressions;
using Prime.Client.ServiceProxy.WCF;
using Prime.ClientInterfaces;
using Prime.Security;
using Prime.ServiceContracts;
using Xunit;

namespace Prime.Tests
{
    public class WcfProxyCacheTests
    {
        private const string Url = "http://localhost:8731/prime";

        private static WcfProxyCache NewCache()
        {
            // The last test reads back 3000 as MaxReceivedMessageSize, 32 as reader MaxDepth and
            // the 30-second span as SendTimeout; the other numbers are not checked here.
            return new WcfProxyCache(TimeSpan.FromSeconds(30), 1000, 2000, 3000, 32, 4000, 5000, 6000, 7000, Url, "anna", "hash");
        }

        /// <summary>
        /// Reads every GetProxy call of the client's WebServiceCache and asks the cache for the same
        /// proxy, contract and name; no channel is opened, so no server is needed.
        /// </summary>
        [Fact]
        public void HandsOutAProxyForEveryServiceThatWebServiceCacheNames()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Climbs from the test output folder to the first ancestor holding a "Prime" folder;
            // if none exists, dir becomes null and the loop throws.
            while (!Directory.Exists(Path.Combine(dir.FullName, "Prime")))
            {
                dir = dir.Parent;
            }

            var source = File.ReadAllText(Path.Combine(dir.FullName, "Prime", "src", "WebService", "WebServiceCache.cs"));
            // Each match captures proxy type, contract and service name, so GetProxy<FooProxy,
            // IFoo>("Foo") gives the groups FooProxy, IFoo and Foo.
            var calls = Regex.Matches(source, @"GetProxy<(\w+),\s*(\w+)>\(""(\w+)""\)").Cast<Match>().ToList();
            // Without this, a regex that matched nothing would leave the loop empty and the test
            // would pass vacuously.
            Assert.NotEmpty(calls);

            var cache = NewCache();
            var proxyTypes = typeof(WcfProxyCache).Assembly.GetTypes();
            var contracts = typeof(IClientProxyBase).Assembly.GetTypes()
                .Where(t => t.IsInterface && (t.Namespace == "Prime.ServiceContracts" || t.Namespace == "Prime.ServiceContracts.Implementation"))
                .ToList();
            // Picks the overload with two type parameters so it can be closed over the types named
            // in each call.
            var getProxy = typeof(WcfProxyCache).GetMethods().Single(m => m.Name == "GetProxy" && m.GetGenericArguments().Length == 2);
            const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;

            foreach (var call in calls)
            {
                var name = call.Groups[3].Value;
                var proxyType = proxyTypes.Single(t => t.Name == call.Groups[1].Value);
                var typedGetProxy = getProxy.MakeGenericMethod(proxyType, contracts.Single(t => t.Name == call.Groups[2].Value));

                // The cast to the contract happens inside GetProxy, so reaching here means the proxy implements it.
                var proxy = typedGetProxy.Invoke(cache, new object[] { name });
                Assert.IsType(proxyType, proxy);
                // A second call with the same name must return the same object, which shows
                // proxies are cached per name.
                Assert.Same(proxy, typedGetProxy.Invoke(cache, new object[] { name }));

                var clientBase = proxyType;
                // The endpoint field and Binding property are non-public members of the closed
                // ClientProxyBase<T>, so the loop climbs base types until it reaches that type.
                while (!clientBase.IsGenericType || clientBase.GetGenericTypeDefinition() != typeof(ClientProxyBase<>))
                {
                    clientBase = clientBase.BaseType;
                }

                var address = (EndpointAddress)clientBase.GetField("endPointAddress", Hidden).GetValue(proxy);
                Assert.Equal(new Uri(Url + "/Service/" + name + ".svc"), address.Uri);
                Assert.Same(cache.DefaultBinding, clientBase.GetProperty("Binding", Hidden).GetValue(proxy));
                Assert.Equal("anna@" + Url, ((IClientProxyBase)proxy).ClientCredentials.UserName.UserName);
            }

            var binding = Assert.IsType<ClearUsernameBinding>(cache.DefaultBinding);
            Assert.Equal(3000, binding.MaxReceivedMessageSize);
            Assert.Equal(32, binding.ReaderQuotas.MaxDepth);
            Assert.Equal(TimeSpan.FromSeconds(30), binding.SendTimeout);
        }

        [Fact]
        public void ConfiguredBindingWithoutMessageVersionKeepsSoap12()
        {
            var binding = new ClearUsernameBinding();
            new ClearUsernameBindingElement().ApplyConfiguration(binding);

            // With no message version set in configuration, the binary encoder must still produce
            // SOAP 1.2 envelopes.
            Assert.Equal(EnvelopeVersion.Soap12, binding.CreateBindingElements().Find<BinaryMessageEncodingBindingElement>().MessageVersion.Envelope);
        }

        [Fact]
        public void UnregisteredNameIsNotImplemented()
        {
            // Assert.Throws matches the exact type, so a subclass of Exception would fail this
            // test.
            var error = Assert.Throws<Exception>(() => NewCache().GetProxy<AbsenceTypeServiceProxy, IAbsenceTypeService>("NoSuchService"));
            Assert.Equal("ServiceProxy: 'NoSuchService' is not implemented", error.Message);
        }
    }
}
