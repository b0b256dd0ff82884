using UnityEngine;
using Xunit;
using static Play;

public class StallTests
{
    static void EnterStall()
    {
        Host();
        Do("axis Horizontal -1", "wait 0.7", "axis Horizontal 0");
    }

    static bool Visible(string name) => Find<Transform>(name);

    [Fact]
    public void FromWalkingInToThePaymentLink()
    {
        EnterStall();
        Assert.True(Shown("StallUI"));
        Assert.Equal(new[] { "Apple", "Bread" }, System.Array.ConvertAll(Object.FindObjectsOfType<ProductUI>(), p => p.GetComponent<TMPro.TMP_Text>().text));

        Do("click Apple");
        Assert.Equal("Apple", Find<TMPro.TMP_Text>("ProductTitle").text);
        Assert.Equal("A red apple", Find<TMPro.TMP_Text>("ProductDescription").text);
        Do("click AddToCart");
        Assert.Equal("5", Find<TMPro.TMP_Text>("Amount").text);

        Do("click CheckoutClose", "click DetailsClose", "click Bread", "click AddToCart");
        Assert.Equal("8", Find<TMPro.TMP_Text>("Amount").text);
        Do("click CheckoutButton");
        Assert.Equal("https://buy.stripe.com/PAYMENT_LINK_ID", Assert.Single(Application.openedURLs));

        Do("axis Horizontal 1", "wait 0.5", "axis Horizontal 0");
        Assert.False(Shown("StallUI"));
        Assert.True(Shown("TouchControls"));
    }

    [Fact]
    public void EachCloseGoesBackOneStep()
    {
        EnterStall();
        Do("click Apple", "click AddToCart", "click CheckoutClose");
        Assert.True(Visible("Details"));
        Assert.False(Visible("Checkout"));
        Do("click DetailsClose");
        Assert.True(Visible("Shop"));
        Assert.False(Visible("Details"));
        Do("click ShopClose");
        Assert.False(Visible("Shop"));
        Assert.True(Shown("StallUI"));
        Do("click StallClose");
        Assert.False(Shown("StallUI"));
        Assert.True(Shown("TouchControls"));
    }

    [Fact]
    public void ASecondProductViewedStillAddsOnce()
    {
        EnterStall();
        Do("click Apple", "click DetailsClose", "click Bread", "click AddToCart");
        Assert.Equal("3", Find<TMPro.TMP_Text>("Amount").text);
    }

    [Fact]
    public void StallWithNoDataShowsNothing()
    {
        Host();
        Find<DefaultBuilding>("Stall").Set("stallData", null);
        Do("axis Horizontal -1", "wait 0.7");
        Assert.Contains("Data is null", Output.ToString());
        Assert.Empty(Object.FindObjectsOfType<ProductUI>());
    }
}
