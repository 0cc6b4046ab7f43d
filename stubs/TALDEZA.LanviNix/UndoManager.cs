// Stand-in for the designer application's undo manager: keeps the undo commands it is given,
// grouped into the operations that EndOperation closes.
using System.Collections.Generic;
using TALDEZA.LanviNix.Util;

namespace TALDEZA.LanviNix
{
    public class UndoManager
    {
        private List<IUndoItem> _operation = new List<IUndoItem>();

        /// <summary>
        /// Ended operations, oldest first; each holds the commands added since the one before.
        /// </summary>
        public List<List<IUndoItem>> Operations { get; } = new List<List<IUndoItem>>();

        public void AddCommand(IUndoItem command)
        {
            _operation.Add(command);
        }

        public void EndOperation()
        {
            Operations.Add(_operation);
            _operation = new List<IUndoItem>();
        }
    }
}
