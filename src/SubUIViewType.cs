public enum SubUIViewType
{
    None,
    ShopUI,
    ProductDetails,
    Checkout
}
