/*
 * Keeps the current and previous GUI state and broadcasts each transition through
 * GUIStateChangedEvent, so panel controllers show or hide themselves. Both overloads record the
 * outgoing state before overwriting it; the second also carries a data payload to listeners.
 */
using UnityEngine;

public static class GUIStateModel
    {
        public static GUIState CurrentState { get; private set; }
        public static GUIState PrevState { get; private set; }
        public static void SetGUIState(GUIState newState, bool isOverlay = false)
        {
            
            PrevState = CurrentState;
            
            // The change record reads CurrentState as the outgoing state, so it has to be built
            // before CurrentState is reassigned.
            GUIStateChangedEvent.GUIStateChange stateChange = new GUIStateChangedEvent.GUIStateChange(CurrentState, newState, isOverlay);
            CurrentState = newState;
            // With null data, a controller that is already showing ignores a repeated switch to
            // its own state.
            GUIStateChangedEvent.Instance.Invoke(stateChange, null);
        }
        public static void SetGUIState(GUIState newState, object data, bool isOverlay = false)
        {
            PrevState = CurrentState;
            
            GUIStateChangedEvent.GUIStateChange stateChange = new GUIStateChangedEvent.GUIStateChange(CurrentState, newState, isOverlay);

            CurrentState = newState;
            Debug.Log("<color=red>State changed to </color>" + CurrentState);
            // A non-null payload makes a controller re-run EnablePanel even when its panel is
            // already active.
            GUIStateChangedEvent.Instance.Invoke(stateChange, data);
        }


    }
