/*
 * Panel view with accept and decline buttons; no handlers are attached here.
 */
using UnityEngine;
using UnityEngine.UI;
public class DynamicPopupView : GUIPanelView
{
    [SerializeField] Button acceptButton;
    [SerializeField] Button declineButton;
}
