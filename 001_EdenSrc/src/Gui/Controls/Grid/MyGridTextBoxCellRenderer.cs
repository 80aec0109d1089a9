/*
 * Extends the Syncfusion text-box cell renderer so a grid cell can show, type and store arrays of
 * Decimal, Int16, Int32, Int64, Boolean or String values, apply character casing, and run column
 * validation. Arrays travel through the cell as text of the form "{a;b;}". OnDraw and the
 * ControlValue setter turn an array into that text, the KeyPress handler keeps typed characters
 * inside the braces, and OnSaveChanges splits the text back into a typed array. Double-clicking an
 * array cell opens a separate MyControl whose 18 text boxes are filled from the same text.
 * OnValidate checks a data-bound cell against its ColumnParams and records failures in the grid's
 * CellErrors. The form flag NoValidMyControl ties these together: the double-click sets it while
 * the editor is built, and OnValidate then accepts failed blocking checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;
using System.Text.RegularExpressions;
using Eden.Src.Sql;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Gui.Controls.Grid
{
    /// <summary>
    /// Besides the renderer overrides, SendText and SelectAll work directly on the embedded
    /// TextBox, letting other code insert text at the caret or select the whole value.
    /// </summary>
    public class MyGridTextBoxCellRenderer : GridTextBoxCellRenderer, IMyGridRenderer  
    {
        /// <summary>
        /// The KeyPress subscription is made for every cell, whatever its type, because
        /// TextBox_KeyPress checks the cell value type on each key and only intervenes for array
        /// types.
        /// </summary>
        public MyGridTextBoxCellRenderer(GridControlBase grid, GridCellModelBase cellModel)
            : base(grid, cellModel)
        {
            this.TextBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
        }

        /// <summary>
        /// Opens an 18-field editor for an array-typed cell. It finds the container to host the
        /// editor and reuses an editor already there under the name panel name + "_" + field name,
        /// or else builds a new MyControl with DalvofenBuilder. It then copies the cell's "{a;b;}"
        /// text into the editor's boxes. Any exception ends the routine silently after clearing
        /// NoValidMyControl.
        /// </summary>
        protected override void OnDoubleClick(int row, int col, MouseEventArgs e)
        {
            // The base handler runs first, so the grid's own double-click behaviour happens for
            // every cell type; the editor logic below is added on top only for arrays.
            base.OnDoubleClick(row, col, e);
            try
            {
                // Only array-valued columns get the editor; the test matches the "[]" suffix of
                // the CLR type name, so "Decimal[]" or "String[]" qualify while "Decimal" does
                // not.
                if (StyleInfo.CellValueType.Name.Contains("[]"))
                {
                    // This child panel name is handed to DalvofenBuilder both through its
                    // ChildPanelName property and as the BuildDalvofen argument.
                    string panelName = "PANEL0";
                    MyControlPanel panel = (((MyGridDataBoundGrid)Grid).Panel);
                    // The bound column is taken at ColIndex - 1; OnValidate uses the same offset
                    // between the grid column index and the GridBoundColumns index.
                    string fieldName = (((Grid as MyGridDataBoundGrid).GridBoundColumns[Grid.CurrentCell.ColIndex - 1].MappingName));
                    
                    // Walks up from the panel's parent and stops at the first MyForm, the first
                    // MyControl with MoveControl set, or a MyTabPageAdv that is the form's
                    // selected tab; the editor is looked up in and added to that container.
                    Control parentControl = panel.Parent;
                    while (parentControl != null)
                    {
                        if (parentControl is MyForm || (parentControl is MyControl && (parentControl as MyControl).MoveControl == true)
                            || (parentControl is MyTabPageAdv && parentControl == panel.MyForm.TabControl.SelectedTab))
                            break;
                        
                        parentControl = parentControl.Parent;

                    }
                    // While this flag is set, OnValidate returns true for failed checks on ValType
                    // 2 and 3 columns, so validation triggered as focus moves into the new editor
                    // does not block. It is cleared after the editor is ready, on the early
                    // return, and in the catch.
                    panel.MyForm.NoValidMyControl = true;
                    panel.DroppedKropki = true;
                    // The editor is identified by name, for example panel "P1" and field "amounts"
                    // give "P1_amounts", so a second double-click on the same column finds and
                    // reuses it.
                    string myControlName = panel.Name + "_" + fieldName;
                    string arrayString = "";
                    // The element count is the number of semicolons, because every element is
                    // written with a trailing separator. For example, "{1;2;}" splits into three
                    // parts, giving 2, and empty text splits into one part, giving 0.
                    int znaczenia = TextBox.Text.Trim().Split(new char[] { ';' }).Length - 1;
                    // The editor always has exactly 18 boxes; values past the 18th are not shown.
                    int iloscPol = 18;

                    MyPictureBox pictureBox = null;
                    // Reuse path: the existing editor is reopened and its picture box supplies the
                    // boxes filled below, so no layout code runs again.
                    if (parentControl.Controls.ContainsKey(myControlName))
                    {
                        if ((parentControl.Controls[myControlName] as MyControl).Panel != null)
                        {
                            (parentControl.Controls[myControlName] as MyControl).OpenControl(true);

                            (parentControl.Controls[myControlName] as MyControl).Panel.CreateMasterText();
                            pictureBox = (parentControl.Controls[myControlName] as MyControl).Panel.PictureBox;

                        }

                    }
                    else
                    {

                        // Default editor bounds, replaced below by the built panel's own
                        // parameters when those are larger than 100 by 100.
                        Rectangle rect = new Rectangle(50, 40, 920, 550);

                        MyControl myControl;
                        
                        // The control stays hidden until the panel and all boxes exist, and is
                        // shown only at the end of this branch.
                        myControl = new MyControl(fieldName, rect, panel, false);
                        
                        myControl.Visible = false;
                        myControl.MoveControl = true;
                        myControl.WstawKropki = false;
                        myControl.Parent = parentControl;

                        // The builder is a shared instance that reads MyControl and ChildPanelName
                        // while BuildDalvofen runs, so both must be set before the call; they are
                        // reset to null once a panel has been built.
                        DalvofenBuilder.GetInstance.MyControl = myControl;
                        DalvofenBuilder.GetInstance.ChildPanelName = panelName;
                        DalvofenBuilder.GetInstance.BuildDalvofen(null, panelName, myControl);
                        if (myControl.Panel != null)
                        {
                            // Panel parameters of 100 or less in either dimension are treated as
                            // unset and the default rectangle stays.
                            if (myControl.Panel.PanelParams.Width > 100 && myControl.Panel.PanelParams.Height > 100)
                            {
                                myControl.Bounds = new Rectangle(myControl.Panel.PanelParams.X,
                                    myControl.Panel.PanelParams.Y, myControl.Panel.PanelParams.Width,
                                    myControl.Panel.PanelParams.Height);
                            }
                            

                            DalvofenBuilder.GetInstance.MyControl = null;
                            DalvofenBuilder.GetInstance.ChildPanelName = null;

                            // Links panel and control both ways and gives the control the lookup
                            // name used by the reuse path on a later double-click.
                            myControl.Panel.MyControl = myControl;
                            myControl.Name = myControlName;
                            myControl.TextCaption = fieldName;


                            // Moves the first control of Panel2 into Panel1, fills with Panel1 and
                            // hides Panel2, so the whole editor area becomes one surface.
                            myControl.Panel.Panel1.Visible = true;
                            myControl.Panel.Panel1.Controls.Add(myControl.Panel.Panel2.Controls[0]);
                            myControl.Panel.Panel1.Dock = DockStyle.Fill;
                            myControl.Panel.Panel2.Visible = false;

                            myControl.Panel.Dock = DockStyle.Fill;
                            myControl.Panel.Location = new Point(0, 0);

                            // This picture box is the parent of all 18 boxes; the fill loops below
                            // reach the boxes through its Controls collection by index.
                            myControl.Panel.PictureBox = new MyPictureBox(new PanelParams(), myControl.Panel.Panel1);
                            myControl.Panel.PictureBox.Name = "pictureBox";
                            myControl.Panel.Panel1.Controls.Add(myControl.Panel.PictureBox);
                            
                            myControl.Panel.PictureBox.Dock = DockStyle.Fill;
                            myControl.Panel.PictureBox.Enabled = true;
                            myControl.Panel.PictureBox.BringToFront();



                            // Layout trace: X starts at -100 and gains 160 at i = 0, 6 and 12,
                            // giving columns at 60, 220 and 380. Within a column y counts 0 to 5,
                            // giving Y values 10, 40, 70, 100, 130 and 160.
                            int X = -100;
                            int y = 0;

                            // Each iteration builds one ColumnParams describing a box, labelled
                            // "1" to "18" and all mapped to the same field.
                            for (int i = 0; i < iloscPol; i++)
                            {


                                ColumnParams co = new ColumnParams();
                                co.CbEditable = false;
                                co.CvAlgor = false;
                                co.Height = 20;
                                co.LengthLabel = 32;
                                co.DefFun = "Self";
                                co.Enabled = true;
                                co.GridEdit = "E";
                                co.ValMinMax = "";
                                co.Other = "";
                                co.MappingName = fieldName;
                                co.ReadOnly = false;
                                co.Tekst = (i + 1).ToString();
                                co.Width = 120;

                                // Every sixth box starts a new column and restarts the row
                                // counter.
                                if (i % 6 == 0)
                                {
                                    X += 160;
                                    y = 0;
                                }

                                // Coordinates are stored as short in ColumnParams.
                                co.X = (short)X;
                                co.Y = (short)(10 + y * 30);
                                y++;



                                // The element type of the cell picks the box kind: the four
                                // numeric types become "Currency" boxes with scale 2 for Decimal
                                // and 0 for the integers, Boolean becomes a "CheckBox", and
                                // anything else, including String[], becomes a plain "TextBox".
                                if (StyleInfo.CellValueType.Name == "Decimal[]")
                                {
                                    co.ClassName = "Currency";
                                    co.Class = 18;
                                    co.DataType = "Numeric(15,2)";
                                    co.DefFunPar = "0.0";
                                    co.Prec = 13;
                                    co.Scale = 2;
                                }
                                else if (StyleInfo.CellValueType.Name == "Int16[]")
                                {
                                    co.ClassName = "Currency";
                                    co.Class = 18;
                                    co.DataType = "Smallint";
                                    co.DefFunPar = "0";
                                    co.Prec = 13;
                                    co.Scale = 0;
                                }
                                else if (StyleInfo.CellValueType.Name == "Int32[]")
                                {
                                    co.ClassName = "Currency";
                                    co.Class = 18;
                                    co.DataType = "Integer";
                                    co.DefFunPar = "0";
                                    co.Prec = 13;
                                    co.Scale = 0;
                                }
                                else if (StyleInfo.CellValueType.Name == "Int64[]")
                                {
                                    co.ClassName = "Currency";
                                    co.Class = 18;
                                    co.DataType = "Bigint";
                                    co.DefFunPar = "0";
                                    co.Prec = 13;
                                    co.Scale = 0;
                                }
                                else if (StyleInfo.CellValueType.Name == "Boolean[]")
                                {
                                    co.ClassName = "CheckBox";
                                    co.Class = 11;
                                    co.DataType = "Boolean";
                                    co.DefFunPar = "False";
                                    co.Prec = 13;
                                    co.Scale = 0;
                                }
                                else
                                {
                                    co.ClassName = "TextBox";
                                    co.Class = 11;
                                    co.DataType = "character";
                                    co.DefFunPar = "";
                                    co.Prec = 13;
                                    co.Scale = 0;
                                
                                }

                                // Boxes are added in creation order before anything else, so
                                // pictureBox.Controls[i] is the box labelled i + 1; both fill
                                // loops below depend on that order.
                                MyTextBox txt = new MyTextBox(co, myControl.Panel.PictureBox);
                                myControl.Panel.PictureBox.Controls.Add(txt);
                                myControl.Panel.PictureBox.Controls.Add(txt);
                                txt.Panel = myControl.Panel;


                            }
                            //dodatkowy przycisk
                            Button button = new Button();
                            // The 1 by 1 button is added after the 18 boxes, so it sits after them
                            // in the collection, and the loops, which stop at index 17, never
                            // touch it.
                            button.Location = new Point(1, 1);
                            button.Size = new Size(1, 1);
                            myControl.Panel.PictureBox.Controls.Add(button);

                            // Both branches leave pictureBox pointing at the editor's box
                            // container for the fill step.
                            pictureBox = myControl.Panel.PictureBox;
                        }
                        else
                        {
                            // If building produced no panel, the method ends here and
                            // NoValidMyControl is cleared.
                            panel.MyForm.NoValidMyControl = false;
                            return;
                        }

                        // The editor is shown, raised above its siblings and focused only after
                        // all boxes exist.
                        myControl.Visible = true;
                        myControl.BringToFront();
                        myControl.Focus();

                    }

                    // The flag is cleared before filling; the fill step only sets box text and
                    // visibility.
                    panel.MyForm.NoValidMyControl = false;

                    // Fills at most 18 boxes. For a Decimal[] cell showing "{1;x;}", the count is
                    // 2: box 1 gets "1", box 2 gets "0" because "x" does not parse, and the
                    // remaining boxes are cleared and hidden by the next loop.
                    for (int i = 0; i < Math.Min(znaczenia,iloscPol); i++)
                    {
                        // Strips the opening and closing brace before splitting. "{1;x;}" becomes
                        // "1;x;", which splits to "1", "x" and a trailing empty part that the
                        // count already excludes.
                        arrayString = TextBox.Text.Substring(1,TextBox.Text.Length-2).Split(new char[] { ';' })[i];

                        if (StyleInfo.CellValueType.Name == "Decimal[]")
                        {
                            decimal dvalue;
                            // An empty or unparsable element shows as zero, so the editor never
                            // displays text that would fail OnSaveChanges' parsing.
                            if (String.IsNullOrEmpty(arrayString))
                            {
                                dvalue = 0.0m;
                            }
                            else if (!Decimal.TryParse(arrayString, out  dvalue))
                            {
                                dvalue = 0.0m;
                            }


                            // The text goes to the first child control of box i, not to the box
                            // itself.
                            pictureBox.Controls[i].Controls[0].Text = dvalue.ToString();

                        }
                        else if (StyleInfo.CellValueType.Name == "Int16[]")
                        {
                            short shvalue;
                            if (String.IsNullOrEmpty(arrayString))
                            {
                                // The cast gives 0.
                                shvalue = (short)0.0;
                            }
                            else if (!short.TryParse(arrayString, out  shvalue))
                            {
                                shvalue = (short)0.0;
                            }


                            pictureBox.Controls[i].Controls[0].Text = shvalue.ToString();
                        }
                        else if (StyleInfo.CellValueType.Name == "Int32[]")
                        {
                            Int32 iivalue;
                            if (String.IsNullOrEmpty(arrayString))
                            {
                                iivalue = 0;
                            }
                            else if (!Int32.TryParse(arrayString, out  iivalue))
                            {
                                iivalue = 0;
                            }


                            pictureBox.Controls[i].Controls[0].Text = iivalue.ToString();
                        }
                        else if (StyleInfo.CellValueType.Name == "Int64[]")
                        {
                            Int64 llvalue;
                            if (String.IsNullOrEmpty(arrayString))
                            {
                                llvalue = (Int64)0;
                            }
                            else if (!Int64.TryParse(arrayString, out  llvalue))
                            {
                                llvalue = (Int64)0;
                            }


                            pictureBox.Controls[i].Controls[0].Text = llvalue.ToString();
                        }
                        else if (StyleInfo.CellValueType.Name == "Boolean[]")
                        {
                            // Boolean.TryParse accepts "True" and "False" in any letter case;
                            // anything else, like "1", shows as False.
                            bool bvalue;
                            if (String.IsNullOrEmpty(arrayString))
                            {
                                bvalue = false;
                            }
                            else if (!Boolean.TryParse(arrayString, out  bvalue))
                            {
                                bvalue = false;
                            }


                            pictureBox.Controls[i].Controls[0].Text = bvalue.ToString();
                        }
                        else
                        {
                            // String elements are copied as typed; empty parts stay empty.
                            string stringValue;
                            if (String.IsNullOrEmpty(arrayString))
                            {
                                stringValue = "";
                            }
                            else
                            {
                                stringValue = arrayString;
                            }

                            pictureBox.Controls[i].Controls[0].Text = stringValue;
                        }

                        // Boxes holding a value are shown, and boxes left from an earlier, longer
                        // array are hidden by the next loop.
                        pictureBox.Controls[i].Visible = true;
                    }

                    // Clears and hides every box past the element count. When the count is 18 or
                    // more, this loop does not run.
                    for (int i = znaczenia; i < iloscPol; i++)
                    {
                        pictureBox.Controls[i].Controls[0].Text = "";
                        pictureBox.Controls[i].Visible = false;
                    }
                    
                }
            }
            catch (Exception)
            {
                // Guards each link before clearing NoValidMyControl, because the exception may
                // have come from a missing grid, panel or form.
                MyGridDataBoundGrid dbGrid = Grid as MyGridDataBoundGrid;
                if (dbGrid != null && dbGrid.Panel != null && dbGrid.Panel.MyForm != null)
                    dbGrid.Panel.MyForm.NoValidMyControl = false;
            }
        }


        /// <summary>
        /// Keeps typing in array cells inside the "{...}" wrapper by building the new text itself
        /// and marking the key handled. Other cell types fall through to normal TextBox input.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Backspace (character 8) is left to the TextBox's default handling for every cell
            // type, so it can delete a brace as well.
            if (e.KeyChar == 8)
            {
                return;
            }
            // Null-checking CellValueType lets untyped cells type normally.
            if (StyleInfo.CellValueType != null && StyleInfo.CellValueType.Name.Contains("[]"))
            {

                // The caret is saved first because replacing TextBox.Text moves it; it is restored
                // one or two places further on.
                int tmp = this.TextBox.SelectionStart;
                if (String.IsNullOrEmpty(this.TextBox.Text))
                {
                    // First character in an empty array cell: typing 'a' gives "{a}" with the
                    // caret at 2, between 'a' and the closing brace, so the next key lands inside
                    // the braces.
                    this.TextBox.Text = "{" + e.KeyChar.ToString() + "}";
                    this.TextBox.SelectionStart = tmp + 2;
                }
                else
                {
                    // Insert or replace at the caret: with "{12}", caret 2 and no selection,
                    // typing 'x' gives "{1x2}" and the caret moves to 3.
                    this.TextBox.Text = MyString(this.TextBox.Text, e.KeyChar, this.TextBox.SelectionStart, this.TextBox.SelectionLength);
                    this.TextBox.SelectionStart = tmp + 1;

                }
                // Marking the key handled stops the TextBox from inserting the character a second
                // time.
                e.Handled = true;
                return;

            }
        }

        /// <summary>
        /// Computes the text that results from one key press at a given selection. Control
        /// characters other than backspace leave the text unchanged. Backspace deletes the
        /// selection or the character before the caret, and any other character replaces the
        /// selection or is inserted at the caret.
        /// </summary>
        private string MyString(string oldString, char newChar, int startSelection, int selectionLength)
        {
            if (Char.IsControl(newChar) && newChar != 8)
            {
                return oldString;
            }

            string newString;
            if (newChar == 8)
            {
                // Backspace with no selection at position 0 has nothing to delete, so the text is
                // returned unchanged.
                if (selectionLength == 0)
                {
                    if (startSelection == 0)
                    {
                        newString = oldString;
                    }
                    else
                    {
                        // Removes the character before the caret: "{12}" with caret 2 gives "{2}".
                        newString = oldString.Substring(0, startSelection - 1) + oldString.Substring(startSelection);
                    }

                }
                else
                {
                    // Backspace with a selection removes exactly the selected range.
                    newString = oldString.Substring(0, startSelection) + oldString.Substring(startSelection + selectionLength);
                }
               
            }
            else if (selectionLength == 0)
            {
                // Plain insertion; when the caret is at the end, nothing follows the new
                // character.
                newString = oldString.Substring(0, startSelection) + newChar.ToString() +
                        (startSelection < oldString.Length ? oldString.Substring(startSelection) : "");
            }
            else
            {
                // Typing over a selection: "{123}" with start 1 and length 2, typing 'x', gives
                // "{x3}".
                newString = oldString.Substring(0, startSelection) + newChar.ToString() +
                        oldString.Substring(startSelection + selectionLength);
            }
            return newString;
        }




        /// <summary>
        /// Editing starts as soon as a cell is initialised on grids that are not data-bound. On a
        /// MyGridDataBoundGrid it starts only while its panel's controller reports IsEdit, so a
        /// browsing panel stays read-only.
        /// </summary>
        protected override void OnInitialize(int rowIndex, int colIndex)
        {
            base.OnInitialize(rowIndex, colIndex);

            if (this.Grid is MyGridDataBoundGrid) // jeżeli DataBound ...
            {
                if ((this.Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit)
                    this.Grid.CurrentCell.BeginEdit();
            }
            else
                this.Grid.CurrentCell.BeginEdit();
        }

        /// <summary>
        /// Applies the style's CharacterCasing to the value seen by the grid. A cased value is
        /// returned as a string even when the stored value was not one; with no casing, the base
        /// value is returned unchanged.
        /// </summary>
        public override object ControlValue
        {
            get
            {
                // A null base value is passed through without casing.
                if (base.ControlValue == null)
                    return base.ControlValue;

                switch (this.StyleInfo.CharacterCasing)
                {
                    case CharacterCasing.Upper:
                        return base.ControlValue.ToString().ToUpper();

                    case CharacterCasing.Lower:
                        return base.ControlValue.ToString().ToLower();
                } // switch

                return base.ControlValue;
            }
            // Stores the value with casing applied. For array values it also rewrites the TextBox
            // text as "{a;b;}", selects it all, and then syncs TextBoxText with the TextBox.
            set
            {
                // Null, or a value whose text form is empty, is stored as is, with no casing and
                // no array formatting.
                if (value == null || String.IsNullOrEmpty(value.ToString()))
                {
                    base.ControlValue = value;
                    return;
                }



                switch (this.StyleInfo.CharacterCasing)
                {
                    case CharacterCasing.Upper:
                        base.ControlValue = value.ToString().ToUpper();
                        break;

                    case CharacterCasing.Lower:
                        base.ControlValue = value.ToString().ToLower();
                        break;

                    default:
                        base.ControlValue = value;
                        break;

                }

                // The separator test holds for every index, so each element is followed by ';'.
                // For example, {1, 2} becomes "{1;2;}". That trailing separator is why
                // OnSaveChanges and OnDoubleClick can take the element count to be the number of
                // semicolons.
                if (value is Decimal[])
                {
                    StringBuilder temp = new StringBuilder("{");
                    for (int i = 0; i < (value as Decimal[]).Length; i++)
                    {
                        temp.Append((value as Decimal[])[i].ToString());
                        if (i <= (value as Decimal[]).Length - 1)
                        {
                            temp.Append(";");
                        }
                    }
                    temp.Append("}");
                    this.TextBox.Text = temp.ToString();
                    this.TextBox.SelectAll();
                }
                else if (value is Int16[])
                {
                    // Same "{a;b;}" formatting as the Decimal case, applied to Int16 arrays.
                    StringBuilder temp = new StringBuilder("{");
                    for (int i = 0; i < (value as Int16[]).Length; i++)
                    {
                        temp.Append((value as Int16[])[i].ToString());
                        if (i <= (value as Int16[]).Length - 1)
                        {
                            temp.Append(";");
                        }
                    }
                    temp.Append("}");
                    this.TextBox.Text = temp.ToString();
                    this.TextBox.SelectAll();
                }
                else if (value is Int32[])
                {
                    StringBuilder temp = new StringBuilder("{");
                    for (int i = 0; i < (value as Int32[]).Length; i++)
                    {
                        temp.Append((value as Int32[])[i].ToString());
                        if (i <= (value as Int32[]).Length - 1)
                        {
                            temp.Append(";");
                        }
                    }
                    temp.Append("}");
                    this.TextBox.Text = temp.ToString();
                    this.TextBox.SelectAll();
                }
                else if (value is Int64[])
                {
                    StringBuilder temp = new StringBuilder("{");
                    for (int i = 0; i < (value as Int64[]).Length; i++)
                    {
                        temp.Append((value as Int64[])[i].ToString());
                        if (i <= (value as Int64[]).Length - 1)
                        {
                            temp.Append(";");
                        }
                    }
                    temp.Append("}");
                    this.TextBox.Text = temp.ToString();
                    this.TextBox.SelectAll();
                }
                else if (value is Boolean[])
                {
                    // Booleans format as "True" or "False", the forms that Boolean.TryParse reads
                    // back in OnSaveChanges.
                    StringBuilder temp = new StringBuilder("{");
                    for (int i = 0; i < (value as Boolean[]).Length; i++)
                    {
                        temp.Append((value as Boolean[])[i].ToString());
                        if (i <= (value as Boolean[]).Length - 1)
                        {
                            temp.Append(";");
                        }
                    }
                    temp.Append("}");
                    this.TextBox.Text = temp.ToString();
                    this.TextBox.SelectAll();
                }
                else if (value is String[])
                {
                    // A null string element leaves an empty slot: {"a", null} becomes "{a;;}",
                    // which OnSaveChanges reads back as "a" and "".
                    StringBuilder temp = new StringBuilder("{");
                    for (int i = 0; i < (value as String[]).Length; i++)
                    {
                        if ((value as String[])[i] != null)
                        {
                            temp.Append((value as String[])[i].ToString());
                        }
                        if (i <= (value as String[]).Length - 1)
                        {
                            temp.Append(";");
                        }
                    }
                    temp.Append("}");
                    this.TextBox.Text = temp.ToString();
                    this.TextBox.SelectAll();
                }

                // Copies the final TextBox text into TextBoxText, the renderer's text property,
                // which OnValidate reads.
                this.TextBoxText = this.TextBox.Text;
            }
        }

        /// <summary>
        /// Before drawing, replaces an array CellValue in the style being drawn with its "{a;b;}"
        /// text, using the same formatting as the ControlValue setter, so the base renderer always
        /// paints a string. Non-array values go to the base renderer untouched.
        /// </summary>
        protected override void OnDraw(Graphics g, Rectangle clientRectangle, int rowIndex, int colIndex, GridStyleInfo style)
        {
            if (style.CellValue is Decimal[])
            {
                StringBuilder temp = new StringBuilder("{");
                for (int i = 0; i < (style.CellValue as Decimal[]).Length; i++)
                {
                    temp.Append((style.CellValue as Decimal[])[i].ToString());
                    if (i <= (style.CellValue as Decimal[]).Length - 1)
                    {
                        temp.Append(";");
                    }
                }
                temp.Append("}");
                style.CellValue = temp.ToString();
            }
            else if (style.CellValue is Int16[])
            {
                StringBuilder temp = new StringBuilder("{");
                for (int i = 0; i < (style.CellValue as Int16[]).Length; i++)
                {
                    temp.Append((style.CellValue as Int16[])[i].ToString());
                    if (i <= (style.CellValue as Int16[]).Length - 1)
                    {
                        temp.Append(";");
                    }
                }
                temp.Append("}");
                style.CellValue = temp.ToString();
            }
            else if (style.CellValue is Int32[])
            {
                StringBuilder temp = new StringBuilder("{");
                for (int i = 0; i < (style.CellValue as Int32[]).Length; i++)
                {
                    temp.Append((style.CellValue as Int32[])[i].ToString());
                    if (i <= (style.CellValue as Int32[]).Length - 1)
                    {
                        temp.Append(";");
                    }
                }
                temp.Append("}");
                style.CellValue = temp.ToString();
            }
            else if (style.CellValue is Int64[])
            {
                StringBuilder temp = new StringBuilder("{");
                for (int i = 0; i < (style.CellValue as Int64[]).Length; i++)
                {
                    temp.Append((style.CellValue as Int64[])[i].ToString());
                    if (i <= (style.CellValue as Int64[]).Length - 1)
                    {
                        temp.Append(";");
                    }
                }
                temp.Append("}");
                style.CellValue = temp.ToString();
            }
            else if (style.CellValue is Boolean[])
            {
                StringBuilder temp = new StringBuilder("{");
                for (int i = 0; i < (style.CellValue as Boolean[]).Length; i++)
                {
                    temp.Append((style.CellValue as Boolean[])[i].ToString());
                    if (i <= (style.CellValue as Boolean[]).Length - 1)
                    {
                        temp.Append(";");
                    }
                }
                temp.Append("}");
                style.CellValue = temp.ToString();
            }
            else if (style.CellValue is String[])
            {
                StringBuilder temp = new StringBuilder("{");
                for (int i = 0; i < (style.CellValue as String[]).Length; i++)
                {
                    if ((style.CellValue as String[])[i] != null)
                    {
                        temp.Append((style.CellValue as String[])[i].ToString());
                    }
                    if (i <= (style.CellValue as String[]).Length - 1)
                    {
                        temp.Append(";");
                    }
                }
                temp.Append("}");
                style.CellValue = temp.ToString();

            }
            base.OnDraw(g, clientRectangle, rowIndex, colIndex, style);
        }


        /// <summary>
        /// After the base begin-edit, the whole text is selected so typing replaces it.
        /// </summary>
        protected override void OnBeginEdit()
        {
            base.OnBeginEdit();

            // Pole zostaje otwarte do edycji
            if (this.TextBox.Text.Length > 0)
                this.TextBox.SelectAll();

            // The TextBox takes keyboard focus only when the renderer has the focus control, the
            // grid is data-bound, its panel controller is in edit mode, and the grid is not losing
            // focus.
            if (this.HasFocusControl)
                if ((this.Grid is MyGridDataBoundGrid) // jeżeli DataBound ...
                    && (this.Grid as MyGridDataBoundGrid).Panel.ControlPanelController.IsEdit
                    && !(this.Grid as MyGridDataBoundGrid).LoosingFocus)
                    this.TextBox.Focus();
        }


        /// <summary>
        /// Adjusts text before the base renderer puts it in the TextBox: "MyCurrency" cells get
        /// comma decimal separators turned into dots ("12,50" becomes "12.50"), and casing is
        /// applied.
        /// </summary>
        protected override void OnSetControlText(string text)
        {
            if (StyleInfo.CellType == "MyCurrency")
            {
                text = text.Replace(',', '.');
            }
            switch (this.StyleInfo.CharacterCasing)
            {
                // The base call runs first, then the text is overwritten with its upper-case form,
                // and the selection read after the base call is put back so the caret does not
                // jump.
                case CharacterCasing.Upper:
                    base.OnSetControlText(text);
                    int a = this.TextBox.SelectionStart;
                    int b = this.TextBox.SelectionLength;
                    this.TextBox.Text = text.ToUpper();
                    this.TextBox.SelectionStart = a;
                    this.TextBox.SelectionLength = b;
                    break;

                // Lower-case counterpart of the case above, reusing the same selection variables.
                case CharacterCasing.Lower:
                    base.OnSetControlText(text);
                    a = this.TextBox.SelectionStart;
                    b = this.TextBox.SelectionLength;
                    this.TextBox.Text = text.ToLower();
                    this.TextBox.SelectionStart = a;
                    this.TextBox.SelectionLength = b;
                    break;

                default:
                    base.OnSetControlText(text);
                    break;
            } // switch
        }
         

        /// <summary>
        /// Writes the edited text back into the grid model's style for the current cell. Scalar
        /// cells store the trimmed text, cased as configured. Array cells are parsed from "{a;b;}"
        /// into a typed array. Every path returns true, so the edit is always reported as saved
        /// even when array text was rejected.
        /// </summary>
        protected override bool OnSaveChanges()
        {
            // The style comes from the grid model for the cell being edited, so setting CellValue
            // on it stores the value.
            GridStyleInfo style = this.Grid.Model[this.RowIndex, this.ColIndex];

            // Ustawia wartość na DBNull jeżeli kontrolka jest pusta
            if (String.IsNullOrEmpty(this.TextBox.Text.Trim()))
            {
                // Blank or whitespace-only text clears the cell: null for string columns,
                // DBNull.Value for every other type.
                style.CellValue = (style.CellValueType == typeof(string))
                    ? null : DBNull.Value;
                return true;
            }

            // Upcaase, Lowercase
            if (style.CellValueType == null)
            { 
                // własności tekstowe
                switch (style.CharacterCasing)
                {
                    case CharacterCasing.Upper:
                        style.CellValue = this.TextBox.Text.Trim().ToUpper();
                        break;
                    case CharacterCasing.Lower:
                        style.CellValue = this.TextBox.Text.Trim().ToLower();
                        break;
                    default:
                        style.CellValue = this.TextBox.Text.Trim();
                        break;
                }
            }
            else
            {
                // Non-array typed cells also store the trimmed, cased text and leave any
                // conversion to the grid.
                if (!style.CellValueType.Name.Contains("[]"))
                {
                    // własności tekstowe
                    switch (style.CharacterCasing)
                    {
                        case CharacterCasing.Upper:
                            style.CellValue = this.TextBox.Text.Trim().ToUpper();
                            break;
                        case CharacterCasing.Lower:
                            style.CellValue = this.TextBox.Text.Trim().ToLower();
                            break;
                        default:
                            style.CellValue = this.TextBox.Text.Trim();
                            break;
                    }
                }
                else
                {

                    // Cleared by any element that fails to parse. When it is false, the cell value
                    // is left as it was and a message is shown.
                    bool correctValue = true;
                    String arrayString ="";
                    if (style.CellValueType.Name == "Decimal[]")
                    {
                        // Count trace: "{1.5;;2;}" gives 3 elements, parsed as 1.5, 0 for the
                        // empty slot, and 2. Text without a trailing ';', such as "{1;2}", counts
                        // only one semicolon, so only the first element is kept.
                        int znaczenia = TextBox.Text.Trim().Split(new char[] { ';' }).Length - 1;
                        decimal[] value = new decimal[znaczenia];
                        for (int i = 0; i < znaczenia; i++)
                        {
                            arrayString = TextBox.Text.Substring(1,TextBox.Text.Length-2).Split(new char[] { ';' })[i];
                            if (String.IsNullOrEmpty(arrayString))
                            {
                                value[i] = 0.0m;

                            }
                            else if (!Decimal.TryParse(arrayString, out  value[i]))
                            {
                                // A failed parse leaves that slot at its default, but the flag
                                // blocks the whole array from being stored.
                                correctValue = false;
                            }

                        }
                        if (correctValue)
                        {
                            style.CellValue = value;
                        }
                    }
                    else if (style.CellValueType.Name == "Int16[]")
                    {
                        int znaczenia = TextBox.Text.Trim().Split(new char[] { ';' }).Length - 1;
                        Int16[] value = new Int16[znaczenia];
                        for (int i = 0; i < znaczenia; i++)
                        {
                            arrayString = TextBox.Text.Substring(1,TextBox.Text.Length-2).Split(new char[] { ';' })[i];
                            if (String.IsNullOrEmpty(arrayString))
                            {
                                value[i] = 0;

                            }
                            else if (!Int16.TryParse(arrayString, out  value[i]))
                            {
                                correctValue = false;
                            }
                        }
                        if (correctValue)
                        {
                            style.CellValue = value;
                        }


                    }
                    else if (style.CellValueType.Name == "Int32[]")
                    {
                        int znaczenia = TextBox.Text.Trim().Split(new char[] { ';' }).Length - 1;
                        Int32[] value = new Int32[znaczenia];
                        for (int i = 0; i < znaczenia; i++)
                        {
                            arrayString = TextBox.Text.Substring(1,TextBox.Text.Length-2).Split(new char[] { ';' })[i];
                            if (String.IsNullOrEmpty(arrayString))
                            {
                                value[i] = 0;

                            }
                            else if (!Int32.TryParse(arrayString, out  value[i]))
                            {
                                correctValue = false;
                            }
                        }
                        if (correctValue)
                        {
                            style.CellValue = value;
                        }

                    }
                    else if (style.CellValueType.Name == "Int64[]")
                    {
                        int znaczenia = TextBox.Text.Trim().Split(new char[] { ';' }).Length - 1;
                        Int64[] value = new Int64[znaczenia];
                        for (int i = 0; i < znaczenia; i++)
                        {
                            arrayString = TextBox.Text.Substring(1,TextBox.Text.Length-2).Split(new char[] { ';' })[i];
                            if (String.IsNullOrEmpty(arrayString))
                            {
                                value[i] = 0;

                            }
                            else if (!Int64.TryParse(arrayString, out  value[i]))
                            {
                                correctValue = false;
                            }
                        }
                        if (correctValue)
                        {
                            style.CellValue = value;
                        }

                    }
                    else if (style.CellValueType.Name == "Boolean[]")
                    {
                        int znaczenia = TextBox.Text.Trim().Split(new char[] { ';' }).Length - 1;
                        Boolean[] value = new Boolean[znaczenia];
                        for (int i = 0; i < znaczenia; i++)
                        {
                            arrayString = TextBox.Text.Substring(1,TextBox.Text.Length-2).Split(new char[] { ';' })[i];
                            if (String.IsNullOrEmpty(arrayString))
                            {
                                value[i] = false;

                            }
                            else if (!Boolean.TryParse(arrayString, out  value[i]))
                            {
                                correctValue = false;
                            }

                        }
                        if (correctValue)
                        {
                            style.CellValue = value;
                        }

                    }
                    else if (style.CellValueType.Name == "String[]")
                    {
                        // String arrays are never rejected. Casing is applied to the whole text
                        // before splitting, and each part is stored as typed, including empty
                        // parts.
                        int znaczenia = TextBox.Text.Trim().Split(new char[] { ';' }).Length - 1;
                        String[] value = new String[znaczenia];
                        String temp = TextBox.Text.Trim();
                        // własności tekstowe
                        switch (style.CharacterCasing)
                        {
                            case CharacterCasing.Upper:
                                temp = temp.ToUpper();
                                break;
                            case CharacterCasing.Lower:
                                temp = temp.ToLower();
                                break;
                        }
                        

                        for (int i = 0; i < znaczenia; i++)
                        {
                            // "{a;b;}" with Upper casing yields "A" and "B".
                            value[i] = temp.Substring(1, temp.Length - 2).Split(new char[] { ';' })[i];


                        }

                        style.CellValue = value;

                    }
                    if (!correctValue)
                    {
                        // Shown once after any array type whose text held an unparsable element.
                        Messages.ShowMessage("Wartość pola niepoprawna.", "Komunikat",
                        MessageBoxButtons.OK, 0, 0);
                    }

                }
                
            }
            return true;
        }

        /// <summary>
        /// Validates the edited text of a data-bound cell against its ColumnParams in a fixed
        /// order: not-null, regex, min/max, a SQL check, then uniqueness. Each check runs only
        /// while the earlier ones passed, so the message is the first failure's. Failures are
        /// recorded in CellErrors under "row,col", and a full pass clears that entry and the
        /// tooltips. Whether a failure blocks depends on ValType. Grids that are not data-bound
        /// skip validation.
        /// </summary>
        protected override bool OnValidate()
        {
            if (this.Grid is MyGridDataBoundGrid) // jeżeli DataBound ...
            {
                // parametry kolumny
                ColumnParams column = (this.Grid as MyGridDataBoundGrid).Panel.PanelParams.Columns[
                    (this.Grid as MyGridDataBoundGrid).GridBoundColumns[this.ColIndex - 1].MappingName];



                
                // jak kolumna ukryta to validacje ignorujemy
                if (this.Grid.Model.HideCols[column.MappingName])
                    return true;

                // Cell error key, for example "3,2" for row 3, column 2. Each failing check
                // removes any earlier entry under this key before adding its own.
                string errKEY = this.RowIndex + "," + this.ColIndex;

                bool good = true;
                string msg = String.Empty;
                // The not-null, regex and uniqueness-related messages use the trimmed TextBoxText;
                // the min/max check parses the TextBox text instead.
                string tbText = TextBoxText.Trim();

                // sprawdzanie czy wartość jest
                if (good && column.ValNotNull && String.IsNullOrEmpty(tbText))
                {
                    good = false;
                    // The user message puts the column caption after "Pole", with line breaks in
                    // the caption turned into spaces. CellErrors keeps the plain constant.
                    msg = MyGridDataBoundGrid.VAL_NOT_NULL_ERROR.Replace("Pole", "Pole \"" + column.Tekst.Replace("\n", " ") + "\"");
                    (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(errKEY);
                    (this.Grid as MyGridDataBoundGrid).CellErrors.Add(errKEY, MyGridDataBoundGrid.VAL_NOT_NULL_ERROR);
                }

                // sprawdzanie regexu
                if (good && !String.IsNullOrEmpty(column.ValRegex) && !new Regex(column.ValRegex).IsMatch(tbText))
                {
                    // Regex.IsMatch succeeds if any part of the text matches, so a pattern must be
                    // anchored to constrain the whole value.
                    good = false;
                    msg = "\"" + tbText + "\" nie jest poprawną wartością dla pola \"" + column.Tekst.Replace("\n", " ") + "\"";
                    (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(errKEY);
                    (this.Grid as MyGridDataBoundGrid).CellErrors.Add(errKEY, MyGridDataBoundGrid.VAL_REGEX_ERROR);
                }

                // sprawdzanie min / max
                if (good && !String.IsNullOrEmpty(column.ValMinMax))
                {
                    // ValMinMax holds bounds separated by '|': "5" is a minimum only, "0|100" a
                    // range, "|100" a maximum only, and "5|" a minimum only.
                    string[] vm = column.ValMinMax.Split(new char[] { '|' });

                    decimal minValue, maxValue, value;
                    // Text that does not parse as a decimal skips the bound checks entirely.
                    if (Decimal.TryParse(TextBox.Text, out value))
                    {
                        switch (vm.Length)
                        {
                            // A single part is a lower bound: with "5", a value of 3 fails with a
                            // message quoting 5.
                            case 1:
                                if (Decimal.TryParse(vm[0], out minValue) && minValue > value)
                                {
                                    good = false;
                                    msg = "Podaj wartość większą lub równą " + minValue.ToString();
                                    (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(errKEY);
                                    (this.Grid as MyGridDataBoundGrid).CellErrors.Add(errKEY, "Podaj poprawną wartość");
                                }
                                break;
                            // With two parts, a full range is checked first, then each bound
                            // separately, and later failures overwrite the message. For "0|100"
                            // and a value of 150, the range message is replaced by the "at most
                            // 100" message.
                            case 2:
                                if (!String.IsNullOrEmpty(vm[0]) && !String.IsNullOrEmpty(vm[1]))
                                    if (Decimal.TryParse(vm[0], out minValue) && Decimal.TryParse(vm[1], out maxValue))
                                        if (value < minValue || value > maxValue)
                                        {
                                            good = false;
                                            msg = "Podaj wartość z zakresu od " + minValue.ToString() + " do " + maxValue.ToString();
                                            (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(errKEY);
                                            (this.Grid as MyGridDataBoundGrid).CellErrors.Add(errKEY, "Podaj poprawną wartość");
                                        }
                                if (!String.IsNullOrEmpty(vm[0]) && Decimal.TryParse(vm[0], out minValue) && minValue > value)
                                {
                                    good = false;
                                    msg = "Podaj wartość większą lub równą " + minValue.ToString();
                                    (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(errKEY);
                                    (this.Grid as MyGridDataBoundGrid).CellErrors.Add(errKEY, "Podaj poprawną wartość");
                                }
                                if (!String.IsNullOrEmpty(vm[1]) && Decimal.TryParse(vm[1], out maxValue) && value > maxValue)
                                {
                                    good = false;
                                    msg = "Podaj wartość mniejszą lub równą " + maxValue.ToString();
                                    (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(errKEY);
                                    (this.Grid as MyGridDataBoundGrid).CellErrors.Add(errKEY, "Podaj poprawną wartość");
                                }
                                break;
                            // With three parts, the first two are used as the range and the third
                            // is ignored.
                            case 3:
                                if (Decimal.TryParse(vm[0], out minValue) && Decimal.TryParse(vm[1], out maxValue))
                                {
                                    if (value < minValue || value > maxValue)
                                    {
                                        good = false;
                                        msg = "Podaj wartość z zakresu od " + minValue.ToString() + " do " + maxValue.ToString();
                                        (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(errKEY);
                                        (this.Grid as MyGridDataBoundGrid).CellErrors.Add(errKEY, "Podaj poprawną wartość");
                                    }
                                }
                                break;
                        }
                    }
                }

                // sprawdzanie pgSQL funkcji
                if (good && !String.IsNullOrEmpty(column.ValPg))
                {
                    // ValPg holds SQL whose scalar result is an error text: a null or empty result
                    // passes, and any other text fails and is shown as the message.
                    string sql = column.ValPg;

                    // wyrazenia regularne
                    (this.Grid as MyGridDataBoundGrid).Panel.MyForm.RegexSaveField((this.Grid as MyGridDataBoundGrid).Panel, sql, ":");
                    sql = (this.Grid as MyGridDataBoundGrid).Panel.MyForm.RegexReplace(sql);

                    using (IDbCommand dc = DbFactory.GetCommand(sql))
                    {
                        try
                        {
                            // Each ":name" left in the SQL becomes a parameter whose value is read
                            // from the panel's cell of that name. A name preceded by a double
                            // colon, as in a PostgreSQL cast such as "::int", is skipped, because
                            // the SQL contains "::int".
                            MatchCollection matches = new Regex(@":([a-z]|[A-Z]|_|\d)+").Matches(sql);
                            foreach (Match match in matches)
                            {
                                if (!sql.Contains(":" + match.Value))
                                {
                                    // The cell is looked up by the name without its colon, while
                                    // the parameter keeps the matched text including the colon.
                                    object val = (this.Grid as MyGridDataBoundGrid).Panel.ControlPanelController.GetCellValue(match.Value.Substring(1));
                                    IDbDataParameter dp = DbFactory.GetDataParameter(match.Value, val);
                                    dc.Parameters.Add(dp);
                                }
                            }
                            object result =  dc.ExecuteScalar();
                            if (result != null)
                            {
                                string retStr = result.ToString();
                                if (!String.IsNullOrEmpty(retStr))
                                {
                                    good = false;
                                    msg = retStr;
                                    (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(errKEY);
                                    (this.Grid as MyGridDataBoundGrid).CellErrors.Add(errKEY, "Podaj poprawną wartość");
                                }
                            }

                        }
                        catch (Exception e)
                        {
                            // A database error is reported to the user but does not fail the cell;
                            // good stays true.
                            Messages.ShowError("Błąd przy validacji pola " + column.MappingName + " funckją PG", e, true);
                        }
                    }
                }

                // sprawdzanie unique
                if (good && !String.IsNullOrEmpty(column.ValUnique))
                {
                    // ValUnique lists uniqueness group names separated by commas. Each group is
                    // checked with its own query, and checking stops at the first group that
                    // fails.
                    foreach (string unique in column.ValUnique.Split(new char[] { ',' }))
                    {
                        StringBuilder where = new StringBuilder();
                        int allFields = 0;
                        StringBuilder allMsgFields = new StringBuilder();

                        PanelParams pp = (this.Grid as MyGridDataBoundGrid).Panel.PanelParams;
                        IDbCommand dc = DbFactory.GetCommand();

                        // łączenie wheroków
                        foreach (KeyValuePair<string, ColumnParams> kvp in pp.Columns)
                        {
                            // Every column whose ValUnique text contains this group name joins the
                            // check, so a group can span several columns and give a composite key.
                            if (kvp.Value.ValUnique.Contains(unique)) // czy wartość unique jest zawarta w aktualnym wheroku
                            {
                                object val = (this.Grid as MyGridDataBoundGrid).Panel.ControlPanelController.GetCellValue(kvp.Key);
                                // Null values become an IS NULL clause instead of a parameter,
                                // because "= NULL" never matches in SQL.
                                if (val == null)
                                    val = DBNull.Value;

                                // String values are trimmed to match the trimmed text stored by
                                // OnSaveChanges.
                                if (val is string) //TRIM
                                    val = val.ToString().Trim();

                                if (val != DBNull.Value)
                                {
                                    dc.Parameters.Add(DbFactory.GetDataParameter(kvp.Key, val));
                                    if (where.Length == 0)
                                        where.Append("(").Append(kvp.Key).Append(")=:").Append(kvp.Key);
                                    else
                                        where.Append(" AND ").Append(kvp.Key).Append("=:").Append(kvp.Key);
                                }
                                else
                                {
                                    if (where.Length == 0)
                                        where.Append(kvp.Key).Append(" IS NULL");
                                    else
                                        where.Append(" AND ").Append(kvp.Key).Append(" IS NULL");
                                }

                                // czy edytowalne (żeby tekst informował o polach edytowalnych)
                                if (kvp.Value.GridEdit == "G" || kvp.Value.GridEdit == "E")
                                {
                                    allFields++;
                                    if (allMsgFields.Length == 0)
                                        allMsgFields.Append("\"").Append(kvp.Value.Tekst).Append("\"");
                                    else
                                        allMsgFields.Append(", ").Append("\"").Append(kvp.Value.Tekst).Append("\"");
                                }
                            }
                        }

                        // id nie moze być null, bo wtedy dana wartość nie powinna sie powtarzać i wyjdzie false
                        object id = (this.Grid as MyGridDataBoundGrid).Panel.ControlPanelController.GetCellValue("id");
                        // The current row's id is bound so that the query ignores the row being
                        // edited.
                        dc.Parameters.Add(DbFactory.GetDataParameter("id", id));

                        // For columns a (set) and b (null), this gives "SELECT EXISTS (SELECT 1
                        // FROM <From> WHERE (a)=:a AND b IS NULL AND id <> :id)"; true means
                        // another row already holds the same values.
                        dc.CommandText = "SELECT EXISTS " +
                                "(SELECT 1 " +
                                "FROM " + pp.From + " " +
                                "WHERE " + where + " AND id <> :id)";


                        try
                        {
                            object res =  dc.ExecuteScalar();
                            // A result that is not a bool, such as null or DBNull, also fails the
                            // check.
                            if (!(res is bool))
                            {
                                good = false;
                            }
                            else if ((bool)res)
                            {
                                good = false;
                            }  
                            
                            if (!good)
                            {
                                // The plural message is used when more than one editable column
                                // takes part in the group, the singular message otherwise.
                                if (allFields > 1)
                                {
                                    msg = "Wartości w polach " + allMsgFields + " nie mogą się powtarzać";
                                }
                                else
                                {
                                    msg = "Wartość w polu " + allMsgFields + " nie może się powtarzać";
                                }
                                (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(errKEY);
                                (this.Grid as MyGridDataBoundGrid).CellErrors.Add(errKEY, "Wartość nie może sie powtarzać");
                            }
                        }
                        catch (Exception e)
                        {
                            // As with the SQL check, a query error is shown but leaves good
                            // unchanged.
                            Messages.ShowError("Błąd przy validacji pola " + column.MappingName + " funckją PG", e, true);
                        }

                        // The command is created outside a using block, so it is disposed here
                        // after each group's query.
                        dc.Dispose();

                        // nie sprawdzamy więcej unique dla tego pola, już jest nie dobre
                        if (!good)
                            break;
                    }
                }

                // wszystkie wady wyczyszczone
                if (good)
                {
                    (this.Grid as MyGridDataBoundGrid).CellErrors.Remove(errKEY);
                    (this.Grid as MyGridDataBoundGrid).ToolTip.Active = false;
                    (this.Grid as MyGridDataBoundGrid).ToolTip.RemoveAll();
                    (this.Grid as MyGridDataBoundGrid).ToolTip.Active = true;
                }

                (this.Grid as MyGridDataBoundGrid).CurrentCellValidatingProcessed = true;

                // w zależności od typu
                switch (column.ValType)
                {
                    // ValType 2 and 3 are blocking: a failure shows an error tip and returns
                    // false, so the value is not saved. The exception is while the form's
                    // NoValidMyControl is set, as during OnDoubleClick, when true is returned
                    // without a tip.
                    case 2:
                    case 3:

                        // jak to ta formatka wywołała validate, to zachowujemy bezpośredni zapis
                        if (!good && ((this.Grid).FindForm() as MyForm).NoValidMyControl)
                            return true;

                        // pokaz ostrzezenie
                        if (!good)
                            (this.Grid as MyGridDataBoundGrid).ShowValidatingTip(msg, "Nie można kontynuować wprowadzania danych", ToolTipIcon.Error, this.TextBox);

                        return good; // wartość false spowoduje, że wartość nie będzie zapisana

                    // Other column types only warn: a warning tip is shown and the method falls
                    // through to return true, leaving the error in CellErrors.
                    default:
                        if (!good)
                            (this.Grid as MyGridDataBoundGrid).ShowValidatingTip(msg, "Nie zapomnij poprawić pola przed zapisem", ToolTipIcon.Warning, this.TextBox);
                        break;
                }

            }

            // Reached by non-blocking column types and by grids that are not MyGridDataBoundGrid,
            // which are never validated here.
            return true; // wartość true spowoduje, że wartość będzie zapisana
        }


        /// <summary>
        /// Inserts s at the caret, replacing any selection, then places the caret at selStart + 1
        /// whatever the length of s. For example, "abc" with caret 1 and s "x" gives "axbc", caret
        /// 2.
        /// </summary>
        public void SendText(string s)
        {
            int selStart =  this.TextBox.SelectionStart;
            int selLength =  this.TextBox.SelectionLength;
            if (selLength == 0)
            {
                if (selStart == 0)
                {
                    // With the caret at the start, s is prepended.
                    this.TextBox.Text = s + this.TextBox.Text;
                    this.TextBox.SelectionStart = selStart + 1;
                    return;
                }
                if (selStart == this.TextBox.Text.Length)
                {
                    // With the caret at the end, s is appended.
                    this.TextBox.Text = this.TextBox.Text + s;
                    this.TextBox.SelectionStart = selStart + 1;
                    return;
                }
                string temp = this.TextBox.Text.Substring(0, selStart);
                temp += s;
                temp += this.TextBox.Text.Substring(selStart);
                this.TextBox.Text = temp;
                this.TextBox.SelectionStart = selStart + 1;

            }
            else
            {
                if (selStart == 0)
                {
                    // A selection starting at 0 is replaced: "abcd" with 2 characters selected and
                    // s "x" gives "xcd".
                    this.TextBox.Text = s + TextBox.Text.Substring(selLength);
                    
                }
                else
                {
                    // A selection elsewhere is replaced: "abcd" with start 1, length 2 and s "x"
                    // gives "axd".
                    string temp = this.TextBox.Text.Substring(0, selStart);
                    temp += s;
                    temp += this.TextBox.Text.Substring(selStart + selLength);
                    this.TextBox.Text = temp;
                }
                this.TextBox.SelectionStart = selStart + 1;
            }
        }

        /// <summary>
        /// Selects the whole TextBox text, the same selection OnBeginEdit makes when editing
        /// starts.
        /// </summary>
        public void SelectAll()
        {
            this.TextBox.SelectAll();
        }
    }
}
