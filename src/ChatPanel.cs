/*
 * Chat panel with no behaviour of its own beyond the show, hide and manager wiring it inherits
 * from PanelBase.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChatPanel : PanelBase
{
}
