/*
 * Exit panel view whose confirm button quits the application, while start, destroy, cancel and
 * close defer to UIPanelBase.
 */
using UnityEngine;

public class ExitUIView : UIPanelBase
{
    // Start is called before the first frame update
    public override void Start()
    {
        base.Start();
    }

    public override void OnDestroy()
    {
        base.OnDestroy();
    }

    public override void OnConfirmButton()
    {
        // Application.Quit has no effect in the editor.
        Application.Quit();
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
