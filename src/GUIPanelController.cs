using UnityEngine;

/// <summary>
/// Base for panels driven by GUIState changes. It shows the view canvas when PanelState becomes
/// current and keeps it shown while another state overlays it.
/// </summary>
public abstract class GUIPanelController<T> : MonoBehaviour where T : GUIPanelView
{
    [SerializeField] protected T View;
    protected bool active;
    protected bool screenActiveInBG;

    protected abstract GUIState PanelState { get; }

    protected abstract void EnablePanel(object model = null);
    protected abstract void DisablePanel();

    protected virtual void Awake()
    {
        
        // The listener lives from Awake to OnDestroy, so disabled panels still track state
        // changes.
        GUIStateChangedEvent.Instance.AddListener(OnGUIStateChanged);
    }

    protected virtual void OnDestroy()
    {
        
        GUIStateChangedEvent.Instance.RemoveListener(OnGUIStateChanged);
    }

    protected void OnGUIStateChanged(GUIStateChangedEvent.GUIStateChange stateChange, object data)
    {
        bool nextStateActive = (stateChange.NextState == PanelState);

        //if previous was active and next is also active without data then return because 
        //panel is already active, unless its active in the background
        if (active == nextStateActive && data == null && !screenActiveInBG)
            return;

        //if previous is in background and next is current screen then set previous 
        //screen to current
        if (nextStateActive && screenActiveInBG && !active && data == null)
        {
            screenActiveInBG = false;
            active = nextStateActive;

            return;
        }

       

        // An overlay keeps this panel's canvas and services alive while active drops to false.
        if (active && stateChange.isOverlay) //if active and overlaying, continue to be active in background
        {
            screenActiveInBG = true;
            active = nextStateActive;
        }
        else //not active at all
        {
            screenActiveInBG = false;
            active = nextStateActive;
        }

        // Non-null data skips the early returns, so EnablePanel can run again on a panel that is
        // already showing.
        if (active)
        {
            EnablePanel(data);
            RegisterServices();
            View.canvas.enabled = nextStateActive;
        }
        else
        {
            // A background panel keeps its services and canvas. They are dropped only on full
            // deactivation.
            if (!screenActiveInBG)
            {
                UnRegisterServices();
                DisablePanel();
                View.canvas.enabled = nextStateActive;
            }
        }
    }


    protected virtual void RegisterServices()
    {
    }

    protected virtual void UnRegisterServices()
    {

    }
}
