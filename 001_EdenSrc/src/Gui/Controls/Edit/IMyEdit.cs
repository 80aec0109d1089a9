/*
 * Declares editing behaviour for a text control: selection, clipboard and undo commands, the text
 * itself, and Validuj, which returns a bool for a string and a flag.
 */
namespace Eden.Src.Gui.Controls.Edit {
    public interface IMyEdit {
        int SelectionLength { get; set; }
        int SelectionStart { get; set; }
        string SelectedText { get; }
        string Text { get; set; }
        bool Validuj(string s, bool b);
        void Paste();
        void Copy();
        void Cut();
        void Undo();
        void SelectAll();
        void ClearUndo();
        bool CanUndo { get; }

        int VariantKlasy { get; }
        bool IsNumber { get; }
    }
}
