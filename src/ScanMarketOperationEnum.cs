namespace Fenlalio.Communication.Library.ScanMarketDispatcherAgent
{
    /// <summary>
    /// The operation code read from the recipient's ScanMarketOperation address field.
    /// </summary>
    public enum ScanMarketOperationEnum
    {
        Login,
        LogOut,
        IsLoggedOn
    }
}
