namespace TALDEZA.LanviNixStyles
{
    /// <summary>
    /// How a styled control's images are drawn.
    /// </summary>
    public enum RenderStyle
    {
        Classic,
        Filmstrip,
        Layer
    }
}
