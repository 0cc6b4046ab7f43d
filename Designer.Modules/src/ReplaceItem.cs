/*
 * One search result: a property on an object, its Original text, its Replaced preview, and a
 * Selected flag bound in the grid. Only Selected and Replaced raise PropertyChanged, so changes to
 * the other properties are not pushed to bindings. The replace worker also sets Progress and
 * Message on an item before reporting it.
 */
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using TALDEZA.LanviNix.Annotations;
using TALDEZA.LanviNix.Design;

namespace Designer.Modules
{
    public class ReplaceItem : INotifyPropertyChanged
    {
        private bool _selected;
        private string _replaced;
        /// <summary>
        /// Reflection target pair: ApplyReplace writes Replaced into this property of this object
        /// and records Original and PropertyName for undo.
        /// </summary>
        public PropertyInfo Property;
        public IDetachable Object;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool Selected
        {
            get { return _selected; }
            set
            {
                if (_selected != value)
                {
                    _selected = value;
                    OnPropertyChanged("Selected");
                }
            }
        }
        public string Type { get; set; }
        public string Name { get; set; }
        public string Original { get; set; }

        public string Replaced
        {
            get { return _replaced; }
            set
            {
                if (_replaced != value)
                {
                    _replaced = value;
                    OnPropertyChanged("Replaced");
                }
            }
        }

        public string PropertyName { get; set; }
        public int Progress { get; set; }
        public string Message { get; set; }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
