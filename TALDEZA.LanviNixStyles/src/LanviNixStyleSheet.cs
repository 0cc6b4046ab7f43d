/*
 * Provides managed classes over native style objects reached through raw pointers: plain geometry
 * and color classes for corners and borders, handle classes that own a native image, rule set or
 * style sheet, and a RuleSet class that queries its native rule set. Each handle keeps one
 * pointer; Dispose runs the native destructor through Module1, frees the memory, then nulls the
 * pointer, so a second Dispose does nothing. RuleSet converts between WPF alignment enums and the
 * native Css enums in both directions. When its pointer is null, each query returns the caller's
 * base value or a fixed default instead of calling native code.
 */
using System;
namespace TALDEZA.LanviNixStyles
{
    /// <summary>
    /// Holds one corner's radius as separate horizontal and vertical parts, so a corner can be
    /// elliptical; the one-argument constructor makes it circular.
    /// </summary>
    public class CornerRadiusDef
    {
        // Property declarations
        public double Horizontal;  // Corner Horizontal Radius
        public double Vertical;    // Corner Vertical Radius

        public CornerRadiusDef()
        {
            Horizontal = 0.0;
            Vertical = 0.0;
        }

        public CornerRadiusDef( double r )
        {
            Horizontal = r;
            Vertical = r;
        }

        public CornerRadiusDef( double h, double v )
        {
            Horizontal = h;
            Vertical = v;
        }
    }
    public class BorderRadius
    {
        /// <summary>
        /// Gives every corner its own CornerRadiusDef, so editing one corner later leaves the
        /// others unchanged. The field initializers run first and their zero-radius objects are
        /// replaced here.
        /// </summary>
        public BorderRadius( double r ) 
        {
            TopLeft = new CornerRadiusDef( r );
            TopRight = new CornerRadiusDef( r );
            BottomLeft = new CornerRadiusDef( r );
            BottomRight = new CornerRadiusDef( r );
        }
        public CornerRadiusDef TopLeft = new CornerRadiusDef();
        public CornerRadiusDef TopRight = new CornerRadiusDef();
        public CornerRadiusDef BottomLeft = new CornerRadiusDef();
        public CornerRadiusDef BottomRight = new CornerRadiusDef();
        public BorderRadius() { }
    }
    public class BorderColor
    {
        // Properties
        public System.Windows.Media.Color Left;
        public System.Windows.Media.Color Top;
        public System.Windows.Media.Color Right;
        public System.Windows.Media.Color Bottom; 
        
        // Constructors
        public BorderColor( System.Windows.Media.Color c ) { Left = c; Top = c; Right = c; Bottom = c; }
        /// <summary>
        /// The parameterless form makes all four sides black, the same value a new Border starts
        /// with.
        /// </summary>
        public BorderColor() { Left = Top = Right = Bottom = System.Windows.Media.Colors.Black; }
    }
    public class Border
    {
        // Properties
        public BorderColor Color = new BorderColor();
        public System.Windows.Thickness Thickness;
        /// <summary>
        /// Compares every side against Left for both color and thickness, so one differing side
        /// makes it false; for example, Thickness(1,1,1,2) with equal colors gives false. A new
        /// Border with zero thickness and all-black colors counts as uniform.
        /// </summary>
        public Boolean isUniform() { return (Color.Left == Color.Right && Color.Left == Color.Top && Color.Left == Color.Bottom &&
                                             Thickness.Left == Thickness.Right && Thickness.Left == Thickness.Top && Thickness.Left == Thickness.Bottom); }
        /// <summary>
        /// True as soon as any side is thicker than zero; zero or negative sides count as no
        /// border.
        /// </summary>
        public Boolean hasBorder() { return ( Thickness.Left > 0 || Thickness.Right > 0 || Thickness.Top > 0 || Thickness.Bottom > 0 ); }
    }
 
    /// <summary>
    /// Owns a native background image pointer passed in by the caller; after Dispose the pointer is
    /// null and must not be used through this object.
    /// </summary>
    public class BackgroundImageHandle : IDisposable
    {
        protected unsafe Css.background_image_t* m_Instance;

        public unsafe BackgroundImageHandle(Css.background_image_t* instance) { m_Instance = instance; }

        /// <summary>
        /// Runs the native destructor before freeing the memory, so the object is torn down while
        /// its storage is still valid. Nulling the field afterwards keeps a repeated call from
        /// freeing the same memory twice.
        /// </summary>
        private unsafe void LowLevelDispose()
        {
            Css.background_image_t* @this = m_Instance;
            if( @this != null ) 
            { 
                // C++ Destructor
                Module1.Destroy_background_image___Destructor_224_Size_(@this); 

                // Free the native memory
                Module1.delete(@this, 0xe0); 
                m_Instance = null;
            }
        }
        /// <summary>
        /// Performs the same destroy, free and null steps as the dispose path; it is the branch
        /// used when Dispose is called with false.
        /// </summary>
        private unsafe void LowLevelFinalize()
        {
            Css.background_image_t* @this = m_Instance;
            if (@this != null)
            {
                // C++ Destructor
                Module1.Destroy_background_image___Destructor_224_Size_(@this);

                // Free the native memory
                Module1.delete(@this, 0xe0);
                m_Instance = null;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if( disposing ) 
            { LowLevelDispose(); } 
            else
            { LowLevelFinalize(); } 
        }
        /// <summary>
        /// Releases the native object now and tells the garbage collector not to finalize this
        /// instance, since nothing is left to free.
        /// </summary>
        public void Dispose() 
        {
            Dispose( true );
            GC.SuppressFinalize( this );
        }
    }
    public class UrlImage : BackroundImage
    {
        public unsafe UrlImage(Css.background_image_t* img) : base(img) { }
    }
    
