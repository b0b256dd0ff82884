// Stand-in for the Waher XMPP client (no package is served): a plain in-process chat server. A connected
// client is reachable at account@host; a chat message goes to every client connected under that address,
// From being the sender's account@host/resource. Nothing is delivered to an address nobody is connected as.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading.Tasks;
using Waher.Networking.Sniffers;

namespace Waher.Networking.Sniffers
{
    public interface ISniffer { }

    public class Sniffers : ISniffer { }
}

namespace Waher.Networking.XMPP.DataForms
{
    public class DataForm
    {
        public bool CanSubmit { get; set; }

        /// <summary>
        /// Submit sends nothing here, whereas Waher's DataForm sends the filled form to the server.
        /// </summary>
        public Task Submit() => Task.CompletedTask;
    }
}

namespace Waher.Networking.XMPP
{
    public delegate Task MessageEventHandler(object Sender, MessageEventArgs e);
    public delegate Task PresenceEventHandler(object Sender, PresenceEventArgs e);
    public delegate Task EventHandlerAsync(object Sender, EventArgs e);
    public delegate void TextEventHandler(ref string Text);

    public class XmppCredentials
    {
        public string Host { get; set; }
        public string Account { get; set; }
        public string Password { get; set; }
        public string PasswordType { get; set; }
        public bool TrustServer { get; set; }
    }

    public class MessageEventArgs : EventArgs
    {
        public string From { get; set; }
        public string Body { get; set; }
    }

    public class PresenceEventArgs : EventArgs
    {
        public string From { get; set; }
    }

    public class XmppClient : IDisposable
    {
        static readonly Dictionary<string, List<XmppClient>> connected = new Dictionary<string, List<XmppClient>>(StringComparer.OrdinalIgnoreCase);
        readonly XmppCredentials credentials;
        readonly string resource = Guid.NewGuid().ToString("N").Substring(0, 8);

        public event MessageEventHandler OnChatMessage;
        public event MessageEventHandler OnNormalMessage;
        public event PresenceEventHandler OnPresence;
        public event EventHandlerAsync OnConnectionPresence;
        public event TextEventHandler OnReceiveText;

        public XmppClient(XmppCredentials Credentials, string Language, Assembly AppAssembly, params ISniffer[] Sniffers)
        {
            credentials = Credentials;
        }

        string BareJid => credentials.Account + "@" + credentials.Host;

        /// <summary>
        /// The password is never checked and the client can be reached as soon as Connect returns,
        /// whereas the real client first connects over the network and logs in.
        /// </summary>
        public void Connect()
        {
            if (!connected.TryGetValue(BareJid, out var clients))
                connected[BareJid] = clients = new List<XmppClient>();
            if (!clients.Contains(this))
                clients.Add(this);
        }

        public void SendChatMessage(string To, string Body)
        {
            if (!connected.TryGetValue(To.Split('/')[0], out var clients))
                return;
            foreach (var client in clients.ToArray())
                client.OnChatMessage?.Invoke(client, new MessageEventArgs { From = BareJid + "/" + resource, Body = Body });
        }

        public void Dispose()
        {
            if (connected.TryGetValue(BareJid, out var clients))
                clients.Remove(this);
        }
    }
}
