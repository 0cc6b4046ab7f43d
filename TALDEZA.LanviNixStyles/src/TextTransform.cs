namespace TALDEZA.LanviNixStyles
{
    /// <summary>
    /// Case change a rule set applies to text.
    /// </summary>
    public enum TextTransform
    {
        None,
        Upper,
        Lower,
        Capitalize
    }
}
