/*
 * Untyped value property, so callers cast to the concrete type.
 */
namespace Eden.Src.Gui.Controls {
    public interface IValueable {
        object Value { get; set; }
    }
}
