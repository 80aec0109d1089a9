/*
 * Shows modal message dialogs built from WinForms and Syncfusion controls in place of the system
 * message box. The error overloads first match the text against a table of known errors, which can
 * swap in friendlier wording and decides whether an error notification is sent, and then they all
 * pass into the core ShowMessage. That method builds a form holding a gradient-painted table
 * panel, a label and a row of buttons. Each button's click handler stores its result in the form's
 * Tag before closing, and the core method reads the Tag after ShowDialog returns. The static
 * fields Icon, isError, isInformation, useCustomText and buttonTexts are set before the dialog
 * opens and are read while it is built and painted; Icon is reset to -1 after each dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Eden.Src.AlgorEngine;
using Eden.Src.Utils;
namespace Eden.Src.Gui.Dialogs
{
    /// <summary>
    /// Klasa wyświetla komunikaty o różnej treści (error, information, warning)
    /// </summary>
    public class Messages
    {

        #region Variable

        /// <summary>
        /// czy używać wlansych opisów przycisków de wywołaniu metody ShowMessage
        /// </summary>
        static bool useCustomText = false;
        /// <summary>
        /// Set by the core ShowMessage from its error argument on every call, and read by GetIcon
        /// when Icon is -1 to choose the error icon.
        /// </summary>
        private static bool isError = false;
        /// <summary>
        /// True when the dialog shows only an OK button; GetIcon then falls back to the information
        /// icon instead of the question icon.
        /// </summary>
        private static bool isInformation = false;

        /// <summary>
        /// Custom button captions, used only while useCustomText is true; the button at position i
        /// gets the name i, and that index becomes the result.
        /// </summary>
        private static string[] buttonTexts;
        /// <summary>
        /// numer ikony, jaka ma byc wyswientlona, jesli -1, wybierz w zaleznosci od rodzaju komunikatu
        /// </summary>
        public static int Icon = -1;
        /// <summary>
        /// Substrings searched for in error text. Entries are tried in list order and the first one
        /// found wins, so an earlier entry takes precedence over a later one.
        /// </summary>
        static List<string> knownErrors = new List<String>() { "P0001", "Żaden rekord nie został usunięty.", "Upłynął limit czasu operacji", "Connection is not open", "The operation has timed out", "Exception while reading from stream", "Nie udało się zainicjować połączenia z serwerem","jest on używany przez inny proces"};
        /// <summary>
        /// Runs parallel to knownErrors (both have 8 entries), so replacement i belongs to pattern
        /// i; an empty string means keep the caller's message unchanged.
        /// </summary>
        static List<String> prettierErrors = new List<String>() { "", "", "", "Połączenia z serwerem nie zostało otwarte.", "Upłynął limit czasu operacji.","","","Plik o podanej nazwie jest już otwarty.\n Zmień nazwę pliku lub zamknij otwarty."};

        /// <summary>
        /// Returns true when any known pattern occurs in search, and outputs either the matching
        /// replacement text or the original message. A null search throws, because Contains is
        /// called on it.
        /// </summary>
        private static bool IsKnowError(string search,string message,out string prettier)
        {
            prettier = message;
            // Example: search "Błąd: The operation has timed out" matches index 4, so prettier
            // becomes "Upłynął limit czasu operacji." and the method returns true.
            int index = knownErrors.FindIndex(error => search.Contains(error));
            if (index == -1)
            {
                return false;
            }
            else
            {
                prettier = prettierErrors[index];
                // Entries with no friendlier wording still count as known; they only keep the
                // original message.
                if (prettier == "")
                {
                    prettier = message;
                }
                return true;
            }
        }
        
        #endregion

        #region ShowMessage

        public static void ShowError(string message, string title= "Komunikat",bool sendError = true)
        {
            string prettier;
            
            // The non-short-circuit & makes IsKnowError run every time, so prettier is always
            // assigned; a notification is sent only for unknown errors when sendError is true.
            if (!IsKnowError(message,message,out prettier)&sendError)
            {
                ErrorHelper.SendErrorNotification(title, message);
            }
            

            // Passes error true, so the dialog gets the error icon unless Icon was set beforehand;
            // the friendlier text is shown while the notification above carries the raw message.
            ShowMessage(prettier, title, null, MessageBoxButtons.OK, null, 0, 0, true);
        }
        
        public static void ShowError(string message, Exception ex,bool sendError = true)
        {
            // Builds details from the exception message and stack trace, plus one level of inner
            // exception separated by a dashed line; deeper inner exceptions are not included.
            isError = true;
            StringBuilder details = new StringBuilder(ex.Message).Append("\n\n").Append(ex.StackTrace);

            if (ex.InnerException != null)
            {
                details.Append("\n---------------\n").Append(ex.InnerException.Message).Append("\n\n").
                        Append(ex.InnerException.StackTrace);
            }
            LogHelper.LogException(ex);
            // Resolves to the (message, title, details, sendError) overload, so the details text
            // feeds both the known-error search and the expandable details panel.
            ShowError(message, "Komunikat", details.ToString(),sendError);
        }

        public static void ShowError(string message, string title, string details,bool sendError = true)
        {
            string prettier;
            // Searching message plus details means a known text that appears only in the stack
            // trace or inner message also counts as known and suppresses the notification, yet
            // only message is replaced.
            if (!IsKnowError(message+details, message, out prettier)&sendError) {
                ErrorHelper.SendErrorNotification(title, message + "\n\n" + details);
            }
            ShowMessage(prettier, title, null, MessageBoxButtons.OK, details, 0, 0, true);
        }

        public static DialogResult ShowMessage(string message, string title = "Komunikat", MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK, int left = 0, int top = 0)
        {
            // Passes null details, so no details button is added, and leaves error false, so the
            // icon follows Icon or the button set.
            return ShowMessage(message, title, null, messageBoxButtons, null, left, top);
        }

        

        /// <summary>
        /// With MessageBoxIcon.None the icon follows from the kind of message; the first button is
        /// the default one.
        /// </summary>
        public static DialogResult ShowMessage(string message, string title, MessageBoxButtons messageBoxButtons,
                                            MessageBoxIcon messageBoxIcon, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            // Maps the system icon kind to the numbers GetIcon understands (0 to 3); any other
            // value leaves Icon unchanged, which is -1 unless it was set earlier.
            switch (messageBoxIcon)
            {
                case MessageBoxIcon.Information: Icon = 0; break;
                case MessageBoxIcon.Question: Icon = 1; break;
                case MessageBoxIcon.Warning: Icon = 2; break;
                case MessageBoxIcon.Error: Icon = 3; break;
            }
            // Icon stays set while the dialog is painted; the core method resets it to -1 after
            // the dialog closes.
            return ShowMessage(message, title, messageBoxButtons);
        }

        public static DialogResult ShowMessage(string message, string title, MessageBoxButtons messageBoxButtons, Constant.MessageType messageType)
        {
            // Only Information sets an icon here; other message types keep the current Icon and
            // therefore the icon derived from the buttons.
            if (messageType == Constant.MessageType.Information)
            {
                Icon = 0;
            }
            return ShowMessage(message, title, messageBoxButtons);
        }

        /// <summary>
        /// Wyświetlenie pomocniczego okna komunikatu wraz z niestandardowymi opisami przycisków.
        /// </summary>
        public static int ShowMessage(string message, string title, string[] buttonTexts
                                            , int left = 0, int top = 0)
        {
            // The flag and captions are static, so they are set just before the core call and the
            // flag is cleared right after it.
            useCustomText = true;
            Messages.buttonTexts = buttonTexts;
            // Passes OK so that isInformation is true and the default icon is Information. The
            // returned value is the clicked caption's index, for example captions {"A","B"} with B
            // clicked give 1; with no click it is the integer value of DialogResult.Cancel.
            int result = (int)ShowMessage(message, title, MessageBoxButtons.OK
                                            , left, top);
            useCustomText = false;

            return result;
        }

        /// <summary>
        /// Wyświetlenie pomocniczego okna komunikatu.
        /// Metoda nie powinna być korzystana bezpośrednio. Posłużyć  się dostępnymi overloadami.
        /// </summary>
        public static DialogResult ShowMessage(string message, string title
                                            , object dummy, MessageBoxButtons messageBoxButtons = MessageBoxButtons.OK
                                            , string details = null, int left = 0, int top = 0, bool error = false)
        {
            // Reset on every call, so an earlier error dialog does not leave the error icon on a
            // later plain message.
            isError = error;
            // While the main form is closing no dialog is built at all, and callers receive
            // DialogResult.None.
            if (Program.MainForm != null && Program.MainForm.IsClosing)
            {
                return DialogResult.None;
            }


            // Turns the two-character sequence backslash-n inside message text into real line
            // breaks, for example "a\\nb" becomes two lines.
            if (message.Contains("\\n"))
            {
                message = message.Replace("\\n", "\n");
            }

            if (!string.IsNullOrEmpty(details))
            {
                // A multiline TextBox breaks lines only on CRLF, so bare newlines in details are
                // widened before being shown.
                details = details.Replace("\n", "\r\n");
            }

            // Only an OK-only dialog counts as information for icon selection; custom-caption
            // dialogs also qualify because they pass OK.
            isInformation = messageBoxButtons == MessageBoxButtons.OK;

            Queue<Button> buttonsQueue = useCustomText
                                            ? GenerateButtons(buttonTexts)
                                            : GenerateButtons(messageBoxButtons);
            // The two extra columns are the 50% spacers that GenerateTableLayoutPanel puts on each
            // side to centre the buttons.
            int columnsCount = buttonsQueue.Count;

            TableLayoutPanel tableLayoutPanel =
                GenerateTableLayoutPanel(columnsCount + 2);

            if (!string.IsNullOrEmpty(details))
            {
                // The details button is queued after the other buttons, so it is placed in the
                // rightmost button column; its Tag carries the details text.
                GenerateButton("DetailsButton", "<< Szczegóły", ButtonDetailsClick, buttonsQueue, details);
                columnsCount++;
            }

            Form messageForm = GenerateMessageForm(title);
            // A zero scale height would cause a division by zero, so the plain 9-point font is
            // used instead; otherwise, for example, a factor of 1.25 gives 7.2 points. The label
            // sets its own font, so it does not take this one.
            if (LayoutHelper.ScaleFactor.Height == 0)
            {
                messageForm.Font = new Font("Tahoma", 9, FontStyle.Regular, GraphicsUnit.Point, 0);
            }
            else
            {
                messageForm.Font = new Font("Tahoma", 9 / LayoutHelper.ScaleFactor.Height, FontStyle.Regular, GraphicsUnit.Point, 0);
            }

            Label messageLabel = GenerateLabel(message);
            messageLabel.BackColor = Color.Transparent;
            messageLabel.Dock = DockStyle.Fill;
            tableLayoutPanel.Paint += TableLayoutPanelPaint;
            // A manual position is used only when both coordinates are given (top above 0, left
            // above 1); otherwise the form keeps the CenterScreen start position from
            // GenerateMessageForm.
            if (top > 0 && left > 1)
            {
                messageForm.StartPosition = FormStartPosition.Manual;
                messageForm.Top = top;
                messageForm.Left = left;
            }

            // The label is briefly placed on the form, and its Width and Height are read there to
            // size the panel before it moves into the panel's first row.
            messageForm.Controls.Add(messageLabel);

            tableLayoutPanel.Size = new Size(messageLabel.Width, messageLabel.Height + 50);

            messageForm.Controls.Remove(messageLabel);

            tableLayoutPanel.Controls.Add(messageLabel, 0, 0);
            // The label spans every column so its text is centred across the whole dialog above
            // the button row.
            tableLayoutPanel.SetColumnSpan(messageLabel, columnsCount + 2);
            // Example: a label of 200 by 40 gives a panel of 250 by 90, the extra 50 in height
            // matching the absolute 50-pixel button row.
            tableLayoutPanel.Size = new Size(messageLabel.Width + 50, messageLabel.Height + 50);

            // Buttons go into columns 1 to columnsCount in queue order, leaving column 0 as the
            // left spacer.
            for (int i = 0; i < columnsCount; i++)
            {
                tableLayoutPanel.Controls.Add(buttonsQueue.Dequeue(), i + 1, 1);
            }

            // The client area is 50 pixels wider than the panel; with the 250-pixel example the
            // client width becomes 300.
            messageForm.ClientSize = new Size(tableLayoutPanel.ClientSize.Width + 50, tableLayoutPanel.ClientSize.Height);

            tableLayoutPanel.Dock = DockStyle.Fill;
            messageForm.Controls.Add(tableLayoutPanel);

            // Short messages still get a dialog at least 300 pixels wide, so the button row is not
            // cramped.
            if (messageForm.Width < 300)
            {
                messageForm.Width = 300;
            }

            // The currently active form, when there is one, becomes the owner, so the dialog is
            // modal to it.
            Form activeForm = Form.ActiveForm;
            if (activeForm != null)
            {
                try
                {
                    messageForm.ShowDialog(activeForm);
                }
                catch (Exception)
                { }
            }
            else
            {
                messageForm.ShowDialog();
            }


            // Cancel is the result whenever no button handler stored a value in Tag, for example
            // when the dialog closes without a click.
            DialogResult result = DialogResult.Cancel;

            if (messageForm.Tag != null)
            {
                // Standard buttons store a DialogResult; custom-caption buttons store an int
                // index, which unboxes to this enum because its underlying type is int.
                result = (DialogResult)messageForm.Tag;
            }

            messageForm.Dispose();
            // Clears any icon chosen for this dialog so the next message falls back to the icon
            // derived from its kind.
            Icon = -1;
            return result;
        }

        public static DialogResult ShowRecordInEditMode()
        {
            return Messages.ShowMessage("Rekord jest w edycji, ponów działanie po zakończeniu edycji!", "Rekord w edycji");
        }

        #endregion



        #region Private

        /// <summary>
        /// Rysowanie panelu tła.
        /// </summary>
        private static void TableLayoutPanelPaint(object sender, PaintEventArgs e)
        {
            // The clip rectangle keeps its width and position but is stretched to the panel's full
            // height, so the gradient runs over the whole height on each repaint.
            Rectangle rectangle = e.ClipRectangle;
            rectangle.Height = ((Control)sender).Height;

            var g = e.Graphics;
            {
                using (var brush = new LinearGradientBrush(rectangle, Color.LemonChiffon, Color.Khaki, LinearGradientMode.BackwardDiagonal))
                {
                    g.FillRectangle(brush, rectangle);
                }

                //Określenie sposobu rysowania ramki.
                ControlPaint.DrawBorder3D(g, rectangle, Border3DStyle.Adjust);
                // The icon is read from the static Icon at paint time and drawn at a scaled
                // 30-pixel square near the top-left corner, over the gradient.
                g.DrawIcon(GetIcon(Messages.Icon), LayoutHelper.Scale(new Rectangle(5, 5, 30, 30)));
            }
        }

        /// <summary>
        /// Odczyt ikony reprezentującej rodzaj komunikatu.
        /// </summary>
        static System.Drawing.Icon GetIcon(int icon)
        {
            // With -1 the icon comes from the kind of message: error first, then OK-only as
            // information, otherwise question. Values 0 to 3 match the numbers set by the
            // ShowMessage overloads, and any unlisted value shows information.
            switch (icon)
            {
                case -1:
                    if (isError)
                    {
                        return SystemIcons.Error;
                    }
                    else if (isInformation)
                    {
                        return SystemIcons.Information;
                    }
                    return SystemIcons.Question;
                case 0:
                    return SystemIcons.Information;
                case 1:
                    return SystemIcons.Question;
                case 2:
                    return SystemIcons.Warning;
                case 3:
                    return SystemIcons.Error;
                case 4:
                    return SystemIcons.Application;
                case 5:
                    return SystemIcons.Asterisk;
                case 6:
                    return SystemIcons.Exclamation;
                case 7:
                    return SystemIcons.Hand;
                case 8:
                    return SystemIcons.WinLogo;
                case 9:
                    return SystemIcons.Shield;
                default:
                    return SystemIcons.Information;
            }
        }

        /// <summary>
        /// Zwrócenie znacznika iż przycisk został naciśnięty.
        /// </summary>
        static void ButtonOkClick(object sender, EventArgs e)
        {
            ((((Button)sender).Parent).Parent as Form).Tag = DialogResult.OK;
            (((Button)sender).Parent.Parent as Form).Close();
        }

        /// <summary>
        /// Zwrócenie znacznika iż przycisk został naciśnięty.
        /// </summary>
        static void ButtonAbortClick(object sender, EventArgs e)
        {
            ((((Button)sender).Parent).Parent as Form).Tag = DialogResult.Abort;
            (((Button)sender).Parent.Parent as Form).Close();
        }

        /// <summary>
        /// Zwrócenie znacznika iż przycisk został naciśnięty.
        /// </summary>
        static void ButtonCancelClick(object sender, EventArgs e)
        {
            ((((Button)sender).Parent).Parent as Form).Tag = DialogResult.Cancel;
            (((Button)sender).Parent.Parent as Form).Close();
        }

        /// <summary>
        /// Zwrócenie znacznika iż przycisk został naciśnięty.
        /// </summary>
        static void ButtonIgnoreClick(object sender, EventArgs e)
        {
            ((((Button)sender).Parent).Parent as Form).Tag = DialogResult.Ignore;
            (((Button)sender).Parent.Parent as Form).Close();
        }

        /// <summary>
        /// Zwrócenie znacznika iż przycisk został naciśnięty.
        /// </summary>
        static void ButtonNoClick(object sender, EventArgs e)
        {
            ((((Button)sender).Parent).Parent as Form).Tag = DialogResult.No;
            (((Button)sender).Parent.Parent as Form).Close();
        }

        /// <summary>
        /// Zwrócenie znacznika iż przycisk został naciśnięty.
        /// </summary>
        static void ButtonRetryClick(object sender, EventArgs e)
        {
            ((((Button)sender).Parent).Parent as Form).Tag = DialogResult.Retry;
            (((Button)sender).Parent.Parent as Form).Close();
        }

        /// <summary>
        /// Zwrócenie znacznika iż przycisk został naciśnięty.
        /// </summary>
        static void ButtonYesClick(object sender, EventArgs e)
        {
            ((((Button)sender).Parent).Parent as Form).Tag = DialogResult.Yes;
            (((Button)sender).Parent.Parent as Form).Close();
        }

        /// <summary>
        /// Zwrócenie znacznika iż przycisk o numeracji został naciśnięty.
        /// </summary>
        static void ButtonTextClick(object sender, EventArgs e)
        {
            ((((Button)sender).Parent).Parent as Form).Tag = int.Parse(((Button)sender).Name);
            (((Button)sender).Parent.Parent as Form).Close();
        }

        /// <summary>
        /// Rozwinięcie informacji o szczegółach.
        /// </summary>
        static void ButtonDetailsClick(object sender, EventArgs e)
        {
            // The sender's parent is the table panel and its grandparent the dialog form, the same
            // chain the result handlers use to reach the Tag.
            var control = sender as Control;
            if (control != null)
            {
                var form = control.Parent.Parent as Form;
                if (form != null)
                {
                    //to sie wykonuje po pierwszym kliknieciu w zakladke 
                    //szczegoly - formatka badz wykonuj z== 1 badz jest dodany juz panel, lecz ma statuys
                    //>> Szczegoly i podajemy width, lecz wtedy nie tworzymy nowego panelu
                    if (form.Controls.Count == 1)
                    {
                        form.SuspendLayout();
                        var tableLayoutPanel = control.Parent as TableLayoutPanel;
                        if (tableLayoutPanel != null)
                        {
                            // The text comes from the button's Tag, which GenerateButton fills
                            // only for this button, and only when details are non-empty, so it is
                            // not null here.
                            var textBox = new TextBox
                                          {
                                              Multiline = true,
                                              ScrollBars = ScrollBars.Both,
                                              Text = control.Tag.ToString(),
                                              ReadOnly = true,
                                              Size = new Size(tableLayoutPanel.Width, 150),
                                              Location =
                                                  new Point(0, tableLayoutPanel.Height),
                                              BackColor =
                                                  Color.FromArgb(200, 196, 190),
                                              Dock = DockStyle.Bottom
                                          };
                            // With the panel docked to the top and the text box docked to the
                            // bottom, the 150 pixels added below go to the details area.
                            tableLayoutPanel.Dock = DockStyle.Top;
                            form.Controls.Add(textBox);
                            form.ResumeLayout();

                            //Rozszerzenie okna o wartość: Visible = false, wysokość panelu szczgóły,
                            //pod którym wyświetlane są szczegóły
                            control.Parent.Parent.Height += 150;
                            control.Text = ">> Szczegóły";
                            return;
                        }
                    }
                    // On later clicks the text box stays in the form; only the height and border
                    // style toggle, with ">>" meaning expanded, so a click collapses it, and "<<"
                    // meaning collapsed, so a click expands it.
                    if (control.Text.StartsWith(">>")) {
                        //to jest wykoywane w momencie powtórnego kliknięcia w zakładkę
                        //szegóły - odrazu znaczy że panel jest juz dodany, a wiec wykonujemy 
                        //kod dla >> Szczegóły zwracając wartość Visible = true, w_panelu_szczegoly
                        form.Height -= 150;
                        form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                        control.Text = "<< Szczegóły";
                    }
                    else {
                        //załadowanie >> Szczegóły po raz pierwszy
                        form.Height += 150;
                        // The expanded dialog becomes resizable so the details can be enlarged;
                        // collapsing restores the fixed border.
                        form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
                        control.Text = ">> Szczegóły";
                    }

                }
            }
        }

        /// <summary>
        /// Stworzenie kolekcji przycisków o niestandardowych opisach.
        /// </summary>
        static Queue<Button> GenerateButtons(string[] texts)
        {
            Queue<Button> buttonsQueue = new Queue<Button>();

            for (int i = 0; i < texts.Length; i++)
            {
                // The button name is the caption's index as text; the shared click handler parses
                // it back into the int that becomes the result.
                GenerateButton(i.ToString(), texts[i],
                              ButtonTextClick, buttonsQueue, null);
            }

            return buttonsQueue;
        }

        /// <summary>
        /// Stworzenie kolekcji standardowych przycisków.
        /// </summary>
        static Queue<Button> GenerateButtons(MessageBoxButtons messageBoxButtons)
        {
            Queue<Button> buttonsQueue = new Queue<Button>();

            // Captions are in Polish and appear in the same order as the enum's name, for example
            // Yes, No, Cancel; any value outside the listed cases throws.
            switch (messageBoxButtons)
            {
                case MessageBoxButtons.OK:
                    GenerateButton("OkButton", "OK",
                                   ButtonOkClick, buttonsQueue, null);
                    break;
                case MessageBoxButtons.OKCancel:
                    GenerateButton("OkButton", "OK",
                                   ButtonOkClick, buttonsQueue, null);
                    GenerateButton("CancelButton", "Anuluj",
                                   ButtonCancelClick, buttonsQueue, null);
                    break;
                case MessageBoxButtons.RetryCancel:
                    GenerateButton("RetryButton", "Ponów próbę",
                                   ButtonRetryClick, buttonsQueue, null);
                    GenerateButton("CancelButton", "Anuluj",
                                   ButtonCancelClick, buttonsQueue, null);
                    break;
                case MessageBoxButtons.YesNo:
                    GenerateButton("YesButton", "Tak",
                                   ButtonYesClick, buttonsQueue, null);
                    GenerateButton("NoButton", "Nie",
                                   ButtonNoClick, buttonsQueue, null);
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    GenerateButton("AbortButton", "Przerwij operację",
                                   ButtonAbortClick, buttonsQueue, null);
                    GenerateButton("RetryButton", "Ponów próbę",
                                   ButtonRetryClick, buttonsQueue, null);
                    GenerateButton("IgnoreButton", "Ignoruj",
                                   ButtonIgnoreClick, buttonsQueue, null);
                    break;
                case MessageBoxButtons.YesNoCancel:
                    GenerateButton("YesButton", "Tak",
                                   ButtonYesClick, buttonsQueue, null);
                    GenerateButton("NoButton", "Nie",
                                   ButtonNoClick, buttonsQueue, null);
                    GenerateButton("CancelButton", "Anuluj",
                                   ButtonCancelClick, buttonsQueue, null);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            return buttonsQueue;
        }

        /// <summary>
        /// Stworzenie pojedynczego przycisku.
        /// </summary>
        static void GenerateButton(string name, string text, EventHandler eventHandler, Queue<Button> buttonsQueue, string details)
        {
            // Every button goes through here, so the look, auto-sizing and Tag rules are the same
            // for result buttons and the details button.
            var buttonButton = new ButtonAdv
            {
                Appearance = ButtonAppearance.Metro,
                BorderStyleAdv = ButtonAdvBorderStyle.Solid,
                UseVisualStyle = true,
                UseVisualStyleBackColor = true,
                Name = name,
                Text = text,
                FlatStyle = FlatStyle.Standard,
                BackColor = Color.Transparent,
                AutoSize = true,
                Anchor = AnchorStyles.None,
                Tag = string.IsNullOrEmpty(details) ? null : details
            };
            // Each handler stores its result in the form's Tag and closes the form, which ends
            // ShowDialog in the core method.
            buttonButton.Click += eventHandler;
            // AutoSize widens buttons with long captions, while this keeps short ones such as "OK"
            // at least 75 pixels wide.
            buttonButton.MinimumSize = new Size(75, buttonButton.MinimumSize.Height);
            buttonsQueue.Enqueue(buttonButton);
        }

        /// <summary>
        /// Stworzenie panelu wyrównania przycisków.
        /// </summary>
        static TableLayoutPanel GenerateTableLayoutPanel(int columnsCount)
        {
            // Gives a 50% spacer column, then columnsCount minus 2 auto-sized button columns, then
            // a closing 50% spacer; for example OKCancel gives 4 columns: 50%, auto, auto, 50%.
            var tableLayoutPanel = new TableLayoutPanel() { ColumnCount = columnsCount };
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            for (int i = 0; i < columnsCount - 2; i++)
            {
                tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            }
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel.Name = "tableLayoutPanel";
            // Row 0 is auto-sized for the message label, and row 1 is a fixed 50-pixel row for the
            // buttons.
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F));

            return tableLayoutPanel;
        }

        /// <summary>
        /// Stworzenie panelu głównego.
        /// </summary>
        static Form GenerateMessageForm(string title)
        {
            // With no control box the dialog offers no close button, so it is normally closed
            // through one of its buttons; TopMost keeps it above other windows.
            var messageForm = new Form
                              {
                                  FormBorderStyle = FormBorderStyle.FixedToolWindow,
                                  StartPosition = FormStartPosition.CenterScreen,
                                  ShowInTaskbar = false,
                                  ControlBox = false,
                                  Text = title,
                                  TopMost = true
                              };

            return messageForm;
        }

        /// <summary>
        /// Stworzenie etykiety reprezentującej komunikat.
        /// </summary>
        static Label GenerateLabel(string message)
        {
            // The leading newline adds an empty line above the message, pushing the text down from
            // the top edge where the icon is drawn.
            var messageLabel = new Label
                               {
                                   Text = Environment.NewLine + message,
                                   ForeColor = Color.Navy,
                                   TextAlign = ContentAlignment.TopCenter,
                                   Anchor = AnchorStyles.None,
                                   AutoSize = true,
                                   Font = new Font("Tahoma",10,FontStyle.Regular)
                               };


            return messageLabel;
        }

        #endregion
    }
}
