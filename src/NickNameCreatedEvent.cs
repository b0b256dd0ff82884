using UnityEngine.Events;

public class NickNameCreatedEvent : UnityEvent<string>
{
    public static NickNameCreatedEvent Instance = new NickNameCreatedEvent();
}
