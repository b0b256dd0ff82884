/*
 * Stall shop panel. The first successful Init fills the item list with one entry per product and
 * shows the shop sub-view. Selecting a product switches to the details sub-view for that product,
 * and closing returns the GUI to touch controls. ActivateSubView keeps exactly the requested
 * sub-view type enabled, and Start gives each sub-view a reference back to this view.
 */
using UnityEngine;
using UnityEngine.UI;

public class StallUIView : GUIPanelView
{
    [SerializeField] StallData stallData;

    [SerializeField] Transform itemsInstantiationTranform;
    [SerializeField] ProductUI stallItem;
    [SerializeField] Button closeButton;

    [Header("Product Details")]
    [SerializeField] private GameObject shopPanel;
    [SerializeField] StallSubView[] subUIViews;
    [SerializeField] ProductDetailsPanel productDetailsPanel;
    private bool isInitialized;

    void Start()
    {
        closeButton.onClick.AddListener(OnCloseButton);
        ProductSelectedEvent.Instance.AddListener(OnProductSelected);

        
        InitSubView();

        
        
    }

    private void InitSubView()
    {
        foreach (var view in subUIViews)
        {
            view.Init(this);
        }
    }

    public void Init(StallData data)
    {
        // Init builds only once; later calls, even with different stall data, return without
        // rebuilding the list.
        if (isInitialized)
        {
            print("Not Initialized yet");
            return;
        }

        // Null data leaves isInitialized false, so a later call with real data still builds the
        // list.
        if (data == null)
        {
            print("Data is null");
            return;
        }

        isInitialized = true;
        stallData = data;
        foreach (var product in data.productsData)
            Instantiate(stallItem, itemsInstantiationTranform).InitItem(null, product.Key);
        ActivateSubView(SubUIViewType.ShopUI);
    }

    private void OnProductSelected(string productName)
    {
        ActivateSubView(SubUIViewType.ProductDetails);
        // Switches sub-views first, then fills the details panel with the product looked up by the
        // selected name.
        productDetailsPanel.Init(stallData.GetProductData(productName));
    }

    private void OnCloseButton()
    {
        
        GUIStateModel.SetGUIState(GUIState.TouchControls);
        // Reactivates shopPanel so it is visible the next time the stall opens.
        shopPanel.SetActive(true);
    }

    public void ActivateSubView(SubUIViewType type)
    {
        // Every sub-view whose type differs is disabled, so ProductDetails enables that view and
        // disables ShopUI.
        foreach (var view in subUIViews)
        {
            if (view.type == type)
                view.EnableView();
            else
                view.DisableView();
        }
    }

    private void OnDestroy()
    {
        closeButton.onClick.RemoveListener(OnCloseButton);
        ProductSelectedEvent.Instance.RemoveListener(OnProductSelected);
    }
}
