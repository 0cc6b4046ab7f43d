namespace TALDEZA.LanviNix.DeviceConfigurator
{
    /// <summary>
    /// One operation mode a device can be set to: Title is shown, Value is the device's own word
    /// for it.
    /// </summary>
    public class CoreOperationMode
    {
        public string Title { get; set; }
        public string Value { get; set; }
    }
}
