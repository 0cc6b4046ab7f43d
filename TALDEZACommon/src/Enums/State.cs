namespace TALDEZA.Common.Enums
{
    /// <summary>
    /// Whether a device is still being contacted, answers, or failed.
    /// </summary>
    public enum State
    {
        Init,
        Ok,
        Error
    }
}
