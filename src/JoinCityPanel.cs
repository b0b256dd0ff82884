/*
 * Join-city panel that adds nothing to PanelBase's show, hide and manager wiring.
 */
using UnityEngine;
using UnityEngine.UI;

public class JoinCityPanel : PanelBase
{
}
