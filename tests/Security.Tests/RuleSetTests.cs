/*
 * Exercises the RuleSet wrapper over native rule sets built by Module1.Make_rule_set. Each getter
 * maps the native value to a managed one. A RuleSet made from null, or one already disposed,
 * answers with the caller's fallback or a fixed default. The class is unsafe because the disposal
 * test casts raw unmanaged blocks to native struct pointers for UrlImage and StyleSheetHandle.
 */
using System.Runtime.InteropServices;
using Css;
using TALDEZA.LanviNixStyles;
using Xunit;

namespace Security.Tests
{
    public unsafe class RuleSetTests
    {
        [Fact]
        public void OpacityComesFromTheRuleSetOrTheFallback()
        {
            using (var set = new RuleSet(Module1.Make_rule_set(opacity: 0.5)))
            using (var unset = new RuleSet(Module1.Make_rule_set()))
            {
                Assert.Equal(0.5, set.GetOpacity(1.0));
                // With no opacity set, the argument comes back unchanged: 0.8 in, 0.8 out.
                Assert.Equal(0.8, unset.GetOpacity(0.8));
            }
            Assert.Equal(0.3, new RuleSet(null).GetOpacity(0.3));
        }

        [Theory]
        [InlineData(text_transform_e.Upper, TextTransform.Upper)]
        [InlineData(text_transform_e.Lower, TextTransform.Lower)]
        [InlineData(text_transform_e.Capitalize, TextTransform.Capitalize)]
        [InlineData(text_transform_e.None, TextTransform.None)]
        public void TextTransformIsMapped(text_transform_e native, TextTransform expected)
        {
            using (var ruleSet = new RuleSet(Module1.Make_rule_set(textTransform: native)))
                Assert.Equal(expected, ruleSet.GetTextTransform());
            // A null rule set gives None whatever the theory row.
            Assert.Equal(TextTransform.None, new RuleSet(null).GetTextTransform());
        }

        [Theory]
        [InlineData(render_style_e.Filmstrip, RenderStyle.Filmstrip)]
        [InlineData(render_style_e.Layer, RenderStyle.Layer)]
        [InlineData(render_style_e.Classic, RenderStyle.Classic)]
        public void RenderStyleIsMapped(render_style_e native, RenderStyle expected)
        {
            using (var ruleSet = new RuleSet(Module1.Make_rule_set(renderStyle: native)))
                Assert.Equal(expected, ruleSet.GetRenderStyle());
            // With no rule set the render style defaults to Classic.
            Assert.Equal(RenderStyle.Classic, new RuleSet(null).GetRenderStyle());
        }

        [Fact]
        public void HasQueriesAnswerWhatTheRuleSetSets()
        {
            using (var ruleSet = new RuleSet(Module1.Make_rule_set(hasBackgroundColor: true, hasImages: true)))
            {
                Assert.True(ruleSet.HasBackgroundColor());
                Assert.False(ruleSet.HasColor());
                Assert.True(ruleSet.HasImages());
            }
            using (var ruleSet = new RuleSet(Module1.Make_rule_set(hasColor: true)))
            {
                Assert.False(ruleSet.HasBackgroundColor());
                Assert.True(ruleSet.HasColor());
                Assert.False(ruleSet.HasImages());
            }
            var none = new RuleSet(null);
            // A null rule set must answer false to all three queries.
            Assert.False(none.HasBackgroundColor() || none.HasColor() || none.HasImages());
        }

        [Fact]
        public void DisposingTwiceFreesOnceAndLeavesTheFallback()
        {
            var ruleSet = new RuleSet(Module1.Make_rule_set(opacity: 0.5));
            ruleSet.Dispose();
            ruleSet.Dispose();
            // After disposal the 0.5 from the rule set is no longer read, so the fallback 0.8
            // comes back.
            Assert.Equal(0.8, ruleSet.GetOpacity(0.8));

            // The blocks come from Marshal.AllocHGlobal and are handed to the wrappers; the test
            // only requires that a second Dispose on each does not throw.
            var image = new UrlImage((background_image_t*)Marshal.AllocHGlobal(0xe0));
            image.Dispose();
            image.Dispose();
            var sheet = new StyleSheetHandle((style_sheet_t*)Marshal.AllocHGlobal(0xa0));
            sheet.Dispose();
            sheet.Dispose();
        }
    }
}
