// Stand-in for the designer application (host program): its App, with the main window and the
// undo manager that the parts call.
using System.Windows;

namespace TALDEZA.LanviNix
{
    public static class App
    {
        /// <summary>
        /// The designer's main window, computed on each call (no static field of a WPF type).
        /// </summary>
        public static Window Window => Application.Current?.MainWindow;

        public static UndoManager Manager { get; } = new UndoManager();
    }
}
