using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using TALDEZA.LanviNix.Design;
using TALDEZA.LanviNix.Util.Selection;

namespace Designer.Modules
{
    public partial class SearchAndReplaceViewModel
    {
        /// <summary>
        /// The one pattern that find and preview share: the find text as a regular expression only
        /// when asked, otherwise as plain text, and bounded by non-word characters for whole
        /// words. Without MatchCase the match ignores case.
        /// </summary>
        private static Regex FindRegex(string find, bool matchCase, bool wholeWord, bool regex)
        {
            RegexOptions options = RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.CultureInvariant;

            if (matchCase)
            {
                options = RegexOptions.Multiline | RegexOptions.Compiled | RegexOptions.CultureInvariant;
            }

            string pattern = regex ? find : Regex.Escape(find);
            if (wholeWord)
            {
                pattern = @"(?<!\w)(?:" + pattern + @")(?!\w)";
            }
            return new Regex(pattern, options);
        }

        /// <summary>
        /// Yields one item per string property value that matches, with its replacement preview,
        /// and a progress-only item after each object searched; progress (0-100) is taken before
        /// each object is counted, and a last item carries 100 and the summary. Searches the
        /// selected objects or all objects of the cache, as SearchBy says.
        /// </summary>
        private IEnumerable<ReplacableitemsProgress> FindTheText(string find, bool matchCase, bool wholeWord, bool regex)
        {
            Regex findRegex = FindRegex(find, matchCase, wholeWord, regex);
            var objects = (SearchBy == SearchType.Selection ? Global.Objects : _objectCache.Objects).ToList();
            var total = (double)objects.Count;
            int searched = 0;
            int found = 0;

            foreach (var designObject in objects)
            {
                var progress = (int)((searched / total) * 100);
                var message = $"Searching {searched} out of {total} objects.";
                var properties = designObject.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                    .Where(x => x.PropertyType == typeof(string) && x.CanRead && x.CanWrite && x.GetIndexParameters().Length == 0);

                foreach (var property in properties)
                {
                    var value = property.GetValue(designObject) as string;
                    if (value != null && findRegex.IsMatch(value))
                    {
                        found++;
                        yield return new ReplacableitemsProgress
                        {
                            Item = new ReplaceItem
                            {
                                Object = designObject,
                                Property = property,
                                PropertyName = property.Name,
                                Type = designObject.GetType().Name,
                                Name = designObject.Name,
                                Original = value,
                                Replaced = findRegex.Replace(value, ReplaceText),
                            },
                            Progress = progress,
                            Message = message,
                        };
                    }
                }
                searched++;
                yield return new ReplacableitemsProgress { Progress = progress, Message = message };
            }

            yield return new ReplacableitemsProgress { Progress = 100, Message = $"Ready.  Found {found} items." };
        }
    }
}
