/*
 * Hosts an HTML field editor inside a control panel: a split view with a syntax-highlighted source
 * editor on one side and a live browser preview on the other. Open builds the controls and wires
 * them to the panel's ControlPanelController, so that moving between records reloads the field's
 * text, adding a record blanks the editor, and edit mode decides whether the source is read-only.
 * The constructor only stores the panel; nothing is shown until Open is called.
 */
using System;
using System.Windows.Forms;
using Eden.Src.Utils.Controller;
using QualaTro.Algor.Utils;

namespace Eden.Src.Gui.Controls.Editor
{
    public class Editor : Panel, IEditor
    {
        public EditorSyntax EditorSyntax { get; private set; }

        public EditorPreview EditorPreview { get; private set; }

        public MyControlPanel ControlPanel { get; private set; }

        /// <summary>
        /// Only valid after Open has built EditorSyntax.
        /// </summary>
        public string HtmlValue => EditorSyntax.Text;

        /// <summary>
        /// Name of the record column whose value is shown; it must be set before Open so the first
        /// RefreshView reads the right cell.
        /// </summary>
        public string HtmlField { get; set; } = string.Empty;

        private SplitContainer splitContainer;

        public Editor(MyControlPanel panel)
        {
            ControlPanel = panel;
        }

        /// <summary>
        /// True while a new record is being added or binding is suspended; RefreshView then shows
        /// empty text instead of a cell value.
        /// </summary>
        private bool stopRefreshing = false;

        private void RefreshView()
        {
            if (stopRefreshing || ControlPanel.ControlPanelController.Count == 0)
            {
                EditorSyntax.Text = "";
                return;
            }

            // A null or DBNull cell shows as empty text; any other value is cast to string.
            var value = ControlPanel.ControlPanelController.GetCellValue(HtmlField);
            if (value != null && value != System.DBNull.Value)
                EditorSyntax.Text = (string)value;
            else
                EditorSyntax.Text = "";
        }

        public void Open()
        {
            BuildControls();
            // Starts read-only; only OnAfterAddNew and OnBeforeBeginEdit make the source writable.
            StopEditing();
            var cp = ControlPanel.ControlPanelController;
            // Adding a record stops refreshing until a save, cancel, delete or binding resume
            // turns it back on.
            cp.OnBeforeAddNew += StopRefreshing;
            cp.OnAfterSave += StartRefreshing;
            cp.OnAfterCancelEdit += StartRefreshing;
            cp.OnAfterDelete += StartRefreshing;
            cp.PositionChanged += (s, e) => { RefreshView(); };
            cp.BindingSuspended += StopRefreshing;
            cp.BindingResumed += StartRefreshing;
            cp.OnAfterAddNew += StartEditing;
            // OnAfterSave and OnAfterCancelEdit also run StartRefreshing, which was subscribed
            // earlier, so after a save the cell value is reloaded first and the editor then
            // becomes read-only.
            cp.OnAfterSave += StopEditing;
            cp.OnAfterCancelEdit += StopEditing;
            cp.OnBeforeBeginEdit += StartEditing;
            RefreshView();
        }

        private void StopEditing()
        {
            EditorSyntax.ReadOnly = true;
        }

        private void StartEditing()
        {
            EditorSyntax.ReadOnly = false;
        }

        private void StopRefreshing()
        {
            stopRefreshing = true;
            RefreshView();
        }

        private void StartRefreshing()
        {
            stopRefreshing = false;
            RefreshView();
        }

        private void BuildControls()
        {
            // EditorSyntax must exist before EditorPreview, whose constructor reads
            // editor.EditorSyntax and subscribes to its ContentChanged.
            EditorSyntax = new EditorSyntax(this) { Dock = DockStyle.Fill };
            EditorPreview = new EditorPreview(this) { Dock = DockStyle.Fill };
            splitContainer = new SplitContainer();
            splitContainer.Panel1.Controls.Add(EditorSyntax);
            splitContainer.Panel2.Controls.Add(EditorPreview);
            splitContainer.Dock = DockStyle.Fill;
            Dock = DockStyle.Fill;
            Controls.Add(splitContainer);
            // The editor places itself in the panel's Panel2.
            ControlPanel.Panel2.Controls.Add(this);
        }
    }
}
