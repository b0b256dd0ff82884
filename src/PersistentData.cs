/*
 * Static access to player settings. The nickname, email, selected chat contact and player to chat
 * with are read from and written to Unity PlayerPrefs under fixed keys. The password and network
 * type live only in static fields for the current run. The PlayerPrefs getters return an empty
 * string when their key has never been set.
 */
using Unity.Collections;
using UnityEngine;

public class PersistentData
{
    public const string Player_NICK_NAME = "PlayerNickName";
    public const string Player_Email = "PlayerEmail";
    public const string Player_Password = "KTMMTHLKST";

    private const string PLAYRE_TO_CHAT = "PlayerToContact";
    /// <summary>
    /// Static and not persisted, so it is not carried over from one launch to the next.
    /// </summary>
    public static NetworkType networkType;

    public class ChatSystem
    {
        public const string Selected_Contact_To_ChatName = "SelectedContactToChatName"; 

        public static string SelectedContactToChatName
        {
            // Nested under ChatSystem, but stored in the same PlayerPrefs as the other keys.
            get => PlayerPrefs.GetString(Selected_Contact_To_ChatName);
            set => PlayerPrefs.SetString(Selected_Contact_To_ChatName, value);
        }
        
    }
    public static string PlayerNickName
    {
        get => PlayerPrefs.GetString(Player_NICK_NAME);
        set => PlayerPrefs.SetString(Player_NICK_NAME, value);
    }
    
    public static string PlayerEmail
    {
        get => PlayerPrefs.GetString(Player_Email, string.Empty);
        set => PlayerPrefs.SetString(Player_Email, value);
    }
    
    private static string playerPassword = string.Empty;

    /// <summary>
    /// Kept in memory for this run only; the password is never written to the player preferences.
    /// </summary>
    public static string PlayerPassword
    {
        get => playerPassword;
        set => playerPassword = value;
    }
    
    public static FixedString128Bytes PlayerToChat
    {
        // The stored string is converted implicitly to the fixed 128-byte type, and the setter
        // stores the value's text form.
        get => PlayerPrefs.GetString(PLAYRE_TO_CHAT, string.Empty);
        set => PlayerPrefs.SetString(PLAYRE_TO_CHAT, value.ToString());
    }
    
}
