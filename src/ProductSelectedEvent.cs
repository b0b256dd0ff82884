using UnityEngine.Events;

public class ProductSelectedEvent : UnityEvent<string>
{
    public static ProductSelectedEvent Instance = new ProductSelectedEvent();
}
