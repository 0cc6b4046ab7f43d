// Stand-in for the product's native C++ CSS engine behind the style library: the native types of
// a parsed style sheet and the Module1 functions that query and free them. Make_rule_set stands in
// for the engine's parser, so a caller has a rule set to query.
using System;
using System.Runtime.InteropServices;

namespace Css
{
    public enum horizontal_alignment_e { Left, Center, Right }

    public enum vertical_alignment_e { Top, Center, Bottom }

    public enum text_transform_e { None, Upper, Lower, Capitalize }

    public enum render_style_e { Classic, Filmstrip, Layer }

    /// <summary>
    /// The values one rule set sets; a null value is one the rule set does not set.
    /// </summary>
    public struct rule_set_t
    {
        public double? opacity;
        public text_transform_e? text_transform;
        public render_style_e? render_style;
        public horizontal_alignment_e? icon_alignment;
        public horizontal_alignment_e? horizontal_alignment;
        public vertical_alignment_e? vertical_alignment;
        public bool has_background_color;
        public bool has_color;
        public bool has_images;
    }

    public struct background_image_t { }

    public struct style_sheet_t { }
}

public static unsafe class Module1
{
    /// <summary>
    /// A rule set holding the given values, in native memory of the size the handles free.
    /// </summary>
    public static Css.rule_set_t* Make_rule_set(double? opacity = null, Css.text_transform_e? textTransform = null,
        Css.render_style_e? renderStyle = null, Css.horizontal_alignment_e? iconAlignment = null,
        Css.horizontal_alignment_e? horizontalAlignment = null, Css.vertical_alignment_e? verticalAlignment = null,
        bool hasBackgroundColor = false, bool hasColor = false, bool hasImages = false)
    {
        Css.rule_set_t* ruleSet = (Css.rule_set_t*)@new(0x270);
        *ruleSet = new Css.rule_set_t
        {
            opacity = opacity,
            text_transform = textTransform,
            render_style = renderStyle,
            icon_alignment = iconAlignment,
            horizontal_alignment = horizontalAlignment,
            vertical_alignment = verticalAlignment,
            has_background_color = hasBackgroundColor,
            has_color = hasColor,
            has_images = hasImages,
        };
        return ruleSet;
    }

    internal static void* @new(ulong size)
    {
        return (void*)Marshal.AllocHGlobal((IntPtr)(long)size);
    }

    internal static void delete(void* block, ulong size)
    {
        Marshal.FreeHGlobal((IntPtr)block);
    }

    // The stand-in's native objects own nothing else, so their destructors have nothing to release.
    internal static void Destroy_rule_set___Destructor_624_Size_(Css.rule_set_t* ruleSet) { }
    internal static void Destroy_background_image___Destructor_224_Size_(Css.background_image_t* image) { }
    internal static void Destroy_style_sheet___Destructor_160_Size_(Css.style_sheet_t* styleSheet) { }

    internal static double Get_opacity___GetOpacity_(Css.rule_set_t* ruleSet, double fallback)
    {
        return ruleSet->opacity ?? fallback;
    }

    internal static Css.text_transform_e Get_text_transform___GetTextTransform_(Css.rule_set_t* ruleSet, Css.text_transform_e fallback)
    {
        return ruleSet->text_transform ?? fallback;
    }

    internal static Css.render_style_e Get_render_style___GetRenderStyle_(Css.rule_set_t* ruleSet)
    {
        return ruleSet->render_style ?? Css.render_style_e.Classic;
    }

    internal static Css.horizontal_alignment_e Get_icon_alignment___GetIconAlignment_(Css.rule_set_t* ruleSet, Css.horizontal_alignment_e fallback)
    {
        return ruleSet->icon_alignment ?? fallback;
    }

    internal static Css.horizontal_alignment_e Get_horizontal_alignment___GetHorizontalAlignment_(Css.rule_set_t* ruleSet, Css.horizontal_alignment_e fallback)
    {
        return ruleSet->horizontal_alignment ?? fallback;
    }

    internal static Css.vertical_alignment_e Get_vertical_alignment___GetVerticalAlignment_(Css.rule_set_t* ruleSet, Css.vertical_alignment_e fallback)
    {
        return ruleSet->vertical_alignment ?? fallback;
    }

    internal static bool Has_background_color___HasBackgroundColor_(Css.rule_set_t* ruleSet)
    {
        return ruleSet->has_background_color;
    }

    internal static bool Has_color___HasColor_(Css.rule_set_t* ruleSet)
    {
        return ruleSet->has_color;
    }

    internal static bool Has_images___HasImages_(Css.rule_set_t* ruleSet)
    {
        return ruleSet->has_images;
    }
}
