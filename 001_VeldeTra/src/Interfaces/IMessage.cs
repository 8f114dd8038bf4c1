namespace VeldeTra.Interfaces
{
    /// <summary>A short on-screen message, implemented by each platform.</summary>
    public interface IMessage
    {
        void LongAlert(string message);
        void ShortAlert(string message);
    }
}
