// Stand-in for the designer application's undo commands: one property change, undone by writing
// the original value back through reflection.
namespace TALDEZA.LanviNix.Util
{
    public interface IUndoItem
    {
        void Undo();
    }

    public class UndoReflectionItem<T> : IUndoItem
    {
        private readonly object _target;
        private readonly T _original;
        private readonly string _propertyName;

        public UndoReflectionItem(object target, T original, string propertyName)
        {
            _target = target;
            _original = original;
            _propertyName = propertyName;
        }

        public void Undo()
        {
            _target.GetType().GetProperty(_propertyName).SetValue(_target, _original);
        }
    }
}
