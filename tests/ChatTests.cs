/*
 * Each test hosts a game through Play, runs Do command scripts, then checks which screens are
 * shown, what Output holds and which chat lines exist. MeetBob is the shared setup: bob joins and
 * the Vertical axis is held at -1 for half a second, and the first test shows that this makes bob
 * the chat contact.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class ChatTests
{
    static void MeetBob()
    {
        Host();
        Do("join bob", "axis Vertical -1", "wait 0.5", "axis Vertical 0");
    }

    /// <summary>
    /// Each Chat object reads as "sender: text" from the TMP_Text of its first two children, for
    /// example "Me: hello bob".
    /// </summary>
    static string[] Lines() => Object.FindObjectsOfType<Chat>().Select(c => Text(c, 0) + ": " + Text(c, 1)).ToArray();

    static string Text(Chat line, int child) => line.transform.GetChild(child).GetComponent<TMP_Text>().text;

    [Fact]
    public void MeetingARemotePlayerSetsTheContactAndOverlaysTheInteractionScreen()
    {
        MeetBob();
        Assert.Equal("bob", ChatManager.Instance.userToChatID.ToString());
        Assert.True(Shown("InteractionUI"));
        Assert.True(Shown("TouchControls"));
        // The host's LocalClientId stays 0, so the local player reports client 0.
        Assert.Contains("Triggered with local player : 0", Output.ToString());

        Do("click InteractionClose");
        Assert.False(Shown("InteractionUI"));
        Assert.True(Shown("TouchControls"));
    }

    [Fact]
    public void SendingReachesTheContactAndAddsAMeLine()
    {
        MeetBob();
        Do("click InteractionChat", "type ChatField hello bob", "click ChatSend");
        Assert.True(Shown("ChatUI"));
        // Only the prefix is checked, because the sender's address ends in a random resource.
        Assert.Contains("bob's device received from " + SupabaseLoginSystem.Instance.user.Id + "@chatserver.example/", Output.ToString());
        Assert.Contains("hello bob", Output.ToString());
        Assert.Equal(new[] { "Me: hello bob" }, Lines());
        Do("key Return");
        Assert.Single(Lines());

        Do("type ChatField again", "key Return");
        Assert.Equal(2, Lines().Length);
    }

    [Fact]
    public void EmptyFieldSendsNothing()
    {
        MeetBob();
        Do("click InteractionChat", "type ChatField", "click ChatSend");
        Assert.Contains("InputField Text NullOrEmpty", Output.ToString());
        Assert.DoesNotContain("bob's device received", Output.ToString());
        Assert.Empty(Lines());
    }

    [Fact]
    public void AReceivedMessageAddsALineWithTheSendersAccount()
    {
        MeetBob();
        Do("say bob hi ann", "wait 0.6");
        Assert.Equal(new[] { "bob: hi ann" }, Lines());
        // A ScrollRect whose vertical normalizedPosition is near 0 sits at the bottom of its list.
        Assert.True(Find<ScrollRect>("ChatList").normalizedPosition.y <= 0.01f);
    }
}
