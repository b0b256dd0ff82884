/*
 * Runs the chat panel as a single instance. It sends the input field's text to the selected
 * contact through ChatServerConnectionManager and shows each sent or received message as a Chat
 * entry, then scrolls the view down. Sending starts from the button click or from releasing
 * Return. Incoming messages arrive through the connection manager's OnRecieveTextEvent, which this
 * class subscribes to in Start.
 */
using Unity.Collections;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System.Threading.Tasks;

public class ChatManager : MonoBehaviour
{
    /// <summary>
    /// Set by the first instance to wake; any later copy destroys its whole GameObject.
    /// </summary>
    public static ChatManager Instance;
    [SerializeField] Button sendChatButton;
    [SerializeField] TMP_InputField chatInputField;
    [SerializeField] Transform chatInstantiationTransform;
    [SerializeField] Chat chatPrefab;
    [SerializeField] ScrollRect chatRect;

    const string CHATSERVER_DOMAIN_NAME = "@chatserver.example";
    public FixedString128Bytes userToChatID;
    private void Awake()
    {
        if(Instance == null)
        {
            Instance = this;
            return;
        }
        Destroy(this.gameObject);
    }

    private void Start()
    {
        sendChatButton.onClick.AddListener(SendChatMessage);
        // ChatServerConnectionManager.Instance must already be set when this Start runs.
        ChatServerConnectionManager.Instance.OnRecieveTextEvent.AddListener(SpawnChatInChatView);
    }

    void SendChatMessage()
    {
        // Sends only non-empty text, shows it locally as "Me" and then clears the field, so
        // releasing Return on an empty field only logs.
        if(IsChatValidated() && IsChatValidated())
        {
            ChatServerConnectionManager.Instance.SendChat(userToChatID.ToString()+CHATSERVER_DOMAIN_NAME,chatInputField.text);
            SpawnChatInChatView("Me",chatInputField.text);
            chatInputField.text = string.Empty;
        }
    }
    private void Update() {
        // GetKeyUp fires once per release, so holding Return sends a single message.
        if(Input.GetKeyUp(KeyCode.Return))
        {
            SendChatMessage();
        }
    }
    void SpawnChatInChatView(string sender, string message)
    {
        // Each entry is parented under the content transform and stacks there in creation order.
        Chat chat = Instantiate(chatPrefab, chatInstantiationTransform);
        chat.Init(sender, message);
        ScrollToBottom();

    }

    /// <summary>
    /// Fire-and-forget: a burst of messages starts one loop per message, all moving toward the same
    /// bottom position.
    /// </summary>
    private async void ScrollToBottom()
    {
        await Task.Delay(200);
        // Scrolls 5 normalized units per second until within 0.01 of the bottom; at 60 fps that is
        // about 0.083 per frame.
        // Stops if the ScrollRect is destroyed during the awaits.
        while (chatRect && chatRect.normalizedPosition.y  > 0.01f)
        {
            // Example: at y = 0.5 with deltaTime 0.02, y becomes 0.4; x is always forced to 0.
            chatRect.normalizedPosition = new Vector2(0, chatRect.normalizedPosition.y - Time.deltaTime * 5);
            await Task.Yield(); 
        }
    }

    bool isLog(string text)
    {
        
        return false;
    }

    /// <summary>
    /// A missing field logs an error and empty text logs a message; both cases return false.
    /// </summary>
    bool IsChatValidated()
    {
        bool returnValue = false;
        if(chatInputField != null)
        {
            if(!string.IsNullOrEmpty(chatInputField.text))
            {
                returnValue = true;
            }
            else
            Debug.Log("InputField Text NullOrEmpty");
        }
        else
        Debug.LogError("InputField Not assigned");
        return returnValue;
    }

    /// <summary>
    /// Detaches both listeners so neither the button nor the connection manager keeps calling into
    /// this destroyed object.
    /// </summary>
    private void OnDestroy() {
        sendChatButton.onClick.RemoveListener(SendChatMessage);
        ChatServerConnectionManager.Instance.OnRecieveTextEvent.RemoveListener(SpawnChatInChatView);
    }

    internal void SetChatContact(string interactedPlayerUID)
    {
    }
}
