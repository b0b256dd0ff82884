/*
 * Main menu manager. Each panel receives this manager in Init. The host, client and server buttons
 * store the chosen network mode in PersistentData and then load the city scene. GoToPanel shows
 * the panels of the requested type and hides all others.
 */
using UnityEngine;
using UnityEngine.UI;
using Unity.Netcode;
using UnityEngine.SceneManagement;

public class UIManager : NetworkBehaviour
{
    [SerializeField] private PanelBase[] panels;
    [SerializeField] private GameObject playerPrefab;
    [SerializeField] private GameObject hudButtons;
    [SerializeField] private Button hostButton;
    [SerializeField] private Button clientButton;
    [SerializeField] private Button serverButton;

    void Start()
    {
        foreach (var panel in panels)
            panel.Init(this);
        hostButton.onClick.AddListener(OnHost);
        clientButton.onClick.AddListener(OnClient);
        serverButton.onClick.AddListener(OnServer);
    }

    private void OnHost()
    {
        LoadObvilioCity(NetworkType.Host);
    }

    private void OnClient()
    {
        LoadObvilioCity(NetworkType.Client);
    }

    private void OnServer()
    {
        LoadObvilioCity(NetworkType.Server);
    }

    void LoadObvilioCity(NetworkType type)
    {
        // The mode is stored before LoadScene so it outlasts the menu, which the default
        // single-mode load unloads.
        PersistentData.networkType = type;
        SceneManager.LoadScene(SceneName.ObvilioCity);
    }

    public void GoToPanel(PanelType panel)
    {
        // Every panel with a matching type is shown; if none matches, all panels are hidden.
        foreach (var p in panels)
        {
            if (p.panelType == panel)
            {
                p.ShowPanel();
            }
            else
            {
                p.HidePanel();
            }
        }
    }
}
