/*
 * Check the start flow: the nickname panel, the main menu's choice of network type, and how host,
 * client, server builds and the ServerManager start networking and spawn players.
 */
using Unity.Netcode;
using UnityEngine;
using Xunit;
using static Play;

public class StartTests
{
    [Fact]
    public void NickNameOfTwoCharactersKeepsSetDisabled()
    {
        var created = "";
        Start();
        NickNameCreatedEvent.Instance.AddListener(name => created = name);
        // Two characters keep Set non-interactable, so the click is logged and no nickname is
        // stored; three characters are enough.
        Do("type NickNameField ab", "click Set");
        Assert.Equal("", PersistentData.PlayerNickName);
        Assert.Contains("Set is not interactable", Output.ToString());

        Do("type NickNameField abc", "click Set");
        // The event is a shared instance, so the listener is removed before asserting, which keeps
        // it from reaching later tests.
        NickNameCreatedEvent.Instance.RemoveAllListeners();
        Assert.Equal("abc", PersistentData.PlayerNickName);
        Assert.Equal("abc", created);
        Assert.True(Find<JoinCityPanel>("JoinCityPanel").gameObject.activeSelf);
        // Find returns null for an inactive or destroyed panel, so either case counts as gone.
        Assert.False(Find<NickNamePanel>("NickNamePanel"));
    }

    [Fact]
    public void MainMenuButtonStoresTheTypeAndLoadsTheCity()
    {
        Start();
        Do("type NickNameField ann", "click Set", "click MenuServer");
        Assert.Equal(NetworkType.Server, PersistentData.networkType);
        Assert.True(Shown("HUD"));
        // The menu's UIManager is gone once the city has loaded, and GameUIManager is there
        // instead.
        Assert.True(Find<UIManager>("UIManager") == null);
        Assert.True(Find<GameUIManager>("GameUIManager"));
    }

    [Fact]
    public void HostStartSpawnsAPlayerOwnedByTheHost()
    {
        Host();
        var player = Find<NetworkObject>("Player0");
        Assert.True(player.IsLocalPlayer);
        Assert.True(NetworkManager.Singleton.IsHost);
        Assert.False(Find<HUDUIView>("HUD"));
        Assert.True(Shown("TouchControls"));
    }

    [Fact]
    public void AndroidStartsAsAClient()
    {
        City("--platform", "Android");
        Assert.True(NetworkManager.Singleton.IsClient);
        Assert.False(NetworkManager.Singleton.IsServer);
        Assert.Contains("Started as Client", Output.ToString());
        Assert.True(Shown("TouchControls"));
    }

    [Fact]
    public void ServerBuildSpawnsAJoiningClientsPlayerAtASpawnPoint()
    {
        // The server build starts without a menu; the 0.1 s wait lets startup run before bob
        // joins.
        Start("--platform", "LinuxServer");
        Do("wait 0.1", "join bob");
        Assert.True(NetworkManager.Singleton.IsServer);
        Assert.False(NetworkManager.Singleton.IsHost);
        var player = Find<PlayerIdentity>("Player1");
        Assert.Equal(1ul, player.OwnerClientId);
        Assert.False(player.IsOwner);
        Assert.Equal("bob", player.userID.Value.ToString());
        // Bob owns Player1 as client 1, and the server does not own it. He lands on one of two
        // spawn points, at z 0 or z -5.
        Assert.Contains(player.transform.position.z, new[] { 0f, -5f });
    }

    [Fact]
    public void ServerManagerStartsAServerAfterFiveSecondsAndPlayerSpawnerSpawnsTheLocalPlayer()
    {
        City();
        new GameObject("ServerManager").AddComponent<ServerManager>();
        var prefab = Stubs.Engine.Prefab("SpawnedPlayer");
        prefab.AddComponent<NetworkObject>();
        new GameObject("Spawner").AddComponent<NetworkObject>().gameObject.AddComponent<PlayerSpawner>().Set("playerPrefab", prefab);
        // At 4.5 s no server has started, and by 5.5 s one has, which matches the five seconds in
        // the test's name.
        Do("wait 4.5");
        Assert.False(NetworkManager.Singleton.IsServer);
        Do("wait 1", "join bob");
        Assert.True(NetworkManager.Singleton.IsServer);
        Assert.Contains("Client Connected : 1", Output.ToString());
        Assert.True(Find<NetworkObject>("SpawnedPlayer(Clone)").IsLocalPlayer);
    }
}
