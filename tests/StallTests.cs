/*
 * Check the stall flow that a player walks into. Entering the stall building shows StallUI with
 * its products, then product details, the cart total and a checkout link, and each close steps
 * back one screen. Other tests check that only the local player's entry counts, that only the
 * entered building's data is listed, and that missing data lists nothing.
 */
using UnityEngine;
using Xunit;
using static Play;

public class StallTests
{
    static void EnterStall()
    {
        Host();
        // Holding left for 0.7 s carries the host's player into the stall.
        Do("axis Horizontal -1", "wait 0.7", "axis Horizontal 0");
    }

    /// <summary>
    /// FindObjectsOfType skips inactive objects, so a screen that is switched off reads as not
    /// visible.
    /// </summary>
    static bool Visible(string name) => Find<Transform>(name);

    static string[] Products() => System.Array.ConvertAll(Object.FindObjectsOfType<ProductUI>(), p => p.GetComponent<TMPro.TMP_Text>().text);

    [Fact]
    public void FromWalkingInToThePaymentLink()
    {
        EnterStall();
        Assert.True(Shown("StallUI"));
        Assert.Equal(new[] { "Apple", "Bread" }, Products());

        Do("click Apple");
        Assert.Equal("Apple", Find<TMPro.TMP_Text>("ProductTitle").text);
        Assert.Equal("A red apple", Find<TMPro.TMP_Text>("ProductDescription").text);
        Do("click AddToCart");
        // Amounts add up: Apple gives 5, and Bread adds 3 for a total of 8, matching the 3 that a
        // later test gets for Bread alone.
        Assert.Equal("5", Find<TMPro.TMP_Text>("Amount").text);

        Do("click CheckoutClose", "click DetailsClose", "click Bread", "click AddToCart");
        Assert.Equal("8", Find<TMPro.TMP_Text>("Amount").text);
        Do("click CheckoutButton");
        Assert.Equal("https://buy.stripe.com/PAYMENT_LINK_ID", Assert.Single(Application.openedURLs));

        // Walking back out for 0.5 s closes StallUI and restores TouchControls.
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
        // Viewing Apple without adding it must not put it in the cart.
        Assert.Equal("3", Find<TMPro.TMP_Text>("Amount").text);
    }

    [Fact]
    public void AnotherPlayerEnteringOrLeavingTheStallLeavesThisScreenAlone()
    {
        Host();
        Do("join bob");
        var bob = Find<Transform>("Player1");
        // Bob is placed at the stall but is not the local player, so StallUI stays hidden; moving
        // him away later must not close it either.
        bob.position = new Vector3(-8, 0, 0);
        Do("wait 0.1");
        Assert.False(Shown("StallUI"));
        Do("axis Horizontal -1", "wait 0.7", "axis Horizontal 0");
        Assert.True(Shown("StallUI"));
        bob.position = new Vector3(-8, 0, 20);
        Do("wait 0.1");
        Assert.True(Shown("StallUI"));
    }

    [Fact]
    public void OnlyTheEnteredBuildingOpensItsStall()
    {
        Host();
        var stall = Find<Transform>("Stall");
        var milk = ScriptableObject.CreateInstance<ProductData>();
        milk.name = "Milk";
        Object.Instantiate(stall.gameObject).GetComponent<DefaultBuilding>()
            .Set("stallData", ScriptableObject.CreateInstance<StallData>().Set("products", new System.Collections.Generic.List<ProductData> { milk }));
        // The clone keeps the original's position, so moving the original away leaves only the
        // Milk stall in the walking path.
        stall.position = new Vector3(-6, 0, 20);
        Do("axis Horizontal -1", "wait 0.7");
        Assert.Equal(new[] { "Milk" }, Products());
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
