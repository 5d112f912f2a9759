// Stand-in for the Prime application server, written from this repository's callers: plain HTTP for all services on
// one HttpListener. Mono's own HTTP transport keeps pool threads blocked per listening service, which with ~220
// services starves the pool; this transport waits without threads and hands each POST to the service of its path.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Threading.Tasks;

namespace PrimeServer
{
    /// <summary>The HttpListener under &lt;url&gt;/: POSTs to a service's path go to its channel, a GET there says which
    /// service it is, Info.asmx goes to the InfoService, any other path is 404.</summary>
    public class HttpRouter
    {
        readonly HttpListener listener = new HttpListener();
        readonly ConcurrentDictionary<string, RoutedChannelListener> services = new ConcurrentDictionary<string, RoutedChannelListener>(StringComparer.OrdinalIgnoreCase);
        public InfoService Info;

        public HttpRouter(Uri url)
        {
            // "*" takes every host name the client may use for this port.
            listener.Prefixes.Add(url.Scheme + "://*:" + url.Port + url.AbsolutePath.TrimEnd('/') + "/");
        }

        public void Register(RoutedChannelListener service) { services[service.Uri.AbsolutePath.TrimEnd('/')] = service; }
        public void Unregister(RoutedChannelListener service) { services.TryRemove(service.Uri.AbsolutePath.TrimEnd('/'), out _); }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(Accept, null);
        }

        void Accept(IAsyncResult result)
        {
            HttpListenerContext context;
            try { context = listener.EndGetContext(result); }
            catch (HttpListenerException ex) { Console.Error.WriteLine("HTTP listener stopped: " + ex.Message); return; }
            catch (ObjectDisposedException) { return; }
            listener.BeginGetContext(Accept, null);
            try { Route(context); }
            catch (Exception ex)
            {
                Console.Error.WriteLine("{0} {1}: {2}", context.Request.HttpMethod, context.Request.Url, ex);
                Send(context.Response, 500, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(ex.Message));
            }
        }

        void Route(HttpListenerContext context)
        {
            var path = context.Request.Url.AbsolutePath.TrimEnd('/');
            if (path.EndsWith("/Service/Info.asmx", StringComparison.OrdinalIgnoreCase) && Info != null)
                Info.Answer(context);
            else if (!services.TryGetValue(path, out var service))
                Send(context.Response, 404, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("No service at " + path));
            else if (context.Request.HttpMethod != "POST")
                Send(context.Response, 200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(service.Description));
            else
            {
                // The whole body is read with no size limit. The binding element's
                // MaxReceivedMessageSize is copied by Clone but not checked anywhere here, while
                // WCF's own HTTP transport refuses a request larger than that setting.
                var body = new MemoryStream();
                context.Request.InputStream.CopyTo(body);
                body.Position = 0;
                var message = service.Encoder.ReadMessage(body, int.MaxValue, context.Request.ContentType);
                // The dispatcher matches the endpoint by the address the request was sent to, as over Mono's HTTP transport.
                message.Headers.To = service.Uri;
                service.Requests.Enqueue(new HttpRequestContext(message, context.Response, service.Encoder));
            }
        }

