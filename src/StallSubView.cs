/*
 * Base for the screens inside a stall view. Init gives each screen the owning StallUIView for
 * switching between sub-views, EnableView and DisableView toggle its GameObject, and OnCloseButton
 * is the hook each screen overrides.
 */
using UnityEngine;
using UnityEngine.UI;

public class StallSubView : MonoBehaviour
{
    public SubUIViewType type;
    /// <summary>
    /// Unset until Init runs; the subclasses' close handlers call through it.
    /// </summary>
    protected StallUIView stallUIView;
    
    [SerializeField] protected Button closeButton;
    
    public void Init(StallUIView view)
    {
        stallUIView = view;
    }

    public void EnableView()
    {
        gameObject.SetActive(true);
    }
    
    public void DisableView()
    {
        gameObject.SetActive(false);
    }

    public virtual void OnCloseButton()
    {
        
    }
}
