/*
 * A text box placed on a tool strip from ControlParams. At construction it finds its enclosing
 * MyControlPanel, MyControl and MySplitContainer, and it may fill its first text according to the
 * Click setting: a fixed value, today's date, the result of an SQL query, a cell of the master
 * panel, or a form parameter. After that, every text change registers the text as an algorithm
 * variable named after the box, runs the panel's engine with code 5 and saves the text in the
 * form's view. With no enclosing panel, text changes do nothing. It accepts no child controls.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using Eden.Src.Utils;
using System.Data;
using Eden.Src.AlgorEngine;

namespace Eden.Src.Gui.Controls.ToolStrip
{
    public class MyToolText : ToolStripTextBox, IEdenControl
    {
        /// <summary>
        /// Construction parameters; Click and ClickPar choose the first text.
        /// </summary>
        private ControlParams cp;

        string clickFun;
        string clickPar;

        MyControl myControl;
        MyControlPanel myControlPanel;
        MySplitContainer mySplitContainer;
        /// <summary>
        ///  MyToolText to pole tekstowe dodawane do ToolStripa
        /// </summary>
        public MyToolText(ControlParams par, IEdenControl parent)
        {
            cp = par;
            ToolTipText = par.Hint;
            Overflow = ToolStripItemOverflow.Never;
            AutoSize = false;
            Name = par.ObjectName;
            Width = par.Width <= 0 ? 120 : par.Width;
            // Set before TextChanged is wired, so the initial par.Text runs no algorithm; text set
            // by the Click cases below can raise it, because the panel is known by then.
            Text = par.Text;
            TextChanged += new EventHandler(MyToolText_TextChanged);
            // Each ancestor lookup may find nothing, leaving the field null; "Select", "Master"
            // and "Param" below then keep the current text.
            System.Windows.Forms.Control topControl = DalvofenBuilder.FindTopControl(parent, typeof(MyControlPanel));
            if (topControl is MyControlPanel)
            {
                myControlPanel = topControl as MyControlPanel;
            }
            topControl = DalvofenBuilder.FindTopControl(parent, typeof(MyControl));
            if (topControl is MyControl)
            {
                myControl = topControl as MyControl;
            }
            topControl = DalvofenBuilder.FindTopControl(parent, typeof(MySplitContainer));
            if (topControl is MySplitContainer)
            {
                mySplitContainer = topControl as MySplitContainer;
            }

            clickFun = par.Click;
            clickPar = par.ClickPar;

            // Click is trimmed before matching, so " Now " matches "Now"; par.Click must not be
            // null. Any value not listed leaves the text alone.
            if (!String.IsNullOrEmpty(par.Click.Trim()))
            {
                switch (par.Click.Trim())
                {
                    // Self takes ClickPar as the literal text.
                    case "Self":
                        Text = par.ClickPar;
                        break;
                    case "Now":
                        // Today's date, in the current culture's short format.
                        this.Text = DateTime.Now.ToShortDateString();
                        break;
                    case "Select":
                        if (myControlPanel == null) break;
                        var myParams = new List<IDbDataParameter>();
                        // ClickPar is a query, passed through the form's RegexReplace before it
                        // runs.
                        using (IDbCommand dbCommand = DbFactory.GetCommand(myControlPanel.MyForm.RegexReplace(par.ClickPar)))
                        {
                            if (myParams.Count > 0)
                            {
                                for (int i = 0; i < myParams.Count; i++)
                                {
                                    dbCommand.Parameters.Add(myParams[i]);
                                }
                            }

                            try
                            {
                                // Takes the first column of the first row; no row gives null and
                                // so empty text. A failure shows the error and leaves the text
                                // unchanged.
                                object obj = dbCommand.ExecuteScalar();
                                Text = (obj == null) ? string.Empty : obj.ToString();
                            }
                            catch (Exception ex1)
                            {
                                Messages.ShowError(ex1.Message + "\n" + ex1.StackTrace, "Błąd przy uzupełnieniu tekstu " + par.ObjectName, true);
                            }
                            finally
                            {
                                dbCommand.Parameters.Clear();
                            }
                        }

                        break;
                    // Master copies a cell from the current record of SpecMasterPanel.
                    case "Master":
                        if (myControlPanel == null || myControlPanel.SpecMasterPanel == null) break;

                        var mpField = par.ClickPar.Split('|');

                        // Without "|", ClickPar names a field, optionally as "field,max":
                        // "nazwa,10" finds the comma at 5, reads field "nazwa" and keeps at most
                        // its first 10 characters. If what follows the comma is not a number, the
                        // whole ClickPar is used as the field name.
                        if (mpField.Length == 1)
                        {
                            var ix = par.ClickPar.IndexOf(',');

                            int maxCount;
                            if (ix > -1 && int.TryParse(par.ClickPar.Substring(ix + 1), out maxCount))
                            {
                                // The cell value must not be null here, since ToString is called
                                // on it.
                                var value = myControlPanel.SpecMasterPanel.ControlPanelController.GetCellValue(mpField[0].Substring(0, ix)).ToString();

                                if (value.Length > maxCount)
                                    Text = value.Substring(0, maxCount);
                                else
                                    Text = value;
                            }
                            else
                                Text = myControlPanel.SpecMasterPanel.ControlPanelController.GetCellValue(mpField[0]).ToString();

                            break;
                        }

                        // With "field|panel1,panel2" the value is copied only when the master
                        // panel's name is in the list after the bar; "nazwa|pnlM" fills the box
                        // only under a master named pnlM.
                        foreach (string s in mpField[1].Split(','))
                        {
                            if (myControlPanel.SpecMasterPanel.Name == s) // wSpecMasterPanel
                            {
                                this.Text = myControlPanel.SpecMasterPanel.ControlPanelController.GetCellValue(mpField[0]).ToString();
                            }
                        }
                        break;
                    case "Param":
                        // Param also needs ClickPar as a key in MyForm.Interview; otherwise the
                        // text is left unchanged.
                        if (myControlPanel == null || !myControlPanel.MyForm.Interview.ContainsKey(par.ClickPar))
                            break;

                        var p = myControlPanel.MyForm.RegexReplace(par.ClickPar);
                        // String results lose every apostrophe, e.g. "'abc'" becomes "abc"; other
                        // values use their ToString.
                        if (p is string)
                            this.Text = p.ToString().Replace("'", "");
                        else
                            this.Text = p.ToString();

                        break;
                }
            }

            // The handler detaches itself when raised, so focus is taken once, after the next
            // builder pass.
            DalvofenBuilder.GetInstance.DalvofenCompleted += GetInstance_DalvofenCompleted;
            if (UserDataProvider.IsAdmin)
            {
                // Only admins get the right-click permission handler.
                this.MouseUp += MyToolText_MouseUp;
            }
        }

        /// <summary>A box of fixed width keeps it when its strip is laid out (Mono's layout asks the preferred size,
        /// which for an empty text box is no width at all).</summary>
        public override System.Drawing.Size GetPreferredSize(System.Drawing.Size constrainingSize)
        {
            return AutoSize ? base.GetPreferredSize(constrainingSize) : Size;
        }

        /// <summary>
        /// Without an enclosing panel the change is ignored. Otherwise the variable is registered
        /// before RunAlgor so code 5 sees the new text, and the view key is ":" plus the box name.
        /// </summary>
        void MyToolText_TextChanged(object sender, EventArgs e)
        {
            if (myControlPanel != null)
            {
                myControlPanel.ControlPanelController.Algor.DodajZmienna(this.Name, this.Text);
                myControlPanel.ControlPanelController.Algor.RunAlgor(this.Name, 5);
                myControlPanel.MyForm.SaveView(":" + this.Name, this.Text);
            }
        }

        /// <summary>
        /// A right-click adds a permission entry for this box when a group is set, or shows the box
        /// name when none is.
        /// </summary>
        void MyToolText_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (!String.IsNullOrEmpty(PermissionsHelper.GrupaUpraw))
                {
                    PermissionsHelper.UprawnieniaAdd(this.Name, this.Text);
                }
                else
                {
                    Messages.ShowMessage(Name, "Komunikat");
                }
            }
        }

        void GetInstance_DalvofenCompleted(object sender, EventArgs e)
        {
            DalvofenBuilder.GetInstance.DalvofenCompleted -= GetInstance_DalvofenCompleted;
            this.Focus();
        }

        /// <summary>
        /// VarView 1 moves the box to the left side of the strip; other values keep the current
        /// alignment.
        /// </summary>
        private void SetVarView(short p)
        {
            if (p == 1) // lewa strona tool strip
            {
                Alignment = ToolStripItemAlignment.Left;
            }
        }

        private void SetVarCtrl(short p)
        {
        }

        /// <summary>
        /// Tool strip text boxes accept no children; any call only shows a message.
        /// </summary>
        public void AddChild(IEdenControl child, int tryb)
        {
            Messages.ShowMessage("Blad", "Komunikat");
        }
 
        public MyForm MyForm
        {
            // Looked up through DalvofenBuilder.FindForm on each read rather than stored.
            get { return DalvofenBuilder.FindForm(this); }
        }

        public string ClickFun
        {
            get { return clickFun; }
        }
        public string ClickPar
        {
            get { return clickPar; }
        }
        public MyControl MyControl
        {
            get { return myControl; }
        }
        public MyControlPanel MyControlPanel
        {
            get { return myControlPanel; }
        }

        public MySplitContainer MySplitContainer
        {
            get { return mySplitContainer; }
        }     

        /// <summary>
        /// The explicit IEdenControl members read and write the ToolStripItem's own Name and
        /// Visible.
        /// </summary>
        string IEdenControl.Name
        {
            get { return this.Name; }
            set { this.Name = value; }
        }

        bool IEdenControl.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }

    }
}