        public static void Send(HttpListenerResponse response, int status, string contentType, byte[] bytes)
        {
            try
            {
                response.StatusCode = status;
                response.ContentType = contentType;
                response.ContentLength64 = bytes.Length;
                response.OutputStream.Write(bytes, 0, bytes.Length);
                response.Close();
            }
            catch (HttpListenerException ex) { Console.Error.WriteLine("Reply not sent: " + ex.Message); }
            catch (IOException ex) { Console.Error.WriteLine("Reply not sent: " + ex.Message); }
            catch (ObjectDisposedException ex) { Console.Error.WriteLine("Reply not sent: " + ex.Message); }
        }
    }

    /// <summary>Items handed to waiters without blocking a thread: a pending Take completes when an item comes.</summary>
    public class AsyncQueue<T> where T : class
    {
        readonly Queue<T> items = new Queue<T>();
        readonly List<TaskCompletionSource<T>> waiters = new List<TaskCompletionSource<T>>();
        bool closed;

        public void Enqueue(T item)
        {
            TaskCompletionSource<T> waiter = null;
            lock (items)
            {
                if (closed) return;
                if (waiters.Count > 0)
                {
                    waiter = waiters[0];
                    waiters.RemoveAt(0);
                }
                else items.Enqueue(item);
            }
            waiter?.SetResult(item);
        }

        public Task<T> Take()
        {
            lock (items)
            {
                if (items.Count > 0) return Task.FromResult(items.Dequeue());
                if (closed) return Task.FromResult<T>(null);
                var waiter = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
                waiters.Add(waiter);
                return waiter.Task;
            }
        }

        /// <summary>Withdraws a pending Take (its task gets null); an item already handed to it stays handed.</summary>
        public void Cancel(Task<T> take)
        {
            TaskCompletionSource<T> waiter;
            lock (items)
            {
                waiter = waiters.Find(w => w.Task == take);
                if (waiter != null) waiters.Remove(waiter);
            }
            waiter?.SetResult(null);
        }

        /// <summary>Ends the queue: waiting and later Takes get null.</summary>
        public void Close()
        {
            List<TaskCompletionSource<T>> pending;
            lock (items)
            {
                closed = true;
                pending = new List<TaskCompletionSource<T>>(waiters);
                waiters.Clear();
            }
            foreach (var waiter in pending) waiter.SetResult(null);
        }

        /// <summary>The APM pair WCF calls (Begin.../End...) over a task.</summary>
        public static IAsyncResult Begin<TResult>(Task<TResult> task, AsyncCallback callback, object state)
        {
            var source = new TaskCompletionSource<TResult>(state);
            task.ContinueWith(t =>
            {
                if (t.IsFaulted) source.SetException(t.Exception.InnerExceptions);
                else source.SetResult(t.Result);
                callback?.Invoke(source.Task);
            });
            return source.Task;
        }

        public static TResult End<TResult>(IAsyncResult result)
        {
            return ((Task<TResult>)result).GetAwaiter().GetResult();
        }
    }

    public class RoutedHttpTransportBindingElement : TransportBindingElement
    {
        readonly HttpRouter router;
        public RoutedHttpTransportBindingElement(HttpRouter router) { this.router = router; }
        public override string Scheme { get { return "http"; } }
        public override BindingElement Clone() { return new RoutedHttpTransportBindingElement(router) { MaxReceivedMessageSize = MaxReceivedMessageSize }; }

        public override bool CanBuildChannelListener<TChannel>(BindingContext context) { return typeof(TChannel) == typeof(IReplyChannel); }

        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
        {
            var encoding = context.BindingParameters.Find<MessageEncodingBindingElement>()
                ?? throw new InvalidOperationException("The routed transport needs a message encoding binding element.");
            var uri = new Uri(context.ListenUriBaseAddress, context.ListenUriRelativeAddress);
            return (IChannelListener<TChannel>)(object)new RoutedChannelListener(router, uri, encoding.CreateMessageEncoderFactory().Encoder, context.Binding);
        }
    }

    /// <summary>One service's listener: its requests wait in one queue; it hands out one reply channel at a time and
    /// the next when that one is closed (Mono's dispatcher may close a channel after a call).</summary>
    public class RoutedChannelListener : ChannelListenerBase<IReplyChannel>
    {
        readonly HttpRouter router;
        readonly Uri uri;
        readonly AsyncQueue<IReplyChannel> accept = new AsyncQueue<IReplyChannel>();
        public readonly AsyncQueue<RequestContext> Requests = new AsyncQueue<RequestContext>();
        public readonly MessageEncoder Encoder;
        public readonly string Description;

        public RoutedChannelListener(HttpRouter router, Uri uri, MessageEncoder encoder, IDefaultCommunicationTimeouts timeouts) : base(timeouts)
        {
            this.router = router;
            this.uri = uri;
            Encoder = encoder;
            Description = "Prime stand-in service at " + uri.AbsolutePath + ": POST binary SOAP 1.2 (" + encoder.ContentType + ").";
        }

        public override Uri Uri { get { return uri; } }

        void OfferChannel()
        {
            var channel = new RoutedReplyChannel(this, new EndpointAddress(uri));
            channel.Closed += (sender, e) => { if (State == CommunicationState.Opened) OfferChannel(); };
            accept.Enqueue(channel);
        }

        protected override void OnOpen(TimeSpan timeout)
        {
            OfferChannel();
            router.Register(this);
        }

        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
        {
            OnOpen(timeout);
            return AsyncQueue<object>.Begin(Task.FromResult<object>(null), callback, state);
        }

        protected override void OnEndOpen(IAsyncResult result) { AsyncQueue<object>.End<object>(result); }

        protected override void OnClose(TimeSpan timeout) { OnAbort(); }

        protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state)
        {
            OnAbort();
            return AsyncQueue<object>.Begin(Task.FromResult<object>(null), callback, state);
        }

        protected override void OnEndClose(IAsyncResult result) { AsyncQueue<object>.End<object>(result); }

        protected override void OnAbort()
        {
            router.Unregister(this);
            accept.Close();
            Requests.Close();
        }

        protected override IReplyChannel OnAcceptChannel(TimeSpan timeout) { return accept.Take().GetAwaiter().GetResult(); }
        protected override IAsyncResult OnBeginAcceptChannel(TimeSpan timeout, AsyncCallback callback, object state) { return AsyncQueue<IReplyChannel>.Begin(accept.Take(), callback, state); }
        protected override IReplyChannel OnEndAcceptChannel(IAsyncResult result) { return AsyncQueue<IReplyChannel>.End<IReplyChannel>(result); }
        /// <summary>
        /// This reports a channel as ready at once, whether or not one is queued. WCF's listeners
        /// return true only when a channel is available, and false once the timeout runs out.
        /// </summary>
        protected override bool OnWaitForChannel(TimeSpan timeout) { return true; }
        protected override IAsyncResult OnBeginWaitForChannel(TimeSpan timeout, AsyncCallback callback, object state) { return AsyncQueue<object>.Begin(Task.FromResult<object>(true), callback, state); }
        protected override bool OnEndWaitForChannel(IAsyncResult result) { return true; }
    }

    /// <summary>Takes the listener's requests; closing it withdraws its pending take so no request is lost to it.</summary>
    public class RoutedReplyChannel : ChannelBase, IReplyChannel
    {
        readonly RoutedChannelListener listener;
        readonly EndpointAddress address;
        Task<RequestContext> pending;

        public RoutedReplyChannel(RoutedChannelListener listener, EndpointAddress address) : base(listener)
        {
            this.listener = listener;
            this.address = address;
        }

        public EndpointAddress LocalAddress { get { return address; } }

        Task<RequestContext> Take() { return pending = listener.Requests.Take(); }

        public RequestContext ReceiveRequest() { return Take().GetAwaiter().GetResult(); }
        /// <summary>
        /// The timeout is ignored, so this waits until a request arrives or the queue is closed.
        /// WCF's reply channels throw a TimeoutException when the timeout runs out.
        /// </summary>
        public RequestContext ReceiveRequest(TimeSpan timeout) { return ReceiveRequest(); }
        public IAsyncResult BeginReceiveRequest(AsyncCallback callback, object state) { return AsyncQueue<RequestContext>.Begin(Take(), callback, state); }
        /// <summary>
        /// The timeout is dropped here too, so the asynchronous receive never ends with a timeout
        /// as WCF's channels do.
        /// </summary>
        public IAsyncResult BeginReceiveRequest(TimeSpan timeout, AsyncCallback callback, object state) { return BeginReceiveRequest(callback, state); }
        public RequestContext EndReceiveRequest(IAsyncResult result) { return AsyncQueue<RequestContext>.End<RequestContext>(result); }

        /// <summary>False only when the channel or listener closed while waiting.</summary>
        public bool TryReceiveRequest(TimeSpan timeout, out RequestContext context)
        {
            // The timeout is not used. WCF's channels return false when it runs out, but this
            // keeps waiting for a request or for the close.
            context = ReceiveRequest();
            return context != null;
        }

        /// <summary>
        /// The timeout is ignored here, just as in the synchronous TryReceiveRequest.
        /// </summary>
        public IAsyncResult BeginTryReceiveRequest(TimeSpan timeout, AsyncCallback callback, object state) { return BeginReceiveRequest(callback, state); }

        public bool EndTryReceiveRequest(IAsyncResult result, out RequestContext context)
        {
            context = EndReceiveRequest(result);
            return context != null;
        }

        /// <summary>
        /// This answers true at once without waiting, so a following receive may still block. WCF's
        /// channels return true only once a request is there, and false on timeout.
        /// </summary>
        public bool WaitForRequest(TimeSpan timeout) { return true; }
        public IAsyncResult BeginWaitForRequest(TimeSpan timeout, AsyncCallback callback, object state) { return AsyncQueue<object>.Begin(Task.FromResult<object>(true), callback, state); }
        public bool EndWaitForRequest(IAsyncResult result) { return true; }

        void Withdraw()
        {
            if (pending != null) listener.Requests.Cancel(pending);
        }

        protected override void OnOpen(TimeSpan timeout) { }
        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state) { return AsyncQueue<object>.Begin(Task.FromResult<object>(null), callback, state); }
        protected override void OnEndOpen(IAsyncResult result) { }
        protected override void OnClose(TimeSpan timeout) { Withdraw(); }
        protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state) { Withdraw(); return AsyncQueue<object>.Begin(Task.FromResult<object>(null), callback, state); }
        protected override void OnEndClose(IAsyncResult result) { }
        protected override void OnAbort() { Withdraw(); }
    }

    /// <summary>A POST waiting for its reply; a fault goes out as HTTP 500, as WCF's HTTP transport does.</summary>
    public class HttpRequestContext : RequestContext
    {
        readonly Message request;
        readonly HttpListenerResponse response;
        readonly MessageEncoder encoder;
        bool replied;

        public HttpRequestContext(Message request, HttpListenerResponse response, MessageEncoder encoder)
        {
            this.request = request;
            this.response = response;
            this.encoder = encoder;
        }

        public override Message RequestMessage { get { return request; } }

        public override void Reply(Message message) { Reply(message, TimeSpan.Zero); }

        public override void Reply(Message message, TimeSpan timeout)
        {
            replied = true;
            var status = message.IsFault ? 500 : 200;
            var body = new MemoryStream();
            encoder.WriteMessage(message, body);
            HttpRouter.Send(response, status, encoder.ContentType, body.ToArray());
        }

        public override IAsyncResult BeginReply(Message message, AsyncCallback callback, object state) { return BeginReply(message, TimeSpan.Zero, callback, state); }

        public override IAsyncResult BeginReply(Message message, TimeSpan timeout, AsyncCallback callback, object state)
        {
            Reply(message, timeout);
            return AsyncQueue<object>.Begin(Task.FromResult<object>(null), callback, state);
        }

        public override void EndReply(IAsyncResult result) { AsyncQueue<object>.End<object>(result); }

        public override void Abort() { Close(); }
        public override void Close() { Close(TimeSpan.Zero); }

        public override void Close(TimeSpan timeout)
        {
            if (replied) return;
            replied = true;
            HttpRouter.Send(response, 202, "text/plain", new byte[0]);
        }
    }
}
