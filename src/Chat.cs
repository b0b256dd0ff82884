using TMPro;
using UnityEngine;

/// <summary>
/// One line of the chat list: who sent it and what they wrote.
/// </summary>
public class Chat : MonoBehaviour
{
    [SerializeField] private TMP_Text senderText;
    [SerializeField] private TMP_Text messageText;

    public void Init(string sender, string message)
    {
        senderText.SetText(sender, true);
        messageText.SetText(message, true);
    }
}
