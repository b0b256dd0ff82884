/*
 * Settings screen built on UIPanelBase that shows the current look sensitivity on its slider.
 */
using UnityEngine;
using UnityEngine.UI;

public class SettingsUIView : UIPanelBase
{
    [SerializeField] private PlayerControls playerControls;
    [SerializeField] private Slider mouseSensitivitySlider;
    public override void Start()
    {
        // Set once at Start, before base.Start wires the shared buttons, so the slider shows the
        // value as it was when the panel first started.
        mouseSensitivitySlider.value = playerControls.LookSensitivity;
        base.Start();
    }
    
    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnCancelButton()
    {
        base.OnCancelButton();
    }

    public override void OnCloseButton()
    {
        base.OnCloseButton();
    }
}
