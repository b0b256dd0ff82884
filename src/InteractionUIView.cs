/*
 * Interaction panel for another player: the chat button switches the GUI state to the chat screen,
 * and the close button returns to touch controls.
 */
using Unity.Collections;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.UI;

public class InteractionUIView : GUIPanelView
{
    [SerializeField] private Button chatButton, closeButton;
    /// <summary>
    /// Set through Init, and holds the identifier of the player being interacted with as a
    /// fixed-size 128-byte string.
    /// </summary>
    private FixedString128Bytes interactedPlayerUID;
    private void Start()
    {
        chatButton.onClick.AddListener(OnChatButton);
        closeButton.onClick.AddListener(OnCloseButton);
    }

    public void Init(FixedString128Bytes uid)
    {
        interactedPlayerUID = uid;
    }
    private void OnChatButton()
    {
        GUIStateModel.SetGUIState(GUIState.ChatUI);
    }

    private void OnCloseButton()
    {
        GUIStateModel.SetGUIState(GUIState.TouchControls);
    }

    private void OnDestroy()
    {
        chatButton.onClick.RemoveListener(OnChatButton);
    }
}
