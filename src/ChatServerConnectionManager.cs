/*
 * Wraps a Waher XMPP client for the game. Login stores the account, rebuilds the credentials and a
 * new XmppClient, connects it and then attaches the handlers. For each incoming chat message, the
 * sender's name before the '@' and the message body are passed to OnRecieveTextEvent, which
 * ChatManager listens to. SendChat forwards outgoing text to the current client, so Login has to
 * run before it. The object persists across scene loads.
 */
using System.Reflection;
using System.Threading.Tasks;
using UnityEngine;
using Waher.Networking.Sniffers;
using Waher.Networking.XMPP;
using Waher.Networking.XMPP.DataForms;
using System;
using UnityEngine.Events;



public class ChatServerConnectionManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance; a later duplicate has only this component removed, not its
    /// GameObject.
    /// </summary>
    public static ChatServerConnectionManager Instance;

    /// <summary>
    /// A new collection is passed to each client, and no sniffer is added to it here.
    /// </summary>
    private Sniffers sniffers;

    private string jid;

    private XmppClient client;
    private XmppCredentials xmppCredentials;

    /// <summary>
    /// The serialized defaults apply only until Login overwrites them.
    /// </summary>
    [SerializeField] string username = "alex";
    public string UserName { get { return username; } }

    [SerializeField] string password = "YOUR_PASSWORD";
    private string boshURL = "https://boshserver.example/http-bind";
    private string domain = "chatserver.example";
    private string resource = "unity-client";

    /// <summary>
    /// Raised with the sender's short name and the message body for each chat message.
    /// </summary>
    public UnityEvent<string,string> OnRecieveTextEvent;
    private void Awake() {
        if( Instance == null)
        Instance = this;
        else
        Destroy(this);
    }

    void Start()
    {
        DontDestroyOnLoad( this.gameObject);
    }

    
    /// <summary>
    /// Every call replaces the stored account and builds a fresh client.
    /// </summary>
    public void Login(string username, string password)
    {
       this.username = username;
       this.password = password;
       InitClient();
    }

    /// <summary>
    /// Credentials must be built first because InitXMPPClient reads xmppCredentials.
    /// </summary>
    private void InitClient()
    {
        InitCredientials();
        // A client from an earlier login is released before it is replaced.
        client?.Dispose();
        InitXMPPClient();
        client.Connect();

        
        client.OnChatMessage += OnChatMessage;
        client.OnPresence += OnPresence;
        client.OnNormalMessage += OnNormalMessage;
        client.OnReceiveText += OnRecieveChat;
        client.OnConnectionPresence += OnConnectionPresence;

        print("Listeners Added");
    }

    void InitXMPPClient()
    {
        sniffers = new Sniffers();

        client = new XmppClient(
            xmppCredentials,
              "en-us",
               Assembly.GetExecutingAssembly(),
               new ISniffer[] { sniffers });
    }

    void InitCredientials() 
    {
        // A new credentials object is built from the current fields on every login, with the chat
        // domain as Host.
        xmppCredentials = new XmppCredentials();
        xmppCredentials.Host = domain;
        xmppCredentials.Account = username;
        xmppCredentials.Password = password;
        xmppCredentials.TrustServer = false;
        xmppCredentials.PasswordType = string.Empty;
    }

    Task OnRegistrationForm(object Sender, DataForm Form)
    {
         // Submits the form when it allows submission; otherwise it calls Connect on the current
         // client again.
         if (Form.CanSubmit)
            Form.Submit();
        else
            client.Connect();
        return Task.CompletedTask;
    }

    Task OnConnectionPresence(object Sender, EventArgs e)
    { 
        return Task.CompletedTask;
    }

    Task OnNormalMessage(object Sender, MessageEventArgs e)
    { 
        print(e.Body);
        return Task.CompletedTask;
    }

    Task OnPresence(object Sender, PresenceEventArgs e)
    {
       print(e.From + " is now present");
       return Task.CompletedTask;
    }

    Task OnChatMessage(object Sender, MessageEventArgs e)
    {
        string sender = e.From.Split('@')[0];
        string message = e.Body;

        print("Sender : "+e.From);
        print("Message : "+e.Body);
        OnRecieveTextEvent.Invoke(sender, message);
        
        return Task.CompletedTask;
    }


    /// <summary>
    /// Only logs the raw text and leaves it unchanged.
    /// </summary>
    void OnRecieveChat(ref string Text)
    {
        print(Text);
    }

    void OnAuthenticate(object sender)
    {
        print("Authenticated");
    }

    void OnLogin(object sender) 
    {
        print("Login");
    }

     public void SendChat(string to,string text)
    {
        // Throws if client is still null, which is the case until Login has run.
        client.SendChatMessage(to, text);
    }

    private void OnDisable()
    {
    }

    private void OnDestroy() 
    {
        // Nothing to release when Login was never called.
        if (client == null)
            return;
        client.Dispose();
        client.OnReceiveText -= OnRecieveChat;
        client.OnChatMessage -= OnChatMessage;
        client.OnNormalMessage -= OnNormalMessage;
        client.OnConnectionPresence -= OnConnectionPresence;
    }
}
