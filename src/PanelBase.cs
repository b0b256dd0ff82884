/*
 * Base for menu panels: Init stores the UIManager that subclasses use to move between panels.
 * Showing or hiding a panel only toggles its GameObject's active state.
 */
using UnityEngine;


public class PanelBase : MonoBehaviour, IPanel
{

    public PanelType panelType;
    protected UIManager UIManager;
    
    public virtual void Init(UIManager manager)
    {
        UIManager = manager;
    }

    public virtual void HidePanel()
    {
        gameObject.SetActive(false);
    }

    public virtual void ShowPanel()
    {
        gameObject.SetActive(true);
    }
}
