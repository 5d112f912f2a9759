// Stand-in for the Prime application server, written from this repository's callers: the server side of Prime.Common's
// ClearUsernameBinding (binary SOAP 1.2 without WS-Addressing, UsernameToken over plain HTTP). Mono cannot host a
// SecurityBindingElement, so this encoder does the little the binding's security element does on the wire.
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

namespace PrimeServer
{
    /// <summary>User name and password the client sent in its wsse:UsernameToken.</summary>
    public class ClientCredentials
    {
        public const string PropertyName = "PrimeServer.ClientCredentials";
        public string UserName;
        public string Password;
    }

    /// <summary>Binary encoding with raised quotas, handing out the <see cref="ServerEncoder"/>.</summary>
    public class ServerEncodingBindingElement : MessageEncodingBindingElement
    {
        readonly BinaryMessageEncodingBindingElement inner;

        public ServerEncodingBindingElement()
        {
            inner = new BinaryMessageEncodingBindingElement { MessageVersion = MessageVersion.Soap12 };
            inner.ReaderQuotas.MaxArrayLength = int.MaxValue;
            inner.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            inner.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            inner.ReaderQuotas.MaxDepth = 256;
            inner.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;
        }

        ServerEncodingBindingElement(BinaryMessageEncodingBindingElement inner) { this.inner = inner; }

        /// <summary>Mono's binary encoder always speaks SOAP 1.2 with WS-Addressing 1.0 inside the host; the
        /// addressing headers are removed again on the way out.</summary>
        public override MessageVersion MessageVersion
        {
            get { return MessageVersion.Soap12WSAddressing10; }
            // Assigning a version is ignored here, so this element always reports SOAP 1.2 with
            // WS-Addressing 1.0, whatever a binding sets; WCF's
            // BinaryMessageEncodingBindingElement stores the version it is given.
            set { }
        }

        public override BindingElement Clone() { return new ServerEncodingBindingElement((BinaryMessageEncodingBindingElement)inner.Clone()); }

        public override MessageEncoderFactory CreateMessageEncoderFactory() { return new ServerEncoderFactory(inner.CreateMessageEncoderFactory().Encoder); }

        public override IChannelListener<TChannel> BuildChannelListener<TChannel>(BindingContext context)
        {
            context.BindingParameters.Add(this);
            return context.BuildInnerChannelListener<TChannel>();
        }

        public override bool CanBuildChannelListener<TChannel>(BindingContext context) { return context.CanBuildInnerChannelListener<TChannel>(); }

        public override T GetProperty<T>(BindingContext context)
        {
            if (typeof(T) == typeof(XmlDictionaryReaderQuotas)) return (T)(object)inner.ReaderQuotas;
            return base.GetProperty<T>(context);
        }
    }

    public class ServerEncoderFactory : MessageEncoderFactory
    {
        readonly ServerEncoder encoder;
        public ServerEncoderFactory(MessageEncoder inner) { encoder = new ServerEncoder(inner); }
        public override MessageEncoder Encoder { get { return encoder; } }
        public override MessageVersion MessageVersion { get { return encoder.MessageVersion; } }
    }

    /// <summary>
    /// Reads what ClearUsernameBinding sends: `application/soap+msbin1; action="..."`, a wsse:Security header with
    /// timestamp and UsernameToken. Writes binary SOAP 1.2 without WS-Addressing and with a wsse:Security timestamp,
    /// which the client's security channel requires on every reply it accepts. A rejected login (fault reason
    /// "InvalidLogin") goes out without that header, so the client reports it as a MessageSecurityException whose
    /// inner fault carries that reason. On Mono an exception here ends the process, so failures become fault
    /// messages at this boundary.
    /// </summary>
    public class ServerEncoder : MessageEncoder
    {
        public const string MediaTypeBinary = "application/soap+msbin1";
        public const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        public const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";
        const string Wsa10 = "http://www.w3.org/2005/08/addressing";
        const string Wsa04 = "http://schemas.xmlsoap.org/ws/2004/08/addressing";
        public const string InvalidLogin = "InvalidLogin";
        /// <summary>Action given to a request that could not be read; no operation matches it, so the dispatcher
        /// answers with a fault that names the reason.</summary>
        public const string UnreadableAction = "urn:prime-server:unreadable-request:";

        readonly MessageEncoder inner;

        public ServerEncoder(MessageEncoder inner) { this.inner = inner; }

