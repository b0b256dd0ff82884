// The start: the engine's part. Builds the main menu scene, registers the city scene, runs the frame
// loop and hands the player's commands, one a line on standard input, to the scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Stubs;
using TMPro;
using Unity.Netcode;
using UnityEngine;
using UnityEngine.UI;
using Waher.Networking.XMPP;
using Object = UnityEngine.Object;

public static class Program
{
    const string ChatDomain = "chatserver.example";
    static readonly Dictionary<string, XmppClient> devices = new Dictionary<string, XmppClient>();

    public static void Main(string[] args)
    {
        Start(args);
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null && Command(line))
        {
        }
    }

    /// <summary>Starts afresh as a device with these arguments: --platform NAME, --email, --password.</summary>
    public static void Start(params string[] args)
    {
        foreach (var device in devices.Values)
            device.Dispose();
        devices.Clear();
        Engine.Reset();
        for (var i = 0; i + 1 < args.Length; i += 2)
            switch (args[i])
            {
                case "--platform": Application.platform = Enum.Parse<RuntimePlatform>(args[i + 1]); break;
                case "--email": PersistentData.PlayerEmail = args[i + 1]; break;
                case "--password": PersistentData.PlayerPassword = args[i + 1]; break;
                default: Console.WriteLine("Unknown argument: " + args[i]); break;
            }
        Application.isEditor = Application.platform.ToString().EndsWith("Editor");
        Engine.Scenes[SceneName.ObvilioCity] = Scenes.City;
        Engine.Build(Scenes.MainMenu);
        Engine.Frame();
    }

    /// <summary>Runs one command, then a frame; false once the program is to stop.</summary>
    public static bool Command(string line)
    {
        var words = line.Trim().Split(' ', 3);
        var rest = words.Length > 2 ? words[2] : "";
        switch (words[0])
        {
            case "click":
                var button = Shown<Button>(words[1]);
                if (button && !button.interactable)
                    Console.WriteLine(words[1] + " is not interactable");
                else if (button)
                    Run(button.onClick.Invoke);
                break;
            case "type":
                var field = Shown<TMP_InputField>(words[1]);
                if (field)
                    Run(() => field.text = rest);
                break;
            case "key": Input.ReleaseKey(Enum.Parse<KeyCode>(words[1])); break;
            case "axis": Input.SetAxis(words[1], float.Parse(rest, CultureInfo.InvariantCulture)); break;
            case "wait": Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture)); break;
            case "join": Join(words[1]); break;
            case "say": Say(words[1], rest); break;
            case "show": Show(); break;
            case "quit": return false;
            case "": break;
            default: Console.WriteLine("Unknown command: " + words[0]); break;
        }
        Engine.Frame();
        return !Application.quitRequested;
    }

    static void Run(Action input)
    {
        try { input(); }
        catch (Exception e) { Debug.LogException(e); }
    }

    /// <summary>What is on an enabled canvas and active, by object name or by its label.</summary>
    static T Shown<T>(string name) where T : Behaviour
    {
        var found = Object.FindObjectsOfType<T>().FirstOrDefault(c => OnScreen(c.transform) && (c.name == name || c.GetComponent<TMP_Text>()?.text == name));
        if (!found)
            Console.WriteLine("Nothing named " + name + " is on the screen");
        return found;
    }

    static bool OnScreen(Transform t)
    {
        for (; t; t = t.parent)
            if (t.TryGetComponent(out Canvas canvas))
                return canvas.enabled;
        return false;
    }

    static void Show()
    {
        foreach (var canvas in Object.FindObjectsOfType<Canvas>().Where(c => c.enabled))
        {
            Console.WriteLine("[" + canvas.name + "]");
            Show(canvas.transform);
        }
        Console.WriteLine("[World]");
        foreach (var collider in Object.FindObjectsOfType<Collider>().GroupBy(c => c.gameObject).Select(g => g.First()))
            Console.WriteLine("  " + collider.name + " at " + collider.transform.position);
        foreach (var camera in Object.FindObjectsOfType<Cinemachine.CinemachineVirtualCamera>())
            Console.WriteLine("  the camera follows " + camera.Follow?.name);
    }

    static void Show(Transform t)
    {
        TMP_Text text = t.GetComponent<TMP_Text>();
        TMP_InputField field = t.GetComponent<TMP_InputField>();
        Slider slider = t.GetComponent<Slider>();
        Button button = t.GetComponent<Button>();
        var value = field ? "[" + field.text + "]" : slider ? slider.value.ToString(CultureInfo.InvariantCulture) : text ? text.text : null;
        if (value != null || button)
            Console.WriteLine("  " + t.name + ": " + value + (!button ? "" : button.interactable ? " (button)" : " (button, disabled)"));
        for (var i = 0; i < t.childCount; i++)
            if (t.GetChild(i).gameObject.activeSelf)
                Show(t.GetChild(i));
    }

    static void Join(string userId)
    {
        var network = NetworkManager.Singleton;
        if (!network || !network.IsServer)
        {
            Console.WriteLine("No server runs on this device for " + userId + " to join");
            return;
        }
        var clientId = network.ConnectRemoteClient();
        foreach (var identity in Object.FindObjectsOfType<PlayerIdentity>().Where(p => p.OwnerClientId == clientId))
            identity.userID.Value = userId;
        var device = new XmppClient(new XmppCredentials { Host = ChatDomain, Account = userId }, "en", typeof(Program).Assembly);
        device.OnChatMessage += (sender, e) =>
        {
            Console.WriteLine(userId + "'s device received from " + e.From + ": " + e.Body);
            return Task.CompletedTask;
        };
        device.Connect();
        devices[userId] = device;
        Console.WriteLine(userId + " joined as client " + clientId);
    }

    static void Say(string userId, string text)
    {
        var user = SupabaseLoginSystem.Instance ? SupabaseLoginSystem.Instance.user : null;
        if (!devices.TryGetValue(userId, out var device) || user == null)
            Console.WriteLine(user == null ? "This device is not signed in to the chat" : userId + " has not joined");
        else
            device.SendChatMessage(user.Id + "@" + ChatDomain, text);
    }
}
