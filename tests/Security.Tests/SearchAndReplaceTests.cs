/*
 * Drives SearchAndReplaceViewModel over three labels held in an ObjectCache. Find and Replace run
 * through UiThread.Run, so posted work is pumped on the test thread until WorkerRunning goes
 * false. Rows turns the result list into a comparable string of Name.PropertyName pairs.
 * Global.Objects acts as the selection and is shared state, so Dispose empties it after each test.
 */
using System;
using System.Linq;
using Designer.Modules;
using TALDEZA.LanviNix;
using TALDEZA.LanviNix.Design;
using TALDEZA.LanviNix.Util.Selection;
using Xunit;

namespace Security.Tests
{
    public class SearchAndReplaceTests : IDisposable
    {
        public class Label : IDetachable
        {
            public string Name { get; set; }
            public string Text { get; set; }
            public int Size { get; set; }
        }

        /// <summary>
        /// The texts make each option change which labels match: Alpha has capital Gain and 1+1,
        /// and Gamma holds gain inside Again.
        /// </summary>
        private readonly Label _alpha = new Label { Name = "Alpha", Text = "Gain 1+1 level" };
        private readonly Label _beta = new Label { Name = "Beta", Text = "gain staging" };
        private readonly Label _gamma = new Label { Name = "Gamma", Text = "Again" };
        private readonly ObjectCache _cache = new ObjectCache();

        public SearchAndReplaceTests()
        {
            _cache.Objects.AddRange(new[] { _alpha, _beta, _gamma });
        }

        public void Dispose()
        {
            Global.Objects.Clear();
        }

        private SearchAndReplaceViewModel Found(string find, bool matchCase = false, bool wholeWord = false, bool regex = false)
        {
            var viewModel = new SearchAndReplaceViewModel(_cache)
            {
                FindText = find, MatchCase = matchCase, MatchWholeWord = wholeWord, UseRegularExpressions = regex, ReplaceText = "X",
            };
            // Blocks until the worker stops; UiThread fails the test if nothing is posted within
            // 20 seconds.
            UiThread.Run(viewModel.Find, () => !viewModel.WorkerRunning);
            return viewModel;
        }

        private static string Rows(SearchAndReplaceViewModel viewModel)
        {
            return string.Join(",", viewModel.ReplaceableItems.Select(x => x.Name + "." + x.PropertyName));
        }

        /// <summary>
        /// Traced rows: case-insensitive gain hits all three; matching case drops Alpha's Gain;
        /// whole word drops Again; as a regex the dot in 1.1 matches the plus in 1+1, while as
        /// plain text no label contains 1.1.
        /// </summary>
        [Theory]
        [InlineData("gain", false, false, false, "Alpha.Text,Beta.Text,Gamma.Text")]
        [InlineData("gain", true, false, false, "Beta.Text,Gamma.Text")]
        [InlineData("gain", false, true, false, "Alpha.Text,Beta.Text")]
        [InlineData("1.1", false, false, true, "Alpha.Text")]
        [InlineData("1.1", false, false, false, "")]
        public void FindListsTheMatchingStringProperties(string find, bool matchCase, bool wholeWord, bool regex, string rows)
        {
            var viewModel = Found(find, matchCase, wholeWord, regex);

            Assert.Equal(rows, Rows(viewModel));
            Assert.Equal(100, viewModel.Progress);
            Assert.Equal($"Ready.  Found {viewModel.ReplaceableItems.Count} items.", viewModel.ProgressMessage);
        }

        [Fact]
        public void FindSearchesOnlyTheSelectionWhenThereIsOne()
        {
            // Putting Beta in Global.Objects makes the view model search the selection only.
            Global.Objects.Add(_beta);

            var viewModel = Found("gain");

            Assert.Equal(SearchType.Selection, viewModel.SearchBy);
            Assert.Equal("Beta.Text", Rows(viewModel));
        }

        [Fact]
        public void EmptyFindTextListsNothing()
        {
            Assert.Empty(Found("").ReplaceableItems);
        }

        [Fact]
        public void PreviewOfAPlainTextFindFollowsTheReplaceText()
        {
            var viewModel = Found("1+1");
            // The preview is Alpha's text with the literal 1+1 replaced by the X set in Found.
            Assert.Equal("Gain X level", viewModel.ReplaceableItems.Single().Replaced);

            viewModel.ReplaceText = "2";

            Assert.Equal("Gain 2 level", viewModel.ReplaceableItems.Single().Replaced);
        }

        [Fact]
        public void ReplaceWritesTheTickedRowsWithOneUndoOperation()
        {
            var viewModel = Found("gain", wholeWord: true);
            viewModel.ReplaceText = "trim";
            // Only Beta is ticked, so Alpha must keep its text and remain the one listed row after
            // Replace.
            foreach (var row in viewModel.ReplaceableItems.Where(x => x.Name != "Alpha"))
                row.Selected = true;
            // Counted before Replace so the check below sees exactly one new operation, whose
            // single entry undoes Beta's change.
            var operations = App.Manager.Operations.Count;

            UiThread.Run(viewModel.Replace, () => !viewModel.WorkerRunning);

            Assert.Equal("Gain 1+1 level", _alpha.Text);
            Assert.Equal("trim staging", _beta.Text);
            Assert.Equal("Alpha.Text", Rows(viewModel));
            Assert.Equal(operations + 1, App.Manager.Operations.Count);
            App.Manager.Operations.Last().Single().Undo();
            Assert.Equal("gain staging", _beta.Text);
        }

        [Fact]
        public void ClosingTheWindowEndsAFindAndLetsAReplaceFinish()
        {
            var finding = new SearchAndReplaceViewModel(_cache) { FindText = "gain" };
            // The window's hooks last reported the dispatcher busy when it closed.
            UiThread.Run(() => { finding.IsDispatcherBusy = true; finding.Find(); finding.CleanUp(); }, () => !finding.WorkerRunning);

            var replacing = Found("gain");
            replacing.ReplaceText = "trim";
            foreach (var row in replacing.ReplaceableItems)
                row.Selected = true;
            UiThread.Run(() => { replacing.Replace(); replacing.CleanUp(); }, () => !replacing.WorkerRunning);

            // Every ticked row is written even though CleanUp followed Replace at once; Again
            // becomes Atrim because the match is case-insensitive and not whole-word.
            Assert.Equal(new[] { "trim 1+1 level", "trim staging", "Atrim" }, new[] { _alpha.Text, _beta.Text, _gamma.Text });
        }
    }
}
