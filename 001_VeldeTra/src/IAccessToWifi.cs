namespace VeldeTra
{
    /// <summary>Opens the platform's Wi-Fi settings, implemented by each platform.</summary>
    public interface IAccessToWifi
    {
        void setupWifi();
    }
}
