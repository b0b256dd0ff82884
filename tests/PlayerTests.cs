/*
 * Drive the player scene through the Play helpers and check sign-in identity, movement, crate
 * pushing, the teleporter, the follow camera and the console log. Each test starts the program
 * afresh, and the tests run one at a time because the assembly turns off parallel runs.
 */
using Cinemachine;
using Unity.Netcode;
using UnityEngine;
using Xunit;
using static Play;

public class PlayerTests
{
    [Fact]
    public void IdentityCarriesTheSignedInUsersId()
    {
        Host();
        var id = SupabaseLoginSystem.Instance.user.Id;
        Assert.Matches("^[0-9a-f-]{36}$", id);
        Assert.Equal(id, Find<PlayerIdentity>("Player0").userID.Value.ToString());
        // Signing in with the password argument must not leave the password in PlayerPrefs.
        Assert.Empty(PlayerPrefs.GetString(PersistentData.Player_Password));

        // The client RPC overwrites the networked userID, here with a value that is not a
        // signed-in id.
        Find<PlayerIdentity>("Player0").SetUserIDClientRpc("someone-else");
        Assert.Equal("someone-else", Find<PlayerIdentity>("Player0").userID.Value.ToString());
    }

    [Fact]
    public void DeviceWithNoStoredLoginIsRefused()
    {
        City();
        Assert.Contains("Sign-in refused", Output.ToString());
        Assert.Null(SupabaseLoginSystem.Instance.user);
    }

    [Fact]
    public void OwnedPlayerMovesWithTheAxesAndARemoteOneDoesNot()
    {
        Host();
        Do("join bob", "axis Horizontal 1", "wait 0.5", "axis Horizontal 0");
        // The bounds read as 6 units per second over the 0.5 s wait, so 3 to 3.3, which leaves 10%
        // for frame timing. Player1, joined remotely, stays at x 0.
        Assert.InRange(Find<Transform>("Player0").position.x, 0.5f * 6, 0.55f * 6);
        Assert.Equal(0, Find<Transform>("Player1").position.x);
    }

    [Fact]
    public void PushesACrateOnlyOnItsPushLayersWhenItCanPush()
    {
        Host();
        Do("axis Vertical 1", "wait 1");
        Assert.True(Find<Transform>("Crate").position.z > 4.5f);

        var crate = Find<Transform>("Crate");
        crate.position = new Vector3(0, 0, 10);
        crate.GetComponent<Rigidbody>().velocity = Vector3.zero;
        // Layer 3 is not a push layer, so walking into the crate for 1.5 s more leaves it at z 10.
        crate.gameObject.layer = 3;
        Do("wait 1.5");
        Assert.Equal(10, crate.position.z);

        crate.gameObject.layer = Scenes.PushLayer;
        // The crate is back on the push layer, but with canPush off it still stays put.
        Find<BasicRigidBodyPush>("Player0").canPush = false;
        Do("wait 1");
        Assert.Equal(10, crate.position.z);
    }

    [Fact]
    public void TeleporterMovesTheLocalPlayerToItsTarget()
    {
        Host();
        Do("axis Horizontal 1", "wait 0.7", "axis Horizontal 0");
        Assert.Equal(30, Find<Transform>("Player0").position.z);
    }

    [Fact]
    public void OwnedPlayerGetsTheFollowCamera()
    {
        Host();
        Do("join bob");
        var camera = Assert.Single(Object.FindObjectsOfType<CinemachineVirtualCamera>());
        Assert.Equal(Find<Transform>("Player0"), camera.Follow);
        Assert.Equal(Find<Transform>("Player0"), camera.LookAt);
    }

    [Fact]
    public void ConsoleLogAppendsToTheLogText()
    {
        City();
        ObvilioConsole.Log("first");
        ObvilioConsole.Log("second");
        // Entries are joined with a space, newline, space separator.
        Assert.EndsWith("first \n second", Find<TMPro.TMP_Text>("LogText").text);
    }
}
