public enum PanelType
{
    NickName,
    JoinCity
}
