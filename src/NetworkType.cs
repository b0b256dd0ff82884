public enum NetworkType
{
    Host,
    Server,
    Client
}