    public class GradientImage : BackroundImage
    {
        public unsafe GradientImage(Css.background_image_t* img) : base( img ) { }
        /// <summary>
        /// A color paired with a position along the gradient.
        /// </summary>
        public class Stop
        {
            public System.Windows.Media.Color Color;
            public double Position;
            public Stop() { }
        }
        /// <summary>
        /// The start and end points the gradient runs between.
        /// </summary>
        public class Points
        {
            public System.Windows.Point Start;
            public System.Windows.Point End;
            public Points() { }
        }
    }

    /// <summary>
    /// Owns a native rule set pointer and releases it in the same way as the image handle:
    /// destructor, free, then null, so repeated Dispose calls are harmless.
    /// </summary>
    public class RuleSetHandle : IDisposable
    {
        protected unsafe Css.rule_set_t* m_Instance;

        public unsafe RuleSetHandle(Css.rule_set_t* instance) { m_Instance = instance; }

        private unsafe void LowLevelDispose()
        {
            Css.rule_set_t* @this = m_Instance;
            if (@this != null)
            {
                Module1.Destroy_rule_set___Destructor_624_Size_(@this);
                Module1.delete(@this, 0x270);
                m_Instance = null;
            }
        }
        private unsafe void LowLevelFinalize()
        {
            Css.rule_set_t* @this = m_Instance;
            if (@this != null)
            {
                Module1.Destroy_rule_set___Destructor_624_Size_(@this);
                Module1.delete(@this, 0x270);
                m_Instance = null;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            { 
                LowLevelDispose();
            }
            else
            {
                LowLevelFinalize();
            }
        }
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Answers style queries by passing a fallback value to native code and converting the result
    /// back to a WPF or library enum; a null pointer short-circuits each query.
    /// </summary>
    public class RuleSet : RuleSetHandle
    {
        public unsafe RuleSet(Css.rule_set_t* instance) : base(instance) { }
        // Queries
        public unsafe System.Windows.HorizontalAlignment GetIconAlignment(System.Windows.HorizontalAlignment @base)
        {
            Css.rule_set_t* @this = m_Instance; 
            if( @this == null ) 
            { 
                return @base; 
            }
            // The native side knows only Left and Right here, so a base of Center or Stretch is
            // sent as Left.
            Css.horizontal_alignment_e nativeBase = Css.horizontal_alignment_e.Left;
            nativeBase = (@base == System.Windows.HorizontalAlignment.Right) ? Css.horizontal_alignment_e.Right : nativeBase;
            // Any native result other than Right is mapped to Left.
            return (Module1.Get_icon_alignment___GetIconAlignment_(@this, nativeBase) == Css.horizontal_alignment_e.Right) ? System.Windows.HorizontalAlignment.Right : System.Windows.HorizontalAlignment.Left;
        }
        public unsafe double GetOpacity(double @base)
        {
            // The base opacity goes to native code as the fallback, and comes back unchanged if
            // the pointer is null.
            return (m_Instance == null) ? (@base) : Module1.Get_opacity___GetOpacity_(m_Instance, @base);
        }
        public unsafe System.Windows.HorizontalAlignment GetHorizontalAlignment(System.Windows.HorizontalAlignment @base)
        {
            Css.rule_set_t* @this = m_Instance;
            if( @this == null ) 
            { 
                return @base; 
            }
            // Left and Right map directly, and every other base value, Stretch included, is sent
            // as Center.
            Css.horizontal_alignment_e nativeBase = Css.horizontal_alignment_e.Center;
            if(@base == System.Windows.HorizontalAlignment.Left)
            {
                  nativeBase = Css.horizontal_alignment_e.Left;
            }
            else {
                nativeBase = (@base == System.Windows.HorizontalAlignment.Right) ? Css.horizontal_alignment_e.Right : nativeBase;
            }
            // A native Center comes back as WPF Center, so a Stretch base sent in turns into
            // Center if the rule set does not override it.
            Css.horizontal_alignment_e result = Module1.Get_horizontal_alignment___GetHorizontalAlignment_(@this, nativeBase); 
            if (result == Css.horizontal_alignment_e.Left)
            {
                return System.Windows.HorizontalAlignment.Left;
            }
            return (result == Css.horizontal_alignment_e.Right) ? System.Windows.HorizontalAlignment.Right : System.Windows.HorizontalAlignment.Center;
        }
        public unsafe System.Windows.VerticalAlignment GetVerticalAlignment(System.Windows.VerticalAlignment @base)
        {
            Css.rule_set_t* @this = m_Instance;
            if( @this == null) 
            { 
                return @base; 
            }
            // Top and Bottom map directly, and Center or Stretch is sent as Center, so a Stretch
            // base that is not overridden comes back as Center.
            Css.vertical_alignment_e nativeBase = Css.vertical_alignment_e.Center;
            if(@base == System.Windows.VerticalAlignment.Top)
            {
                nativeBase = Css.vertical_alignment_e.Top;
            }
            else {
                nativeBase = (@base == System.Windows.VerticalAlignment.Bottom) ? Css.vertical_alignment_e.Bottom : nativeBase;
            }
            Css.vertical_alignment_e result = Module1.Get_vertical_alignment___GetVerticalAlignment_(@this, nativeBase); 
            if (result == Css.vertical_alignment_e.Top)
            {
                return System.Windows.VerticalAlignment.Top;
            }

            return (result == Css.vertical_alignment_e.Bottom) ? System.Windows.VerticalAlignment.Bottom : System.Windows.VerticalAlignment.Center;
        }
        public unsafe TextTransform GetTextTransform()
        {
            if( m_Instance == null ) 
            { 
                return TextTransform.None;
            }
            // None is passed as the fallback, so a rule set without a transform yields None.
            Css.text_transform_e transform = Module1.Get_text_transform___GetTextTransform_(m_Instance, Css.text_transform_e.None);
            if (transform != Css.text_transform_e.Upper)
            {
                if (transform != Css.text_transform_e.Lower)
                {
                    // Any native value other than Upper, Lower or Capitalize is reported as None.
                    return (transform == Css.text_transform_e.Capitalize) ? TextTransform.Capitalize : TextTransform.None;
                }
                
                return TextTransform.Lower;
            }
            
            return TextTransform.Upper;
        }
        public unsafe RenderStyle GetRenderStyle()
        {
            // Only Filmstrip and Layer are mapped by name; every other native style, and a null
            // pointer, gives Classic.
            if( m_Instance != null )
            {
                Css.render_style_e style = Module1.Get_render_style___GetRenderStyle_(m_Instance);
                if (style != Css.render_style_e.Filmstrip)
                {
                    if (style != Css.render_style_e.Layer)
                    {
                        return RenderStyle.Classic;
                    }
                    
                    return RenderStyle.Layer;
                }
                
                return RenderStyle.Filmstrip;
            }
            
            return RenderStyle.Classic;
        }
        public unsafe bool HasBackgroundColor()
        {
            // A null pointer reports false, the same as a rule set without a background color.
            return (m_Instance != null) ? Module1.Has_background_color___HasBackgroundColor_(m_Instance) : false;
        }
        public unsafe bool HasColor()
        {
            return (m_Instance != null) ? Module1.Has_color___HasColor_(m_Instance) : false;
        }
        public unsafe bool HasImages()
        {
            // Returns false without a native call once the pointer is null, for example after
            // Dispose.
            return (m_Instance == null) ? false : Module1.Has_images___HasImages_(m_Instance);
        }
    }
}
namespace TALDEZA.LanviNixStyles
{
    /// <summary>
    /// A name and value pair of strings; neither is set by the constructor, so both start as null.
    /// </summary>
    public class VarDef
    {
        public string Name;
        public string Value;
        public VarDef() { }
    }

