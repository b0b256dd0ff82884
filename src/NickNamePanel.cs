/*
 * Lets the player type a nickname, and enables the confirm button only once the text is at least
 * three characters long. Confirming announces the name, saves it to player preferences and moves
 * to the join-city panel.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class NickNamePanel : PanelBase
{
    [SerializeField] TMP_InputField nickNameInputField;
    [SerializeField] Button setNickNameButton;

    public override void Init(UIManager manager)
    {
        base.Init(manager);
        setNickNameButton.interactable = false;
    }

    private void Start()
    {
        setNickNameButton.onClick.AddListener(OnSetNickName);
        nickNameInputField.onValueChanged.AddListener(OnNickNameInputFieldValueChanged);
    }

    private void OnNickNameInputFieldValueChanged(string nickName)
    {
        // Runs on every edit: a length of 2 leaves the button off, and a length of 3 turns it on.
        setNickNameButton.interactable = nickName.Length > 2;
    }
    public void OnSetNickName()
    {
        // The event fires before the name is saved, so any listener that reads
        // PersistentData.PlayerNickName during the event still sees the previous value.
        NickNameCreatedEvent.Instance.Invoke(nickNameInputField.text);
        PersistentData.PlayerNickName = nickNameInputField.text;
        UIManager.GoToPanel(PanelType.JoinCity);
    }
}
