/*
 * Extends IEdenControl with WinForms data binding: the property to bind, the binding context and
 * collection, the owning panel, and change notification.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Eden.Src.Gui.Controls;

namespace Eden.Src.Gui {
    public interface IEdenBindable : IEdenControl, INotifyPropertyChanged {
        String BindableProperty { get; }
        String BindableText { get; }
        MyControlPanel Panel { get; set; }
        BindingContext BindingContext { get; set; }
        ControlBindingsCollection DataBindings { get; }
    }
}
