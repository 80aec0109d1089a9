/*
 * Adds a validity flag and MyValidate to bindable controls.
 */
using System.ComponentModel;

namespace Eden.Src.Gui {
    public interface IEdenValidable : IEdenBindable, INotifyPropertyChanged {
        bool IsValid { get; }
        void MyValidate();
    }
}
