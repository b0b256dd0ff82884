/*
 * Appends messages to an on-screen text found by the object name LogText. Log is static, but it
 * works only after an instance's Awake has found that text.
 */
using TMPro;
using Unity.Netcode;
using UnityEngine;

public class ObvilioConsole : MonoBehaviour
{
    [SerializeField] static TMP_Text logText;
    private void Awake()
    {
        logText = GameObject.Find("LogText").GetComponent<TMP_Text>();
    }

    public static void Log(string message)
    {
        // Example: with the text "a", Log("b") gives " a ", then a newline, then " b".
        logText.SetText(" "+logText.text +" \n " + message, true);
    }
}
