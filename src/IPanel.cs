public interface IPanel
{
    void Init(UIManager manager);
    void ShowPanel();
    void HidePanel();
}