        public override string ContentType { get { return MediaTypeBinary; } }
        public override string MediaType { get { return MediaTypeBinary; } }
        public override MessageVersion MessageVersion { get { return inner.MessageVersion; } }

        public override bool IsContentTypeSupported(string contentType)
        {
            return contentType != null && contentType.StartsWith(MediaTypeBinary, StringComparison.OrdinalIgnoreCase);
        }

        public override Message ReadMessage(ArraySegment<byte> buffer, BufferManager bufferManager, string contentType)
        {
            var stream = new MemoryStream(buffer.Array, buffer.Offset, buffer.Count, false);
            return ReadMessage(stream, int.MaxValue, contentType);
        }

        public override Message ReadMessage(Stream stream, int maxSizeOfHeaders, string contentType)
        {
            try
            {
                // Mono's binary encoder implements only the stream overloads and wants its own media type.
                var message = inner.ReadMessage(stream, maxSizeOfHeaders, MediaTypeBinary);
                var action = ActionOf(contentType);
                if (action != null) message.Headers.Action = action;
                message.Properties[ClientCredentials.PropertyName] = TakeUsernameToken(message);
                return message;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Unreadable request ({0}): {1}", contentType, ex);
                return Message.CreateMessage(MessageVersion, UnreadableAction + Uri.EscapeDataString(ex.Message));
            }
        }

        static string ActionOf(string contentType)
        {
            if (contentType == null) return null;
            foreach (var part in contentType.Split(';'))
            {
                var p = part.Trim();
                if (p.StartsWith("action=", StringComparison.OrdinalIgnoreCase)) return p.Substring(7).Trim('"');
            }
            return null;
        }

        /// <summary>Removes the wsse:Security header (it is mustUnderstand) and returns its UsernameToken.</summary>
        static ClientCredentials TakeUsernameToken(Message message)
        {
            var credentials = new ClientCredentials();
            var index = message.Headers.FindHeader("Security", Wsse);
            if (index < 0) return credentials;
            using (var reader = message.Headers.GetReaderAtHeader(index))
            {
                while (!reader.EOF)
                {
                    if (reader.NodeType == XmlNodeType.Element && reader.NamespaceURI == Wsse && reader.LocalName == "Username")
                        credentials.UserName = reader.ReadElementContentAsString();
                    else if (reader.NodeType == XmlNodeType.Element && reader.NamespaceURI == Wsse && reader.LocalName == "Password")
                        credentials.Password = reader.ReadElementContentAsString();
                    else
                        reader.Read();
                }
            }
            message.Headers.RemoveAt(index);
            return credentials;
        }

        public override ArraySegment<byte> WriteMessage(Message message, int maxMessageSize, BufferManager bufferManager, int messageOffset)
        {
            var bytes = Encode(message);
            var buffer = bufferManager.TakeBuffer(bytes.Length + messageOffset);
            Array.Copy(bytes, 0, buffer, messageOffset, bytes.Length);
            return new ArraySegment<byte>(buffer, messageOffset, bytes.Length);
        }

