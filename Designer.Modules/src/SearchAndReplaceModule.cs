/*
 * Registers Search and Replace under the parent "mainMenu_Edit" with Ctrl+H. Each run builds a
 * fresh view from the injected factory, sets App.Window as its owner and shows it modally, so
 * OnExecute returns only after the dialog closes.
 */
using System;
using System.Windows;
using System.Windows.Input;
using TALDEZA.Common.Properties;
using TALDEZA.LanviNix;
using TALDEZA.LanviNix.Util.Selection;

namespace Designer.Modules
{
    public class SearchAndReplaceModule : Designer.Modules.Common.DesignerModuleBase
    {
        public override string Description => Resources.DESIGNER_SEARCH_AND_REPLACE_MODULE_DESCRIPTION;

        public override string MenuTitle => Resources.DESIGNER_SEARCH_AND_REPLACE_MODULE_MENU_TITLE;

        public override string Parent => "mainMenu_Edit";

        public override string NestedMenu => "";

        private Func<ISearchAndReplaceView> _windowFactory;

        public override Action Execute { get; }

        public override Key ShortcutKey => Key.H;

        public override ModifierKeys ModifierKey => ModifierKeys.Control;

        public override string ShortcutInputGestureText => "Ctrl+H";

        public SearchAndReplaceModule(Func<ISearchAndReplaceView> window)
        {
            // Execute is get-only, so it is bound to OnExecute once, here.
            Execute = OnExecute;
            _windowFactory = window;
        }

        private void OnExecute()
        {
            var window = _windowFactory();

            window.Title = "Search and Replace";
            window.Owner = App.Window;

            window.ShowDialog();
        }
    }
}
