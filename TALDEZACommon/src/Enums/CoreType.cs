namespace TALDEZA.Common.Enums
{
    /// <summary>
    /// How a core is reached: on the local network, over a hard link, as a virtual core, remotely,
    /// or as a VCore announced over SSH.
    /// </summary>
    public enum CoreType
    {
        LocalCore,
        HardLinkCore,
        VirtualCore,
        Remote,
        Core_VCore
    }
}
