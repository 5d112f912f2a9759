/*
 * Wraps a WCF service contract T so that each call opens a fresh channel, adds the stored password
 * as a "token" message header, runs the caller's delegate against the channel and then tears the
 * channel down. All channels come from one ChannelFactory per proxy instance. The factory is built
 * lazily, either from an explicit binding and address set by a constructor or Initialize, or from
 * a named configuration endpoint, and it copies user name and password when it is built. A faulted
 * factory is dropped so that the next call builds a new one. When debugging output is on,
 * Invoke<TResult> also prints timing and data-size figures for each call.
 */
using Prime.ClientInterfaces;
using Prime.Common;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Prime.Client.ServiceProxy.WCF
{
    public class ClientProxyBase<T> : IClientProxyBase
        where T : class
    {
        /// <summary>
        /// Static, so one lock is shared by all instances of the same closed type, e.g. every
        /// ClientProxyBase&lt;IAbsenceTypeService&gt;. It guards creating and clearing
        /// channelFactory.
        /// </summary>
        protected static readonly object SyncRoot = new object();

        /// <summary>
        /// Built on the first call and reused for every later channel until it faults. Later
        /// Initialize calls or credential changes do not rebuild it.
        /// </summary>
        private ChannelFactory<T> channelFactory;
        private EndpointAddress endPointAddress;
        /// <summary>
        /// Read only when Binding is null, to take binding and address from the client endpoint of
        /// that name in the configuration file.
        /// </summary>
        private string endpointConfigurationName;

        public ClientProxyBase(Binding binding, EndpointAddress remoteAddress)
        {
            this.Binding = binding;
            this.endPointAddress = remoteAddress;
            this.ClientCredentials = new ClientCredentials();
        }

        /// <summary>
        /// Leaves ClientCredentials and Binding null, so Initialize must run before Invoke, or
        /// AddTokenHeader has no credentials to read. WcfProxyCache creates proxies this way and
        /// calls Initialize right after.
        /// </summary>
        public ClientProxyBase()
        {
        }

        /// <summary>
        /// Takes binding and address from the named client endpoint of the configuration file,
        /// unless Initialize sets a binding later.
        /// </summary>
        public ClientProxyBase(string endpointConfigurationName)
            : this(endpointConfigurationName, (EndpointAddress)null)
        {
        }

        public ClientProxyBase(string endpointConfigurationName, string remoteAddress)
            : this(endpointConfigurationName, new EndpointAddress(remoteAddress))
        {
        }

        public ClientProxyBase(string endpointConfigurationName, EndpointAddress remoteAddress)
        {
            this.endpointConfigurationName = endpointConfigurationName;
            this.endPointAddress = remoteAddress;
            this.ClientCredentials = new ClientCredentials();
        }

        /// <summary>
        /// A non-null value makes CreateFactoryInstance use this binding with endPointAddress
        /// instead of the configuration file.
        /// </summary>
        protected Binding Binding { get; private set; }

        /// <summary>
        /// Reports Opened no matter what happens to any channel, because channels live only inside
        /// a single Invoke. A Faulted check on this property therefore never succeeds.
        /// </summary>
        public CommunicationState State => CommunicationState.Opened;

        /// <summary>
        /// Also replaces ClientCredentials with a new, empty object, so user name and password must
        /// be set after this call, as WcfProxyCache.SetClientProperties does.
        /// </summary>
        public void Initialize(Binding clientBinding, EndpointAddress remoteAddress)
        {
            this.Binding = clientBinding;
            this.endPointAddress = remoteAddress;
            this.ClientCredentials = new ClientCredentials();
        }

        public ClientCredentials ClientCredentials { get; private set; }

        /// <summary>
        /// The scope makes the channel's operation context current so that AddTokenHeader can reach
        /// its outgoing headers. If action throws, Close is skipped and the finally block's Abort
        /// ends the channel. On success or failure the channel is disposed, so no channel outlives
        /// one call.
        /// </summary>
        public void Invoke(Action<T> action)
        {
            var channel = (IClientChannel)this.CreateChannel();

            try
            {
                using (new OperationContextScope(channel))
                {
                    this.AddTokenHeader();

                    action((T)channel);
                    channel.Close();
                }
            }
            finally
            {
                channel.Abort();
                channel.Dispose();
            }
        }

        /// <summary>
        /// Every call carries the password hash in the "token" header of the current operation.
        /// </summary>
        private void AddTokenHeader()
        {
            // Reads the password on every call, so a changed password reaches the header at once,
            // even though the factory keeps the values it copied when it was built.
            MessageHeader<string> messageHeader =
                new MessageHeader<string>(this.ClientCredentials.UserName.Password);
            var messageHeaders = messageHeader.GetUntypedHeader("token", "ns");
            // OperationContext.Current is set only inside the OperationContextScope opened by
            // Invoke, so this method has to be called within that scope.
            OperationContext.Current.OutgoingMessageHeaders.Add(messageHeaders);
        }

        /// <summary>
        /// Same channel lifecycle as Invoke(Action&lt;T&gt;), but it returns func's result. The
        /// measured total covers func and Close, and the debug output is written before the result
        /// is returned.
        /// </summary>
        public TResult Invoke<TResult>(Func<T, TResult> func)
        {
            var channel = (IClientChannel)this.CreateChannel();
            try
            {
                using (new OperationContextScope(channel))
                {
                    this.AddTokenHeader();

                    var start = DateTime.Now;
                    var result = func((T)channel);
                    channel.Close();

                    // Prints one line per call built from the data retrievals that GetAlls
                    // reports: the proxy name, total time, summed deserialization time, total
                    // bytes, and one column group per retrieved item.
                    if (GetAlls.IsDebugging)
                    {
                        List<DataRetrieval> dataRetrievals = GetAlls.GetDataRetrievals();
                        int sum = 0;
                        string collections = string.Empty;
                        double sumTimespan = 0;
                        foreach (var dataRetrieval in dataRetrievals)
                        {
                            // Only the last dot-separated segment of Item is shown, e.g.
                            // "A.B.EmployeeData" becomes "EmployeeData". Each row adds Count
                            // padded to 6 and the formatted DataLength padded to 10, and rows are
                            // joined with "| ".
                            var path = dataRetrieval.Item.Split('.');
                            sum += dataRetrieval.DataLength;
                            collections += (collections != string.Empty ? "| " : string.Empty) +
                                           (path.Length > 0 ? path[path.Length - 1] : dataRetrieval.Item).PadRight(30, ' ') + " | " +
                                           dataRetrieval.Count.ToString().PadLeft(6, ' ') + " | " +
                                           BytesToString(dataRetrieval.DataLength).PadLeft(10, ' ') + " |";
                            // The TimeSpan1 values of all entries are added up and printed as the
                            // deserialization time, separately from the wall-clock total.
                            sumTimespan += dataRetrieval.TimeSpan1.TotalMilliseconds;
                        }

                        var timeSpan = DateTime.Now - start;
                        // With the default ToString,
                        // "Prime.Client.ServiceProxy.WCF.AbsenceTypeServiceProxy" prints as
                        // "AbsenceTypeService" padded to 30 characters.
                        Console.WriteLine(this.ToString()
                                              .Replace("Prime.Client.ServiceProxy.WCF.", string.Empty)
                                              .Replace("Proxy", string.Empty).PadRight(30, ' ') +
                                          "| total: " + ((int)timeSpan.TotalMilliseconds + " ms").PadLeft(10, ' ') +
                                          " | deserialization: " + ((int)sumTimespan + " ms").PadLeft(10, ' ') + " | " +
                                          BytesToString(sum).PadLeft(10, ' ') + " | " +
                                          collections.PadLeft(10, ' '));
                    }

                    return result;
                }
            }
            finally
            {
                channel.Abort();
                channel.Dispose();
            }
        }

        /// <summary>
        /// Formats a byte count with one decimal and a unit suffix. 0 gives "0B", 1023 gives
        /// "1023B", 1536 gives "1.5KB", and -2048 gives "-2KB". The decimal separator follows the
        /// current culture.
        /// </summary>
        public static string BytesToString(long byteCount)
        {
            string[] suffix =
                {
                    "B",
                    "KB",
                    "MB",
                    "GB",
                    "TB",
                    "PB",
                    "EB"
                };
            //Longs run out around EB
            if (byteCount == 0) return "0" + suffix[0];
            // Math.Abs throws OverflowException for long.MinValue, the only count with no positive
            // counterpart.
            long bytes = Math.Abs(byteCount);
            // i is the whole power of 1024 below bytes: for 1536 the base-1024 logarithm is about
            // 1.06, so i is 1, val is 1.5 and the suffix is "KB". Rounding can show 1024 of a
            // unit, e.g. 1048575 gives i = 1 and 1023.999, printed as "1024KB".
            int i = Convert.ToInt32(Math.Floor(Math.Log(bytes, 1024)));
            var val = bytes / Math.Pow(1024, i);
            var rounded = Math.Round(val, 1);
            // The sign is taken from the original count and put back, so negative counts keep
            // their minus sign.
            var res = Math.Sign(byteCount) * rounded;
            return $"{res}{suffix[i]}";
        }

        [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope", Justification = "Bug")]
        private T CreateChannel()
        {
            // Each call makes a new channel from the shared factory and subscribes
            // OnChannelFaulted, so a channel that faults gets closed or aborted.
            var factory = this.GetFactory();
            T channel = factory.CreateChannel();
            ((IClientChannel)channel).Faulted += OnChannelFaulted;
            return channel;
        }

        private ChannelFactory<T> GetFactory()
        {
            // Double-checked: the unlocked test skips the lock once a factory exists, and the test
            // under the lock stops two threads from each building one.
            if (this.channelFactory == null)
            {
                lock (SyncRoot)
                {
                    if (this.channelFactory == null)
                    {
                        this.channelFactory = this.CreateFactoryInstance();
                    }
                }
            }

            return this.channelFactory;
        }

        private ChannelFactory<T> CreateFactoryInstance()
        {
            // An explicit Binding wins. Without one, binding and settings come from the named
            // configuration endpoint, and the address overrides the configured one when it is not
            // null.
            this.channelFactory = this.Binding != null
                                      ? new ChannelFactory<T>(this.Binding, this.endPointAddress)
                                      : new ChannelFactory<T>(this.endpointConfigurationName, this.endPointAddress);
            // User name and password are copied once here, so a factory built before
            // SetClientProperties runs keeps the values it had at build time.
            this.channelFactory.Credentials.UserName.UserName = this.ClientCredentials.UserName.UserName;
            this.channelFactory.Credentials.UserName.Password = this.ClientCredentials.UserName.Password;

            // Raises the serializer's object-graph item limit to int.MaxValue for every operation
            // that uses the DataContractSerializer, so large result graphs are not rejected by
            // that limit.
            foreach (var op in this.channelFactory.Endpoint.Contract.Operations)
            {
                var dataContractBehavior =
                    op.Behaviors[typeof(DataContractSerializerOperationBehavior)] as
                    DataContractSerializerOperationBehavior;
                if (dataContractBehavior != null)
                {
                    const int MaxItemsInObjectGraph = int.MaxValue;
                    dataContractBehavior.MaxItemsInObjectGraph = MaxItemsInObjectGraph;
                }
            }

            // Subscribing here, before the factory is returned, lets a fault on the shared factory
            // clear the cache.
            this.channelFactory.Faulted += this.OnFactoryFaulted;
            return this.channelFactory;
        }

        private void OnFactoryFaulted(object sender, EventArgs args)
        {
            var factory = sender as ChannelFactory<T>;

            if (factory == null) return;
            lock (SyncRoot)
            {
                // Clears the cache only if it still holds this faulted factory, so a newer factory
                // built in the meantime is kept.
                if (ReferenceEquals(this.channelFactory, factory))
                {
                    this.channelFactory = null;
                }
            }

            // Close on a faulted factory can throw, and Abort then releases it without the
            // graceful handshake.
            try
            {
                factory.Close();
            }
            catch
            {
                factory.Abort();
            }

            System.Diagnostics.Trace.TraceError(@"WCF Channel Factory failure: " + factory.GetType());
        }

        /// <summary>
        /// Static because it needs only the sender. Close is tried first, and Abort is the fallback
        /// when Close throws on the faulted channel.
        /// </summary>
        private static void OnChannelFaulted(object sender, EventArgs e)
        {
            var channel = (IClientChannel)sender;

            try
            {
                channel.Close();
            }
            catch
            {
                channel.Abort();
            }
        }
    }
}
