/*
 * Routes clicks from application controls and tool strip items to a public static method of this
 * class, chosen by name through reflection and given the sender and its ClickPar. First the
 * handler disables the sender to block repeat clicks. It then finds the container the sender
 * belongs to, either a movable MyControl or a MyForm, and compares it with the control that holds
 * keyboard focus. The click is dropped when focus lies in another container. Some items named by
 * ClickFun, ClickPar, caption or name are invoked straight away. Controls flagged in the
 * permission table first ask for a second password. Nested finally blocks re-enable the sender and
 * restore the cursor on each exit after the busy check.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Eden.Src.Utils;
using Eden.Src.Sql;
using Eden.Src.Gui.Dialogs;
using System.Drawing.Printing;
using System.Linq;
using Eden.Src.Gui.Controls.ToolStrip;
using Eden.Src.Gui.Controls;
using Eden.Src.Cache.Dtv;

namespace Eden.Src.Gui
{
    /// <summary>
    /// Klasa przechowująca metody wykonywane przez controlki w zadanych eventach
    /// </summary>
    public partial class EdenControlsEventMethods
    {

        public const string wiaFormatPNG = "{B96B3CAF-0728-11D3-9D7B-0000F81EF32E}";
        public const string wiaFormatJPEG = "{B96B3CAE-0728-11D3-9D7B-0000F81EF32E}";
        /// <summary>
        /// Form that owns the current click; it is reset on each click and later hosts the password
        /// input box.
        /// </summary>
        static MyForm myForm0;
        /// <summary>
        /// Holds the most recent clicked object, written before any locking or early return, so
        /// handlers and other code can read it.
        /// </summary>
        public static object Sender = null;

        /// <summary>
        /// Event click dla objektów edena
        /// </summary>
        /// <param name="sender">Obiekt na którym założony jest event</param>
        /// <param name="e">Wartość</param>
        public static void EdenControl_Click(object sender, EventArgs e)
        {
            // While DtvCache is busy the click is dropped before the try, so nothing is locked and
            // no finally cleanup runs.
            if(DtvCache.IsBusy)
            {
                return;
            }
            EdenControlsEventMethods.Sender = sender;
            try
            {
                // IEdenControl.MyForm gives a first guess, which the parent walk below overwrites
                // whenever a MyForm ancestor exists.
                myForm0 = null;
                if (sender is IEdenControl)
                    myForm0 = (sender as IEdenControl).MyForm;
                //blokada obiektu
                if (sender is Control)
                {
                    // A sender that is already disabled is treated as a click still in progress
                    // and ignored.
                    if (!(sender as Control).Enabled)
                        return;
                    (sender as Control).Enabled = false;
                    // moja forma
                    Control c = sender as Control;
                    // The loop does not stop at the first match, so with nested MyForm instances
                    // myForm0 ends up as the outermost one.
                    while (c != null)
                    {
                        if (c is MyForm)
                        {
                            myForm0 = c as MyForm;
                        }
                        c = c.Parent;
                    }
                }
                if (sender is ToolStripItem)
                {
                    if (!(sender as ToolStripItem).Enabled)
                    {
                        return;
                    }
                    (sender as ToolStripItem).Enabled = false;
                    // The checked state marks the button as pressed until the finally blocks
                    // uncheck it.
                    if (sender is ToolStripButton)
                    {
                        (sender as ToolStripButton).CheckState = CheckState.Checked;
                    }
                }

                //blokada kursora
                Cursor.Current = Cursors.WaitCursor;

                // czy menu jest na formie MyForm
                bool isno_parent = false;
                // moj_print, jestemWforme and focusElsecMyFormee let the click run even when focus
                // is outside the container. jestePdfViewer skips only the walk from the focused
                // control. isno_parent turns off the exits that need a container or a focused
                // control.
                bool moj_print = false;
                bool jestePdfViewer = false;
                bool jestemWforme = false;
                bool focusElsecMyFormee = false;

                //szukanie formy
                if (sender is ToolStripItem)
                {
                    Control op = null;
                    if (sender is ToolStripMenuItem)
                    {
                        if ((sender as ToolStripMenuItem).OwnerItem != null)
                        { // menu wewnątrz menu
                            // For a nested menu item the container comes from the parent item's
                            // owner strip, not from the item's own drop-down.
                            op = ((sender as ToolStripMenuItem).OwnerItem.Owner.Parent);
                            if ((sender as IEdenClickable).ClickFun == "OpenTab" || (sender as IEdenClickable).ClickFun == "OpenForm")
                            {
                                jestePdfViewer = true;
                            }
                            if ((sender as IEdenClickable).ClickFun == "FunPrinter")
                            {
                                moj_print = true;
                            }
                            // RunAlgor items whose ClickPar contains BMUVIEWER run at once,
                            // skipping focus checks and the password prompt. The outer finally
                            // still releases them.
                            if (sender is IEdenClickable && (sender as IEdenClickable).ClickFun == "RunAlgor" && (sender as IEdenClickable).ClickPar.Contains("BMUVIEWER"))
                            {
                                // GetMethod finds the public method named by ClickFun and Invoke
                                // calls it with no instance, so every ClickFun target must be a
                                // static method taking these two arguments.
                                typeof(EdenControlsEventMethods).GetMethod((sender as IEdenClickable).ClickFun).Invoke(null, new object[] { sender, (sender as IEdenClickable).ClickPar });
                                return;
                            }
                            if (sender is IEdenClickable && (sender as IEdenClickable).ClickFun == "RunAlgor" && (sender as IEdenClickable).ClickPar.Contains("B_E_DEKLARACJE_EMAIL"))
                            {

                                // E-mail declaration items go straight to SendMailPdf with their
                                // ClickPar.
                                SendMailPdf(sender, (sender as IEdenClickable).ClickPar);
                                return;
                            }
                        }
                        else //menu z kontrolek
                            op = ((sender as ToolStripMenuItem).Owner.Parent);

                        // A menu strip with no parent control sets isno_parent, so the later
                        // container and focus exits do not apply to it.
                        if (op == null)
                        {
                            isno_parent = true;
                        }
                    }

                    if (sender is ToolStripButton)
                    {
                        // Buttons known by caption or name are dispatched at once, bypassing the
                        // container, focus and permission checks.
                        if ((sender as ToolStripButton).Text == "Parametry wydruku")
                        {
                            typeof(EdenControlsEventMethods).GetMethod((sender as IEdenClickable).ClickFun).Invoke(null, new object[] { sender, (sender as IEdenClickable).ClickPar });
                            return;
                        }

                        if ((sender as ToolStripButton).Name == "TBRAPMAIL")
                        {
                            typeof(EdenControlsEventMethods).GetMethod((sender as IEdenClickable).ClickFun).Invoke(null, new object[] { sender, (sender as IEdenClickable).ClickPar });
                            (sender as ToolStripButton).CheckState = CheckState.Unchecked;
                            return;
                        }



                        if ((sender as ToolStripButton).Text == "Zamknij zakładkę")
                        {
                            typeof(EdenControlsEventMethods).GetMethod((sender as IEdenClickable).ClickFun).Invoke(null, new object[] { sender, (sender as IEdenClickable).ClickPar });
                            (sender as ToolStripButton).CheckState = CheckState.Unchecked;
                            return;
                        }

                        if ((sender as ToolStripButton).OwnerItem != null)
                        {
                            op = ((sender as ToolStripButton).OwnerItem.Owner.Parent);
                        }
                        else
                        { // menu ze slownika MyToolStrip
                            op = ((sender as ToolStripButton).Owner.Parent);
                            // For a button sitting directly on a strip, printing, Cancel and Save,
                            // and buttons on a MyForm set flags that relax the focus checks.
                            if ((sender as IEdenClickable).ClickFun == "FunPrinter")
                            {
                                moj_print = true;
                            }
                            else if ((sender as IEdenClickable).ClickFun == "Cancel" || (sender as IEdenClickable).ClickFun == "Save")
                            {
                                focusElsecMyFormee = true;
                            }
                            else if (op is MyForm)
                            {
                                jestemWforme = true;
                            }
                            else if (op is SplitterPanel)
                            {
                                // A viewer MyControlPanel counts like a form. Outside such a
                                // panel, a RunAlgor button runs immediately and releases itself,
                                // and other buttons fall through to the checks.
                                if ((sender as ToolStripButton).Owner.Parent is MyControlPanel)
                                {
                                    if (((sender as ToolStripButton).Owner.Parent as MyControlPanel).PanelParams.IsViewer)
                                    {
                                        jestemWforme = true;
                                    }
                                }
                                //wyszukiwarka poza moim kontrolerem w viewerze
                                else
                                {
                                    if ((sender as IEdenClickable).ClickFun == "RunAlgor")
                                    {
                                        typeof(EdenControlsEventMethods).GetMethod((sender as IEdenClickable).ClickFun).Invoke(null, new object[] { sender, (sender as IEdenClickable).ClickPar });
                                        if (sender is Control)
                                            (sender as Control).Enabled = true;
                                        if (sender is ToolStripItem)
                                            if (sender is ToolStripButton)
                                                (sender as ToolStripButton).CheckState = CheckState.Unchecked;
                                            else
                                                (sender as ToolStripItem).Enabled = true;
                                        return;
                                    }
                                }
                            }
                        }
                    }


                    if (sender is MyToolStripComboBoxPaint)
                    {
                        if ((sender as MyToolStripComboBoxPaint).OwnerItem != null)
                        {
                            op = ((sender as MyToolStripComboBoxPaint).OwnerItem.Owner.Parent);
                        }
                        else
                        {
                            op = ((sender as MyToolStripComboBoxPaint).Owner.Parent);
                        }

                    }

                    // A MyButton starts its container search from its Panel.
                    if (sender is MyButton)
                    {
                        if ((sender as MyButton).Panel != null)
                        {
                            op = (sender as MyButton).Panel;
                        }
                        else
                        {

                            op = (sender as MyButton).Panel;
                        }
                    }
                    // Climbs from the starting control to the nearest MyControl with MoveControl
                    // set, or to a MyForm. That ancestor is the container the click belongs to.
                    while (op != null && !(op is MyControl && (op as MyControl).MoveControl) && !(op is MyForm))
                    {
                        op = op.Parent;
                    }
                    // When an item with a parent has no such container, the click is ignored and
                    // the sender is released at once.
                    if (!isno_parent && op == null)
                    {
                        if (sender is Control)
                            (sender as Control).Enabled = true;
                        if (sender is ToolStripItem)
                            if (sender is ToolStripButton)
                                (sender as ToolStripButton).CheckState = CheckState.Unchecked;
                            else
                                (sender as ToolStripItem).Enabled = true;
                        return;
                    }
                    Control c0 = null;
                    // GetFocus returns the native handle of the focused window. FromHandle maps it
                    // to a WinForms control, and FromChildHandle also accepts a child window
                    // handle and returns the control that owns it.
                    IntPtr focused = NativeMethods.GetFocus();
                    if (focused != IntPtr.Zero)
                    {
                        //pobieranie editatora takze tego z tmplatek
                        c0 = Control.FromHandle(focused);
                        if (c0 == null)
                        {
                            c0 = Control.FromHandle(focused);
                            if (c0 == null)
                            {
                                c0 = Control.FromChildHandle(focused);
                            }
                        }

                        // nie jest fokus na formie
                        if (!moj_print && !jestemWforme && !focusElsecMyFormee)
                        {
                            // na to form nie ma fokusu
                            if (c0 == null || IsEditForm(c0))
                            {
                                // With no known focused control, or when IsEditForm accepts it,
                                // the click is ignored unless a print, form or Save/Cancel flag
                                // allows it.
                                if (sender is Control)
                                    (sender as Control).Enabled = true;
                                if (sender is ToolStripItem)
                                    if (sender is ToolStripButton)
                                        (sender as ToolStripButton).CheckState = CheckState.Unchecked;
                                    else
                                        (sender as ToolStripItem).Enabled = true;
                                return;
                            }
                        }

                        // szukanie obiektu do kyórego należy
                        if (!jestePdfViewer && !jestemWforme && !focusElsecMyFormee)
                        {
                            // Walks up from the focused control. Reaching op means focus is inside
                            // the sender's container, so dispatch goes ahead. For example, focus
                            // in a text box inside op breaks out after a few parents.
                            while (c0 != null)
                            {
                                if (c0 == op)
                                {
                                    break;
                                }
                                // A window the item's own panel opened (its report parameters, OpenSel) leaves the item to act.
                                else if (c0 is MyControl && (c0 as MyControl).MoveControl
                                    && !((c0 as MyControl).GrandPanel != null && (c0 as MyControl).GrandPanel == (sender as IEdenClickable)?.MyControlPanel))
                                {
                                    // Another movable MyControl was found before op, so focus is
                                    // in a different window. The sender is released; only
                                    // BMUVIEWER RunAlgor items still run here.
                                    if (sender is Control)
                                        (sender as Control).Enabled = true;
                                    if (sender is ToolStripItem)
                                        if (sender is ToolStripButton)
                                            (sender as ToolStripButton).CheckState = CheckState.Unchecked;
                                        else
                                            (sender as ToolStripItem).Enabled = true;
                                    // wyszukiwanie w grupie
                                    if (sender is IEdenClickable && (sender as IEdenClickable).ClickFun == "RunAlgor" && (sender as IEdenClickable).ClickPar.Contains("BMUVIEWER"))
                                    {
                                        typeof(EdenControlsEventMethods).GetMethod((sender as IEdenClickable).ClickFun).Invoke(null, new object[] { sender, (sender as IEdenClickable).ClickPar });
                                    }
                                    return;
                                }
                                else if (!isno_parent && c0 is MyForm)
                                {
                                    // A MyForm reached before op means focus is on a form that
                                    // does not contain the sender's container.
                                    if (sender is Control)
                                        (sender as Control).Enabled = true;
                                    if (sender is ToolStripItem)
                                        if (sender is ToolStripButton)
                                            (sender as ToolStripButton).CheckState = CheckState.Unchecked;
                                        else
                                            (sender as ToolStripItem).Enabled = true;
                                    return;
                                }
                                c0 = c0.Parent;
                            }
                        }
                    }
                    // gdy nie ma nic w focus tylko nie podał nazwy kontrolki
                    if (!isno_parent && c0 == null)
                    {
                        // An item with a parent but no resolvable focused control does nothing.
                        if (sender is Control)
                            (sender as Control).Enabled = true;
                        if (sender is ToolStripItem)
                            if (sender is ToolStripButton)
                                (sender as ToolStripButton).CheckState = CheckState.Unchecked;
                            else
                                (sender as ToolStripItem).Enabled = true;
                        return;
                    }
                }
                try
                {
                    ControlPermission cp;
                    // The permission table is keyed by the control's Name. Controls missing from
                    // it, or without SercretPassword, run without a prompt.
                    if (DalvofenBuilder.GetInstance.ControlPermissions.TryGetValue((sender as IEdenControl).Name, out cp))
                    {
                        if (cp.SercretPassword)
                        {
                            // The input box needs an owner form. If none was found, a blank MyForm
                            // hosts it, and its MyIB is created on first use.
                            MyForm f = myForm0 ?? new MyForm("", null, "");
                            if (f.MyIB == null)
                                f.MyIB = new MyInputBox(f);

                            string ss = f.MyIB.MyIB(sender, "TextBox", "Weryfikacja uprawnień, podaj hasło dostępu", "", "");
                            // A cancelled prompt returns "Cancel", which is mapped to empty and
                            // rejected like blank input.
                            if (ss == "Cancel") ss = "";
                            ss = ss.Trim();
                            if (string.IsNullOrEmpty(ss))
                            {
                                Messages.ShowMessage("Nie posiadasz wystarczających uprawnień", "Niepowodzenie", MessageBoxButtons.OK);
                                return;
                            }                            
                            // The stored second password of the current database user is compared
                            // with the MD5 of the trimmed input. Any difference shows the denial
                            // message and stops before dispatch.
                            using (IDbCommand cmd = DbFactory.GetCommand("select drugie_haslo from iksys.users where user_name = current_user"))
                            {
                                if (cmd.ExecuteScalar().ToString() != Crypto.Cryptograph.Md5(ss))
                                {
                                    Messages.ShowMessage("Nie posiadasz wystarczających uprawnień", "Niepowodzenie", MessageBoxButtons.OK);
                                    return;
                                }
                            }
                        }
                    }
                    // This is the normal dispatch path for every click that passed the checks
                    // above.
                    typeof(EdenControlsEventMethods).GetMethod((sender as IEdenClickable).ClickFun).Invoke(null, new object[] { sender, (sender as IEdenClickable).ClickPar });
                    return;
                }
                catch (Exception ex)
                {
                    // Reflective Invoke wraps a handler's exception in TargetInvocationException,
                    // so InnerException shows the handler's own error.
                    if (ex.InnerException != null)
                        Messages.ShowError("Błąd click", ex.InnerException, true);
                    else
                        Messages.ShowError("Błąd click", ex, true);
                }
                finally
                {
                    // The inner finally releases the sender as soon as the handler returns or
                    // fails, including after a denied password.
                    if (sender is Control)
                        (sender as Control).Enabled = true;
                    if (sender is ToolStripItem)
                    {
                        (sender as ToolStripItem).Enabled = true;
                        if (sender is ToolStripButton)
                            (sender as ToolStripButton).CheckState = CheckState.Unchecked;
                    }
                }
            }
            finally
            {
                // The outer finally repeats the release for every early return from the checks
                // above.
                if (sender is Control)
                    (sender as Control).Enabled = true;
                if (sender is ToolStripItem)
                {
                    (sender as ToolStripItem).Enabled = true;
                    if (sender is ToolStripButton)
                        (sender as ToolStripButton).CheckState = CheckState.Unchecked;
                }
                // The wait cursor set before the checks is reset here, so it is cleared whichever
                // path ended the click.
                Cursor.Current = Cursors.Default;
            }

        }


    }

}