        public override void WriteMessage(Message message, Stream stream)
        {
            var bytes = Encode(message);
            stream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>The reply as bytes: first as given, and if that fails, as a fault that names the failure.</summary>
        byte[] Encode(Message message)
        {
            try
            {
                return Write(message.IsFault ? NormalizeFault(message) : message);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Reply could not be written: " + ex);
            }
            try
            {
                return Write(FaultMessage(FaultCode.CreateReceiverFaultCode(null), "The server could not write its reply.", null));
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine("Fault reply could not be written either, the client gets an empty answer: " + ex);
                return new byte[0];
            }
        }

        byte[] Write(Message message)
        {
            var headers = message.Headers;
            var secure = !(message.Properties.ContainsKey(InvalidLogin));
            for (int i = headers.Count - 1; i >= 0; i--)
            {
                var ns = headers[i].Namespace;
                if (ns == Wsa10 || ns == Wsa04 || ns == Wsse)
                    headers.RemoveAt(i);
            }
            if (secure) headers.Add(new TimestampHeader());
            var stream = new MemoryStream();
            inner.WriteMessage(message, stream);
            return stream.ToArray();
        }

        /// <summary>Rewrites a fault with a proper SOAP 1.2 code (Mono leaves some unqualified) and keeps its detail.</summary>
        Message NormalizeFault(Message message)
        {
            var fault = MessageFault.CreateFault(message, int.MaxValue);
            var reason = fault.Reason.GetMatchingTranslation().Text;
            if (reason == InvalidLogin)
            {
                var rejected = FaultMessage(FaultCode.CreateSenderFaultCode("FailedAuthentication", Wsse), InvalidLogin, null);
                rejected.Properties[InvalidLogin] = true;
                return rejected;
            }
            var unreadable = reason.IndexOf(UnreadableAction, StringComparison.Ordinal);
            if (unreadable >= 0)
                reason = "The server could not read the request: " + Uri.UnescapeDataString(reason.Substring(unreadable + UnreadableAction.Length).Split('\'')[0]);
            string detail = null;
            if (fault.HasDetail)
                using (var reader = fault.GetReaderAtDetailContents()) detail = reader.ReadOuterXml();
            var code = fault.Code;
            if (!code.IsSenderFault && !code.IsReceiverFault)
                code = code.Name == "Sender" ? FaultCode.CreateSenderFaultCode(code.SubCode)
                    : code.Name == "Receiver" ? FaultCode.CreateReceiverFaultCode(code.SubCode)
                    : FaultCode.CreateReceiverFaultCode(code.Name, code.Namespace);
            return FaultMessage(code, reason, detail);
        }

        Message FaultMessage(FaultCode code, string reason, string detail)
        {
            return Message.CreateMessage(MessageVersion, "http://www.w3.org/2005/08/addressing/soap/fault", new FaultBody(code, reason, detail));
        }

        class FaultBody : BodyWriter
        {
            const string Soap = "http://www.w3.org/2003/05/soap-envelope";
            readonly FaultCode code;
            readonly string reason, detail;

            public FaultBody(FaultCode code, string reason, string detail) : base(true)
            {
                this.code = code;
                this.reason = reason;
                this.detail = detail;
            }

            protected override void OnWriteBodyContents(XmlDictionaryWriter writer)
            {
                writer.WriteStartElement("s", "Fault", Soap);
                writer.WriteStartElement("s", "Code", Soap);
                WriteCode(writer, code);
                writer.WriteEndElement();
                writer.WriteStartElement("s", "Reason", Soap);
                writer.WriteStartElement("s", "Text", Soap);
                writer.WriteAttributeString("xml", "lang", "http://www.w3.org/XML/1998/namespace", "en-US");
                writer.WriteString(reason ?? string.Empty);
                writer.WriteEndElement();
                writer.WriteEndElement();
                if (detail != null)
                {
                    writer.WriteStartElement("s", "Detail", Soap);
                    using (var reader = XmlReader.Create(new StringReader(detail))) writer.WriteNode(reader, false);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }

            static void WriteCode(XmlDictionaryWriter writer, FaultCode code)
            {
                writer.WriteStartElement("s", "Value", Soap);
                var ns = code.IsSenderFault || code.IsReceiverFault ? Soap : code.Namespace;
                var prefix = ns == Soap ? "s" : "a";
                if (ns != Soap) writer.WriteXmlnsAttribute(prefix, ns);
                writer.WriteString(string.IsNullOrEmpty(ns) ? code.Name : prefix + ":" + code.Name);
                writer.WriteEndElement();
                if (code.SubCode == null) return;
                writer.WriteStartElement("s", "Subcode", Soap);
                WriteCode(writer, code.SubCode);
                writer.WriteEndElement();
            }
        }

        /// <summary>wsse:Security with a five-minute wsu:Timestamp, as the client's security channel expects.</summary>
        class TimestampHeader : MessageHeader
        {
            public override string Name { get { return "Security"; } }
            public override string Namespace { get { return Wsse; } }
            public override bool MustUnderstand { get { return true; } }

            protected override void OnWriteStartHeader(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                writer.WriteStartElement("o", Name, Namespace);
                WriteHeaderAttributes(writer, messageVersion);
            }

            protected override void OnWriteHeaderContents(XmlDictionaryWriter writer, MessageVersion messageVersion)
            {
                var now = DateTime.UtcNow;
                writer.WriteStartElement("u", "Timestamp", Wsu);
                writer.WriteAttributeString("u", "Id", Wsu, "_0");
                writer.WriteElementString("u", "Created", Wsu, now.ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
                writer.WriteElementString("u", "Expires", Wsu, now.AddMinutes(5).ToString("yyyy-MM-ddTHH:mm:ss.fffZ"));
                writer.WriteEndElement();
            }
        }
    }
}