    /// <summary>
    /// Owns a native style sheet pointer and follows the same release order as the other handles:
    /// destructor first, then free, then null the field.
    /// </summary>
    public class StyleSheetHandle : IDisposable
    {
        protected unsafe Css.style_sheet_t* m_Instance;
        public unsafe StyleSheetHandle(Css.style_sheet_t* instance) { m_Instance = instance; }
        /// <summary>
        /// Clearing the field after freeing makes a second Dispose a no-op instead of a second free
        /// of the same memory.
        /// </summary>
        private unsafe void LowLevelDispose()
        {
            Css.style_sheet_t* @this = m_Instance;
            if (@this != null)
            {
                // Call the destructor
                Module1.Destroy_style_sheet___Destructor_160_Size_(@this);

                // Clear the memory space used
                Module1.delete(@this, 0xa0);
                m_Instance = null;
            }
        }
        private unsafe void LowLevelFinalize()
        {
            Css.style_sheet_t* @this = m_Instance;
            if (@this != null)
            {
                // Call the destructor
                Module1.Destroy_style_sheet___Destructor_160_Size_(@this);

                // Clear the memory space used
                Module1.delete(@this, 0xa0);
                m_Instance = null;
            }
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // True comes from the public Dispose and false selects the finalize path; both do the
            // same null check and release.
            if (disposing)
            {
                LowLevelDispose();
            }
            else
            {
                LowLevelFinalize();
            }
        }
        /// <summary>
        /// Frees the native style sheet immediately and suppresses finalization, since the pointer
        /// is already null.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
