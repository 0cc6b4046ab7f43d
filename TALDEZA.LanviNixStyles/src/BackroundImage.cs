namespace TALDEZA.LanviNixStyles
{
    /// <summary>
    /// A background image of a rule set; UrlImage and GradientImage are its kinds. The native
    /// image is freed when the handle is disposed.
    /// </summary>
    public class BackroundImage : BackgroundImageHandle
    {
        public unsafe BackroundImage(Css.background_image_t* img) : base(img) { }
    }
}
