using Supabase.Gotrue;
using UnityEngine;

/// <summary>
/// Singleton that signs in with the stored email and password, keeps the signed-in user and logs the
/// chat in with the user's id. Survives scene loads.
/// </summary>
public class SupabaseLoginSystem : MonoBehaviour
{
    public static SupabaseLoginSystem Instance;

    [SerializeField] private string supabaseUrl;
    [SerializeField] private string supabaseKey;
    public User user;

    private void Awake()
    {
        Instance = this;
    }

    private async void Start()
    {
        DontDestroyOnLoad(this.gameObject);
        try
        {
            var client = new Supabase.Client(supabaseUrl, supabaseKey);
            Session session = await client.Auth.SignIn(PersistentData.PlayerEmail, PersistentData.PlayerPassword);
            user = session.User;
            ChatServerConnectionManager.Instance.Login(user.Id, PersistentData.PlayerPassword);
        }
        catch (GotrueException e)
        {
            Debug.LogError("Sign-in refused: " + e.Message);
        }
    }
}
