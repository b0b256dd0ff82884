using UnityEngine.Events;

public class GUIStateChangedEvent : UnityEvent<GUIStateChangedEvent.GUIStateChange, object>
{
    public static GUIStateChangedEvent Instance = new GUIStateChangedEvent();

    public class GUIStateChange
    {
        public GUIState CurrentState;
        public GUIState NextState;
        public bool isOverlay;

        public GUIStateChange(GUIState currentState, GUIState nextState, bool isOverlay)
        {
            CurrentState = currentState;
            NextState = nextState;
            this.isOverlay = isOverlay;
        }
    }
}
