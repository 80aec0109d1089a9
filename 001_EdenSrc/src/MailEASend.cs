/*
 * Builds a Windows Forms composer that writes e-mail messages and stores them in the database
 * inside a host split panel. The constructor adds a formatting toolbar in both modes. When the
 * panel is named "WEBHTML" it adds nothing else, and WebHtmlRead and WebHtmlWrite then only edit
 * the HTML kept in iksys.email. In the other mode it also adds an address book, five recipient
 * boxes, a subject box and an attachment list. SendMailNew, SendMailOdp and SendMailDal fill these
 * controls and recreate a design-mode WebBrowser, whose Navigated handler writes the prepared body
 * from the fields html_text, html_text_new and is_dane. SendMailRun checks the recipients, stores
 * the message, its attachments and their links through SaveMail, closes the control and starts
 * delivery on a new thread through SendM.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Eden.Src.Utils;
using System.Text.RegularExpressions;
using EAGetMail;
using Eden.Src.Gui;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Controls.ToolStrip;
using Eden.Src.Gui.Dialogs;
using Eden.Src.Sql;
using mshtml;
using System.ComponentModel;
using System.Drawing.Printing;
using Microsoft.Win32;
using EASendMail;


namespace Eden.Src
{
    /// <summary>
    /// Klasa formatki 
    /// </summary>
    public class MailEASend : Form
    {
        /// <summary>
        /// Host split panel, which the constructor reshapes. Panel1 ends up holding the picture box
        /// that carries the input controls, and Panel2 holds the toolbar, the emoticon box and the
        /// HTML editor.
        /// </summary>
        private MyControlPanel panel;

        /// <summary>
        /// Full paths kept in the same order as the text rows of listZal, so index i means the same
        /// attachment in both. Adding, removing and sending all read these lists by index, so every
        /// change must touch both lists.
        /// </summary>
        List<string> listZal_path = new List<string>();

        private ProgressBar progressBar;

        private Label listZalL;
        private Label listBookL;
        private Label doL;
        private Label tematL;
        private ListBox listZal;
        private ListBox listBook;
        private TextBox do1;
        private TextBox do2;
        private TextBox do3;
        private TextBox do4;
        private TextBox do5;
        private TextBox temat;

        Rectangle rect = new Rectangle(0, 0, 600, 20);
        /// <summary>
        /// Brushes for listZal_DrawItem, which paints both list boxes: selected text, normal text,
        /// the selected row background, and the two alternating row backgrounds.
        /// </summary>
        SolidBrush brush_fontSelect = new SolidBrush(Color.RoyalBlue);
        SolidBrush brush_font = new SolidBrush(Color.Black);
        SolidBrush brushSelectColor = new SolidBrush(Color.WhiteSmoke);
        SolidBrush brushBackColor1 = new SolidBrush(Color.Snow);
        SolidBrush brushBackColor2 = new SolidBrush(Color.GhostWhite);


        /// <summary>
        /// The editor is rebuilt by each loading method. m_htmlDoc is its DOM in design mode, and
        /// every toolbar and emoticon handler calls execCommand on it, so one of the loading
        /// methods or ClearMail must have run before those handlers fire.
        /// </summary>
        WebBrowser htmlEditor;
        IHTMLDocument2 m_htmlDoc;
        ToolStrip toolStrip2;
        ToolStripEnhancedFontComboBox toolStripComboBox1;
        ToolStripSeparator toolStripSeparatorC1;
        ToolStripComboBox toolStripComboBox2;
        ToolStripSeparator toolStripSeparatorC2;
        ToolStripEnhancedColorComboBox toolStripColorComboBox;
        ToolStripSeparator toolStripSeparatorC3;
        ToolStripButton toolStripButton1;
        ToolStripSeparator toolStripSeparatorB1;
        ToolStripButton toolStripButton2;
        ToolStripSeparator toolStripSeparatorB2;
        ToolStripButton toolStripButton3;
        ToolStripSeparator toolStripSeparatorB3;
        ToolStripButton toolStripButton4;
        ToolStripSeparator toolStripSeparatorB4;
        ToolStripButton toolStripButton5;
        ToolStripSeparator toolStripSeparatorB5;
        ToolStripButton toolStripButton6;
        ToolStripSeparator toolStripSeparatorB6;
        ToolStripButton toolStripButton7;
        ToolStripSeparator toolStripSeparatorB7;

        /// <summary>
        /// Only read by listZal_DrawItem. Nothing in this class changes it from -1, and while it is
        /// -1 a selected row is drawn with the highlight text brush.
        /// </summary>
        private int defIndex = -1;
        /// <summary>
        /// Filled by ReadEmoticony in step: pathEmot holds the full image path and pathEmotText the
        /// file name without its extension. The emoticon combo box's SelectedIndex is used directly
        /// as an index into pathEmot.
        /// </summary>
        List<string> pathEmot = new List<string>();
        List<string> pathEmotText = new List<string>();
        ComboBoxEx comboBoxEmot;

        /// <summary>
        /// Category id that SaveMail looks up for the folder name it receives, such as "Robocze" or
        /// "Wychodzące", and writes into the new poczta row.
        /// </summary>
        long id_email_kat_wychodzace;

        /// <summary>
        /// Id of the iksys.email row loaded by WebHtmlRead. It stays 0 when the grid cell holds no
        /// long, and then WebHtmlWrite does nothing.
        /// </summary>
        long id_email0 = 0;
        /// <summary>
        /// Addresses kept in the same order as the display names in listBook, so a double-clicked
        /// row index picks its address here.
        /// </summary>
        List<string> listBookEmail = new List<string>();
        /// <summary>
        /// Set true only when stored content was actually read. htmlEditor_Navigated1 shows a fixed
        /// greeting template while it is false.
        /// </summary>
        bool is_dane = false;

        /// <summary>
        /// Read-receipt box, created only outside "WEBHTML" mode. SaveMail reads it to fill the
        /// potwierdzenie column.
        /// </summary>
        private CheckBox CheckBox1;
        /// <summary>
        /// html_text_new holds the quoted "W dniu … pisze" header used by reply and forward.
        /// html_text holds the body that htmlEditor_Navigated1 puts into the editor once the blank
        /// page has loaded.
        /// </summary>
        string html_text_new = "";
        string html_text = "";

        /// <summary>
        /// Konstruktor dla kontrolki MailEASend
        /// </summary>
        public MailEASend(MyControlPanel controlPanel)
        {

            panel = controlPanel;

            // When the panel already has a picture box, it is disposed and the layout is rebuilt.
            // Adding Panel2's first control to Panel1 moves it, because a WinForms control can
            // have only one parent. A new MyPictureBox then fills Panel1 and is brought to the
            // front, and the input controls are later placed on it.
            if (panel.PictureBox != null)
            {
                panel.PictureBox.Dispose();

                panel.Panel1.Visible = true; // widoczny  panel_1
                panel.Panel1.Controls.Add(panel.Panel2.Controls[0]);
                panel.Panel1Collapsed = false; // wyświetlony content1
                panel.Panel2Collapsed = false; // wyświetlony content2
                panel.Dock = DockStyle.Fill;
                panel.Location = new Point(0, 0);
                panel.Panel1MinSize = 110; //górny panel zawierajacy przyciski funkcjyjne formularza   
                panel.Panel2MinSize = 295; //dolny panel zawierajacy browser na cały panel , po zczytaniu maila ma zostać zmniejszony do 20
                panel.SplitterDistance = 79;
                panel.SplitterIncrement = 10;
                panel.SplitterWidth = 4;
                panel.TabIndex = 0;

                PanelParams panelP = new PanelParams();

                panel.PictureBox = new MyPictureBox(panelP, this);
                panel.PictureBox.Name = "pictureBox";
                panel.Panel1.Controls.Add(panel.PictureBox);
                panel.PictureBox.Dock = DockStyle.Fill;
                panel.PictureBox.Enabled = true;
                panel.PictureBox.BringToFront();
              
            }


            // Font family picker. Its text keeps the form "[FontFamily: Name=X]", and the
            // selection handler parses X out of that text.
            toolStripComboBox1 = new ToolStripEnhancedFontComboBox();
            toolStripComboBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            toolStripComboBox1.BackColor = System.Drawing.SystemColors.ControlLight;

            toolStripComboBox1.IsRendered = true;
            toolStripComboBox1.Name = "toolStripComboBox1";
            toolStripComboBox1.Size = new System.Drawing.Size(120, 22);
            // This initial text is in the exact form the handler expects: the text after '=' is
            // "Arial]", and dropping the last character leaves "Arial".
            toolStripComboBox1.Text = "[FontFamily: Name=Arial]";
            toolStripComboBox1.EnhancedFontComboBox_SelectionIndexChanged += new EventHandler(toolStripComboBox1_EnhancedFontComboBox_SelectionIndexChanged);
            // 
            // toolStripComboBox2
            // 
            toolStripComboBox2 = new ToolStripComboBox();
            toolStripComboBox2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            toolStripComboBox2.BackColor = System.Drawing.SystemColors.ControlLight;
            toolStripComboBox2.DropDownStyle = ComboBoxStyle.DropDownList;
            // Sizes "1" to "6" are passed unchanged to execCommand "fontsize". SelectedIndex 2
            // picks "3". It is set before the handler is attached, so no command runs during
            // construction while m_htmlDoc is still null.
            toolStripComboBox2.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6" });
            toolStripComboBox2.SelectedIndex = 2;
            toolStripComboBox2.Name = "toolStripComboBox2";
            toolStripComboBox2.Size = new System.Drawing.Size(1, 25);
            toolStripComboBox2.SelectedIndexChanged += new EventHandler(toolStripComboBox2_SelectionIndexChanged);
            // 
            // toolStripColorComboBox
            // 
            toolStripColorComboBox = new ToolStripEnhancedColorComboBox();
            toolStripColorComboBox.BackColor =  System.Drawing.SystemColors.ControlLight;
            toolStripColorComboBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));

            toolStripColorComboBox.IsRendered = true;
            toolStripColorComboBox.Name = "toolStripColorComboBox";
            toolStripColorComboBox.Size = new System.Drawing.Size(160, 22);
            // Colour picker text in the form "Color [Name]". The handler keeps what lies between
            // '[' and the last character, so "Color [Black]" gives "Black".
            toolStripColorComboBox.Text = "Color [Black]";
            toolStripColorComboBox.EnhancedComboBox_SelectionIndexChanged += new EventHandler(toolStripColorComboBox_EnhancedComboBox_SelectionIndexChanged);
            // 
            // toolStripButton1
            // 
            toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            toolStripButton1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton1.Name = "toolStripButton1";
            toolStripButton1.Size = new System.Drawing.Size(30, 22);
            toolStripButton1.Text = "B";
            toolStripButton1.ToolTipText = "Pogrubienie";
            toolStripButton1.Click += new EventHandler(toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            toolStripButton2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Italic, GraphicsUnit.Point, ((byte)(0)));
            toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton2.Name = "toolStripButton2";
            toolStripButton2.Size = new System.Drawing.Size(30, 22);
            toolStripButton2.Text = "I";
            toolStripButton2.ToolTipText = "Kursywa";
            toolStripButton2.Click += new EventHandler(toolStripButton2_Click);
            // 
            // toolStripButton3
            // 
            toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            toolStripButton3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((byte)(0)));
            toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton3.Name = "toolStripButton3";
            toolStripButton3.Size = new System.Drawing.Size(30, 22);
            toolStripButton3.Text = "U";
            toolStripButton3.ToolTipText = "Podkreślenie";
            toolStripButton3.Click += new EventHandler(toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            toolStripButton4.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton4.Name = "toolStripButton4";
            toolStripButton4.Size = new System.Drawing.Size(100, 22);
            toolStripButton4.Text = "Wstaw grafikę";
            toolStripButton4.ToolTipText = "Wstaw grafikę";
            toolStripButton4.Click += new EventHandler(toolStripButton4_Click);
            // 
            // toolStripButton5
            // 
            toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            toolStripButton5.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            // The undo button is only placed on the toolbar built outside "WEBHTML" mode.
            toolStripButton5.Image = DalvofenPar.GetImage("undo");
            toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton5.Name = "toolStripButton5";
            toolStripButton5.Size = new System.Drawing.Size(42, 22);
            toolStripButton5.Text = "Cofnij";
            toolStripButton5.ToolTipText = "Cofnij Ctrl+Z";
            toolStripButton5.Click += new EventHandler(toolStripButton5_Click);
            // 
            // toolStripButton6
            // 
            toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            toolStripButton6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton6.Name = "toolStripButton6";
            toolStripButton6.Size = new System.Drawing.Size(30, 22);
            toolStripButton6.Text = "LN";
            toolStripButton6.ToolTipText = "Lista numerowana";
            toolStripButton6.Click += new EventHandler(toolStripButton6_Click);
            // 
            // toolStripButton7
            // 
            toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            toolStripButton7.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolStripButton7.Name = "toolStripButton7";
            toolStripButton7.Size = new System.Drawing.Size(30, 22);
            toolStripButton7.Text = "LP";
            toolStripButton7.ToolTipText = "Lista punktowana";
            toolStripButton7.Click += new EventHandler(toolStripButton7_Click);
            // 
            // toolStripSeparatorC1
            // 
            toolStripSeparatorC1 = new ToolStripSeparator();
            toolStripSeparatorC1.Name = "toolStripSeparatorC1";
            toolStripSeparatorC1.Size = new System.Drawing.Size(16, 25);
            // 
            // toolStripSeparatorC2
            // 
            toolStripSeparatorC2 = new ToolStripSeparator();
            toolStripSeparatorC2.Name = "toolStripSeparatorC2";
            toolStripSeparatorC2.Size = new System.Drawing.Size(16, 25);
            // 
            // toolStripSeparatorC3
            // 
            toolStripSeparatorC3 = new ToolStripSeparator();
            toolStripSeparatorC3.Name = "toolStripSeparatorC3";
            toolStripSeparatorC3.Size = new System.Drawing.Size(16, 25);
            // 
            // toolStripSeparatorB1
            // 
            toolStripSeparatorB1 = new ToolStripSeparator();
            toolStripSeparatorB1.Name = "toolStripSeparatorB1";
            toolStripSeparatorB1.Size = new System.Drawing.Size(16, 25);
            // 
            // toolStripSeparatorB2
            // 
            toolStripSeparatorB2 = new ToolStripSeparator();
            toolStripSeparatorB2.Name = "toolStripSeparatorB2";
            toolStripSeparatorB2.Size = new System.Drawing.Size(16, 25);
            // 
            // toolStripSeparatorB3
            // 
            toolStripSeparatorB3 = new ToolStripSeparator();
            toolStripSeparatorB3.Name = "toolStripSeparatorB3";
            toolStripSeparatorB3.Size = new System.Drawing.Size(16, 25);
            // 
            // toolStripSeparatorB4
            // 
            toolStripSeparatorB4 = new ToolStripSeparator();
            toolStripSeparatorB4.Name = "toolStripSeparatorB4";
            toolStripSeparatorB4.Size = new System.Drawing.Size(16, 25);
            // 
            // toolStripSeparatorB5
            // 
            toolStripSeparatorB5 = new ToolStripSeparator();
            toolStripSeparatorB5.Name = "toolStripSeparatorB5";
            toolStripSeparatorB5.Size = new System.Drawing.Size(16, 25);
            // 
            // toolStripSeparatorB6
            // 
            toolStripSeparatorB6 = new ToolStripSeparator();
            toolStripSeparatorB6.Name = "toolStripSeparatorB6";
            toolStripSeparatorB6.Size = new System.Drawing.Size(16, 25);
            // 
            // toolStripSeparatorB7
            // 
            toolStripSeparatorB7 = new ToolStripSeparator();
            toolStripSeparatorB7.Name = "toolStripSeparatorB7";
            toolStripSeparatorB7.Size = new System.Drawing.Size(16, 25);

            // In "WEBHTML" mode the buttons join the MyToolStrip that already sits first in
            // Panel2, without the undo button and its separator. Otherwise the read-receipt box
            // goes onto the picture box, and a new flow-layout toolStrip2 with every button is
            // docked at the top of Panel2.
            if (panel.Name == "WEBHTML")
            {
                
                ((MyToolStrip)panel.Panel2.Controls[0]).Items.AddRange(new ToolStripItem[] {
                    toolStripComboBox1,
                    toolStripSeparatorC1,
                    toolStripComboBox2,
                    toolStripSeparatorC2,
                    toolStripColorComboBox,
                    toolStripSeparatorC3,
                    toolStripButton1,
                    toolStripSeparatorB1,
                    toolStripButton2,
                    toolStripSeparatorB2,
                    toolStripButton3,
                     toolStripSeparatorB3,
                    toolStripButton4,
                    toolStripSeparatorB4,
                    toolStripButton6,
                    toolStripSeparatorB6,
                    toolStripButton7,
                    toolStripSeparatorB7});

            }
            else
            {

                CheckBox1 = new CheckBox();
                CheckBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                CheckBox1.BackColor = Color.Transparent;
                CheckBox1.Name = "toolStripCheckBox1";
                CheckBox1.Location = new Point(775, 168);
                CheckBox1.Size = new System.Drawing.Size(160, 22);
                CheckBox1.Text = "Potwierdź odbiór";
                panel.PictureBox.Controls.Add(CheckBox1);



                toolStrip2 = new ToolStrip();
                toolStrip2.Dock = DockStyle.Top;
                toolStrip2.Location = new Point(15, 5);
                toolStrip2.LayoutStyle = ToolStripLayoutStyle.Flow;
                toolStrip2.Name = "toolStrip2";
                toolStrip2.Size = new System.Drawing.Size(635, 25);

                toolStrip2.Items.AddRange(new ToolStripItem[] {
                    toolStripComboBox1,
                    toolStripSeparatorC1,
                    toolStripComboBox2,
                    toolStripSeparatorC2,
                    toolStripColorComboBox,
                    toolStripSeparatorC3,
                    toolStripButton1,
                    toolStripSeparatorB1,
                    toolStripButton2,
                    toolStripSeparatorB2,
                    toolStripButton3,
                     toolStripSeparatorB3,
                    toolStripButton4,
                    toolStripSeparatorB4,
                    toolStripButton5,
                    toolStripSeparatorB5,
                    toolStripButton6,
                    toolStripSeparatorB6,
                    toolStripButton7,
                    toolStripSeparatorB7});

                panel.Panel2.Controls.Add(toolStrip2);
            }

            // "WEBHTML" mode stops here. The emoticon box, address book, recipient and subject
            // boxes and attachment list are built only in the other mode, so methods that touch
            // those controls (SendMailNew, ClearMail, SaveMail and others) need that mode.
            if (panel.Name == "WEBHTML") return;

            /* **  EMOTIKONY  *************************************************************************/

            ReadEmoticony(LocalAppPathProvider.GetExecutableDirectory() + "\\emots");


            // Address book. Its rows come from SendMailNew or SendMailDal, and a double-click
            // copies the matching address from listBookEmail into the first empty recipient box.
            listBookL = new Label();
            listBookL.Name = "adresy";
            listBookL.Location = new Point(15, 10);
            listBookL.Size = new Size(210, 15);
            listBookL.Font = new Font("Tahoma", 8, FontStyle.Bold);
            listBookL.BorderStyle = BorderStyle.None;
            listBookL.Text = "Adresy";
            listBookL.BackColor = Color.Transparent;

            listBook = new ListBox();
            listBook.Name = "listbox";
            listBook.Location = new Point(15, 25);
            listBook.Size = new Size(210, 175);
            listBook.Font = new Font("Tahoma", 8);
            // Owner drawing reuses listZal_DrawItem, which gives the address book the same
            // alternating row colours as the attachment list.
            listBook.DrawMode = DrawMode.OwnerDrawFixed;
            listBook.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            listBook.ItemHeight = 18;
            listBook.DrawItem += new DrawItemEventHandler(listZal_DrawItem);
            listBook.MouseDoubleClick += new MouseEventHandler(listBook_MouseDoubleClick);
            listBook.BackColor = Color.Silver;



            doL = new Label();
            doL.Name = "doL";
            doL.Location = new Point(240, 10);
            doL.Size = new Size(295, 15);
            doL.Font = new Font("Tahoma", 8, FontStyle.Bold);
            doL.BorderStyle = BorderStyle.None;
            doL.Text = "Do";
            doL.BackColor = Color.Transparent;

            // Five recipient boxes. Each may hold several addresses joined by ';'. do_Leave checks
            // every part when focus leaves the box, and SendMailSave and SaveMail join all five
            // boxes into one list.
            do1 = new TextBox();
            do1.Name = "do1";
            do1.Location = new Point(240, 25);
            do1.Size = new Size(415, 18);
            do1.Font = new Font("Tahoma", 9);
            do1.BackColor = Color.WhiteSmoke;
            do1.Leave += new EventHandler(do_Leave);
            do1.MouseDown += new MouseEventHandler(do_MouseDown);


            do2 = new TextBox();
            do2.Name = "do2";
            do2.Location = new Point(240, 50);
            do2.Size = new Size(415, 18);
            do2.Font = new Font("Tahoma", 9);
            do2.BackColor = Color.WhiteSmoke;
            do2.Leave += new EventHandler(do_Leave);
            do2.MouseDown += new MouseEventHandler(do_MouseDown);

            do3 = new TextBox();
            do3.Name = "do3";
            do3.Location = new Point(240, 75);
            do3.Size = new Size(415, 18);
            do3.Font = new Font("Tahoma", 9);
            do3.BackColor = Color.WhiteSmoke;
            do3.Leave += new EventHandler(do_Leave);
            do3.MouseDown += new MouseEventHandler(do_MouseDown);

            do4 = new TextBox();
            do4.Name = "do4";
            do4.Location = new Point(240, 100);
            do4.Size = new Size(415, 18);
            do4.Font = new Font("Tahoma", 9);
            do4.BackColor = Color.WhiteSmoke;
            do4.Leave += new EventHandler(do_Leave);
            do4.MouseDown += new MouseEventHandler(do_MouseDown);

            do5 = new TextBox();
            do5.Name = "do5";
            do5.Location = new Point(240, 125);
            do5.Size = new Size(415, 18);
            do5.Font = new Font("Tahoma", 9);
            do5.BackColor = Color.WhiteSmoke;
            do5.Leave += new EventHandler(do_Leave);
            do5.MouseDown += new MouseEventHandler(do_MouseDown);

            tematL = new Label();
            tematL.Name = "tematL";
            tematL.Location = new Point(240, 150);
            tematL.Size = new Size(295, 15);
            tematL.Font = new Font("Tahoma", 8, FontStyle.Bold);
            tematL.BorderStyle = BorderStyle.None;
            tematL.Text = "Temat";
            tematL.BackColor = Color.Transparent;

            // Subject box. It shares do_MouseDown for caret placement but has no address check on
            // leave.
            temat = new TextBox();
            temat.Name = "temat";
            temat.Location = new Point(240, 165);
            temat.Size = new Size(520, 18);
            temat.Font = new Font("Tahoma", 9);
            temat.BackColor = Color.Beige;
            temat.MouseDown += new MouseEventHandler(do_MouseDown);

            listZalL = new Label();
            listZalL.Name = "zalaczniki";
            listZalL.Location = new Point(670, 10);
            listZalL.Size = new Size(210, 15);
            listZalL.Font = new Font("Tahoma", 8, FontStyle.Bold);
            listZalL.BorderStyle = BorderStyle.None;
            listZalL.Text = "Załączniki";
            listZalL.BackColor = Color.Transparent;

            // Attachment list. Its context menu adds a file, opens the selected one, or removes
            // it, and each action keeps listZal_path aligned by index.
            listZal = new ListBox();
            listZal.Name = "listZal";
            listZal.Location = new Point(670, 25);
            listZal.Size = new Size(210, 140);
            listZal.Font = new Font("Tahoma", 9);
            listZal.DrawMode = DrawMode.OwnerDrawFixed;
            listZal.ItemHeight = 18;
            listZal.DrawItem += new DrawItemEventHandler(listZal_DrawItem);
            listZal.BackColor = Color.Silver;

            listZal.ContextMenuStrip = new ContextMenuStrip();
            listZal.ContextMenuStrip.Renderer = new EdenToolStripRenderer();
            ToolStripMenuItem tsmi = new ToolStripMenuItem("Dołącz załącznik");
            tsmi.Click += new EventHandler(saveListZal_Click);
            listZal.ContextMenuStrip.Items.Add(tsmi);

            ToolStripMenuItem tsmi1 = new ToolStripMenuItem("Pokaż załącznik");
            tsmi1.Click += new EventHandler(showListZal_Click);
            listZal.ContextMenuStrip.Items.Add(tsmi1);

            ToolStripMenuItem tsmi2 = new ToolStripMenuItem("Usuń załącznik");
            tsmi2.Click += new EventHandler(usunListZal_Click);
            listZal.ContextMenuStrip.Items.Add(tsmi2);

            progressBar = new ProgressBar();
            progressBar.Name = "progressBar";
            progressBar.Location = new Point(15, 425);
            progressBar.Size = new Size(743, 8);
            progressBar.BackColor = Color.LightSkyBlue;

            // The labels, boxes and lists are children of the picture box, so they are drawn over
            // it in Panel1.
            panel.PictureBox.Controls.Add(listBookL);
            panel.PictureBox.Controls.Add(doL);
            panel.PictureBox.Controls.Add(tematL);
            panel.PictureBox.Controls.Add(listBook);
            panel.PictureBox.Controls.Add(do1);
            panel.PictureBox.Controls.Add(do2);
            panel.PictureBox.Controls.Add(do3);
            panel.PictureBox.Controls.Add(do4);
            panel.PictureBox.Controls.Add(do5);
            panel.PictureBox.Controls.Add(temat);
            panel.PictureBox.Controls.Add(listZalL);
            panel.PictureBox.Controls.Add(listZal);
        }

        /// <summary>
        /// Loads the HTML stored in column sciezka of the iksys.email row whose id is the grid cell
        /// "id", then opens it in a fresh design-mode editor. Text not starting with "&lt;" is
        /// wrapped, so "Hello" becomes "&lt;div&gt;Hello&lt;/div&gt;". The about:blank navigation
        /// raises htmlEditor_Navigated1, which puts this.html_text into the body when is_dane is
        /// true. WebHtmlWrite later saves the edit back using id_email0.
        /// </summary>
        public void WebHtmlRead()
        {
            is_dane = false;
            // The cell must hold a boxed long. Any other value, null included, leaves id_email0 at
            // 0, skips the query and leaves is_dane false, so the template is shown.
            object ob = panel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
            if (ob is long)
                id_email0 = (long)ob;
            else
                id_email0 = 0;
            // This local variable hides the field of the same name. The field receives the final
            // text further down.
            string html_text = "";
            if (id_email0 > 0)
            {
                using (IDbCommand cmdM = DbFactory.GetCommand(" select coalesce(sciezka,'') from iksys.email where id=:id_email"))
                {
                    cmdM.Parameters.Add(DbFactory.GetDataParameter("id_email", id_email0));
                    try
                    {
                        using (IDataReader dr = cmdM.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                html_text = dr[0].ToString();
                                is_dane = true;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A read error is only shown. The editor is still built, with is_dane
                        // false.
                        Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.email", true);
                    }
                }
            }


            // The previous editor is disposed, which also removes it from Panel2's controls, and
            // the field is cleared before a new browser is made.
            if (htmlEditor != null)
            {
                htmlEditor.Dispose();
                htmlEditor = null;
                Thread.Sleep(20);
            }

            htmlEditor = new WebBrowser();
            htmlEditor.ScriptErrorsSuppressed = true;
            htmlEditor.Dock = DockStyle.Fill;
            htmlEditor.Name = "htmlEditor";
            htmlEditor.BackColor = Color.Bisque;
            // The Navigated handler is attached before Navigate, so completing the about:blank
            // load fills the body.
            htmlEditor.Navigated += new WebBrowserNavigatedEventHandler(htmlEditor_Navigated1);

            if (html_text.StartsWith("<"))
            {
                this.html_text = html_text;
            }
            else
            {
                this.html_text = "<div>" + html_text + "</div>";
            }

            // The document is read right after Navigate so that UTF-8 encoding can be set and the
            // DOM captured. designMode "on" makes the whole page editable, which the execCommand
            // calls need.
            htmlEditor.Navigate("about:blank");
            htmlEditor.Document.Encoding = "utf-8";

            m_htmlDoc = htmlEditor.Document.DomDocument as IHTMLDocument2;
            m_htmlDoc.designMode = "on";

            panel.Panel2.Controls.Add(htmlEditor);
            htmlEditor.BringToFront();
        }

        /// <summary>
        /// Writes the editor body's innerHTML back into sciezka of the row loaded by WebHtmlRead.
        /// It returns at once when no row was loaded (id_email0 is 0), and it needs m_htmlDoc from
        /// that read. Errors are shown and not rethrown, and the parameters are cleared in every
        /// case.
        /// </summary>
        public void WebHtmlWrite()
        {
            if (id_email0 == 0) return;
           
            using (IDbCommand cmd = DbFactory.GetCommand("UPDATE iksys.email SET  sciezka=:sciezka WHERE id=:id_email"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_email", id_email0));
                cmd.Parameters.Add(DbFactory.GetDataParameter("sciezka", m_htmlDoc.body.innerHTML));
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception e)
                {
                    Messages.ShowError(e.Message, "Błąd przy UPDATE iksys.email sciezka", true);
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// Prepares a new message. It reads the account id from the grid cell "id_email", fills the
        /// address book for that account, reads the account's stored sciezka HTML, and rebuilds the
        /// editor so htmlEditor_Navigated1 can show that HTML or the default template. With wersja
        /// 1 the stored HTML also goes into this.html_text as soon as it is read, which SendMailOdp
        /// relies on when it builds its reply header.
        /// </summary>
        public void SendMailNew(int wersja)
        {
            panel.MyForm.StatusStip.HeaderText.Text = "Przygotowanie do Wysyłania maila.";
            this.html_text = "";
            html_text_new = "";
            long id_email = 0;
            // If the cell text does not parse, id_email stays 0. The address query then runs for
            // 0, and the iksys.email read is skipped.
            long.TryParse(panel.SpecMasterPanel.ControlPanelController.GetCellValue("id_email").ToString(), out id_email);

            // Book entries with rodzaj 'S' are left out. A null rodzaj becomes '' through coalesce
            // and is kept. Rows are ordered by nazwa, then email.
            string selectFrom = "SELECT nazwisko,imie,email,nazwa FROM poczta_ksiazka_a WHERE id_email = :id_email and coalesce(rodzaj,'') <> 'S' ORDER BY nazwa,email ";

            listBook.Items.Clear();
            listBookEmail.Clear();
            using (IDbCommand cmd = DbFactory.GetCommand(selectFrom))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_email", id_email));
                try
                {
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            string nazwisko = dr[0].ToString(); // Imie Nazwisko lub nazwa firmy 
                            string imie = dr[1].ToString();
                            string email = dr[2].ToString();
                            string nazwa = dr[3].ToString();
                            // Rows with both a first and a last name show as first name, two
                            // spaces, last name. If either is empty, nazwa is shown instead. The
                            // address is always added to listBookEmail, so both lists stay the
                            // same length and order.
                            if (string.IsNullOrEmpty(imie) || string.IsNullOrEmpty(nazwisko))
                            {
                                listBook.Items.Add(nazwa);
                            }
                            else
                            {
                                listBook.Items.Add(imie + "  " + nazwisko);
                            }
                            listBookEmail.Add(email);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu poczta_ksiazka_a", true);
                }
            }

            // is_dane turns true only when the account row exists, and only then does the
            // Navigated handler use html_text instead of the template.
            is_dane = false;
            string html_text = "";
            if (id_email > 0)
            {
                using (IDbCommand cmdM = DbFactory.GetCommand(" select coalesce(sciezka,'') from iksys.email where id=:id_email"))
                {
                    cmdM.Parameters.Add(DbFactory.GetDataParameter("id_email", id_email));
                    try
                    {
                        using (IDataReader dr = cmdM.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                html_text = dr[0].ToString();
                                is_dane = true;
                                if (wersja == 1)
                                {
                                    if (html_text.StartsWith("<"))
                                    {
                                        this.html_text = html_text;
                                    }
                                    else
                                    {
                                        this.html_text = "<div>" + html_text + "</div>";
                                    }

                                }

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.email", true);
                    }
                }
            }

            if (htmlEditor != null)
            {
                htmlEditor.Dispose();
                htmlEditor = null;
                Thread.Sleep(20);
            }

            htmlEditor = new WebBrowser();
            htmlEditor.ScriptErrorsSuppressed = true;
            htmlEditor.Dock = DockStyle.Fill;
            htmlEditor.Name = "htmlEditor";
            htmlEditor.BackColor = Color.Bisque;

            // The final body is set whatever wersja is. An empty sciezka gives "<div></div>".
            if (html_text.StartsWith("<"))
            {
                this.html_text = html_text;
            }
            else
            {
                this.html_text = "<div>" + html_text + "</div>";
            }
          
                // Here the Navigated handler is attached after the Navigate call, the reverse of
                // WebHtmlRead's order. The document is read right away to set UTF-8 and turn
                // design mode on.
                htmlEditor.Navigate("about:blank");
                htmlEditor.Document.Encoding = "utf-8";
                htmlEditor.Navigated += new WebBrowserNavigatedEventHandler(htmlEditor_Navigated1);
            

            m_htmlDoc = htmlEditor.Document.DomDocument as IHTMLDocument2;
            m_htmlDoc.designMode = "on";

            panel.Panel2.Controls.Add(htmlEditor);
            // Raising Panel2MinSize to 296 keeps the lower part, which holds the editor, tall.
            panel.Panel2MinSize = 296;
            htmlEditor.BringToFront();
        }

        /// <summary>
        /// Chooses the body once the blank page has loaded. With no stored data, or an empty
        /// DocumentText, a fixed greeting and closing template is used. Otherwise it uses html_text
        /// if that is not empty, else the current DocumentText. Setting innerHTML replaces anything
        /// already in the body.
        /// </summary>
        private void htmlEditor_Navigated1(object sender, WebBrowserNavigatedEventArgs e)
        {
            StringBuilder html_text1 = new StringBuilder();

            if (!is_dane || string.IsNullOrEmpty(htmlEditor.DocumentText))
            {
                html_text1.Append("<div>Witam.</div><div>&nbsp;</div>");
                html_text1.Append("<div></div>");
                html_text1.Append("<div></div>");
                html_text1.Append("<div></div><div>&nbsp;</div>");
                html_text1.Append("<div>                                                      ");
                html_text1.Append("                                                           ");
                html_text1.Append("                                    </div><div>&nbsp;</div>");
                html_text1.Append("<div>Pozdrawiam</div>");
                html_text1.Append("<div>Jan Nowak</div><div>&nbsp;</div>");
                html_text1.Append("<div>Telbetix</div>");
            }
            else if (!string.IsNullOrEmpty(html_text))
            {
                html_text1.Append(html_text);
            }
            else
            {
                html_text1.Append(htmlEditor.DocumentText);
            }
            m_htmlDoc.body.innerHTML = html_text1.ToString();
        }

        /// <summary>
        /// Prepares a reply. SendMailNew(1) fills the address book and puts the account's stored
        /// HTML into html_text. A navy separator and a "W dniu date sender pisze :" line are added
        /// after it into html_text_new. The stored raw message of the selected poczta row is then
        /// parsed, and its HTML body is placed after that header. The first recipient box gets the
        /// original sender, and the subject gets "Re  " plus the old subject.
        /// </summary>
        public void SendMailOdp()
        {
            html_text_new = "";
            html_text = "";

            SendMailNew(1);

            object ob = panel.SpecMasterPanel.ControlPanelController.GetCellValue("data");
            object ob1 = panel.SpecMasterPanel.ControlPanelController.GetCellValue("od");
            object ob2 = panel.SpecMasterPanel.ControlPanelController.GetCellValue("temat");
            string temat = "";
            if (ob2 is string) temat = ob2.ToString();
            DateTime dp = DateTime.Now;
            // Only a real DateTime cell replaces today's date, by printing the value and parsing
            // it back. The header shows just its short date.
            if (ob is DateTime)
                DateTime.TryParse(ob.ToString(), out dp);
            string od = "";
            if (ob1 is string) od = ob1.ToString();
            html_text_new = html_text + "<div><font color=navy> =============================================================================</font></div> <div><font color=navy> W dniu  " + dp.ToShortDateString() + "   " + od.ToString() + "   pisze : </font></div> <div> </div> <div> </div>";

            // is_dane is reset, so if the message bytes are missing the new editor shows the
            // template. If the grid cell "id" is not a long, nothing below runs, and the editor
            // built by SendMailNew stays.
            is_dane = false;
            object ob3 = panel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
            if (ob3 is long)
            {
                long id_poczta = (long)ob3;
                object obj = null;
                using (IDbCommand cmdP = DbFactory.GetCommand(" select dane from poczta where id=:id_poczta"))
                {
                    cmdP.Parameters.Add(DbFactory.GetDataParameter("id_poczta", id_poczta));
                    try
                    {
                        obj = cmdP.ExecuteScalar();
                        if (obj is Byte[])
                        {
                            is_dane = true;
                        }
                        else
                        {
                            Messages.ShowMessage("Treść wiadomości jest niedostępna. ", "Komunikat", MessageBoxButtons.OK);
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Wystąpił błąd przy czytaniu wiadomości. ", true);
                    }
                    finally
                    {
                        cmdP.Parameters.Clear();
                    }
                }
                if (htmlEditor != null)
                {
                    htmlEditor.Dispose();
                    htmlEditor = null;
                    Thread.Sleep(20);
                }

                htmlEditor = new WebBrowser();
                htmlEditor.ScriptErrorsSuppressed = true;
                htmlEditor.Dock = DockStyle.Fill;
                htmlEditor.Name = "htmlEditor";
                htmlEditor.BackColor = Color.Bisque;
                htmlEditor.Navigated += new WebBrowserNavigatedEventHandler(htmlEditor_Navigated1);
                if (obj is Byte[])
                {
                    // GetTempFileName creates an empty .tmp file. The name is switched to .eml,
                    // any old file with that name is removed, and the bytes are written. Both the
                    // .eml and the original .tmp are then deleted, while the message itself is
                    // parsed from the byte array.
                    string mail_name = Path.GetTempFileName();
                    mail_name = Path.ChangeExtension(mail_name, "eml");
                    if (File.Exists(mail_name))
                    {
                        File.Delete(mail_name);
                    }
                    File.WriteAllBytes(mail_name, (Byte[])obj);

                    htmlEditor.Navigate("about:blank");
                    File.Delete(mail_name);
                    File.Delete(Path.ChangeExtension(mail_name, "tmp"));

                    // Mail.Load parses the raw message bytes read from column dane, which SaveMail
                    // fills from EncodedContent. A body not starting with "<" is wrapped in a div.
                    Mail m = new Mail("YOUR-EAGETMAIL-LICENSE-CODE");
                    m.Load((Byte[])obj);
                    if (m.HtmlBody.StartsWith("<"))
                    {
                        html_text = html_text_new + m.HtmlBody;
                    }
                    else
                    {
                        html_text = html_text_new + "<div>" + m.HtmlBody + "</div>";
                    }

                    // The reply goes only to the original sender, and the other four boxes are
                    // emptied.
                    do1.Text = m.From.ToString();
                    do2.Text = "";
                    do3.Text = "";
                    do4.Text = "";
                    do5.Text = "";
                    // The "Re  " prefix also satisfies SaveMail's StartsWith("Re ") test, so
                    // saving this reply marks the original poczta row with icolor2 6.
                    this.temat.Text = "Re  " + temat;
                }
                else
                {
                    htmlEditor.Navigate("about:blank");
                }
                htmlEditor.Document.Encoding = "utf-8";

                m_htmlDoc = htmlEditor.Document.DomDocument as IHTMLDocument2;
                m_htmlDoc.designMode = "on";

                panel.Panel2.Controls.Add(this.htmlEditor);
                panel.Panel2MinSize = 296;
                htmlEditor.BringToFront();

            }
        }

        /// <summary>
        /// Prepares a forward. It fills the address book as SendMailNew does, but without the
        /// account's stored HTML. The header holds only the separator and the "W dniu … pisze"
        /// line. The message body follows the header, each attachment is saved into the local
        /// application folder and listed, all recipient boxes are emptied, and the subject gets
        /// "Fwd  ". listZal and listZal_path are appended to, not cleared, and ClearMail is what
        /// empties them.
        /// </summary>
        public void SendMailDal()
        {
            html_text_new = "";
            html_text = "";

            long id_email = 0;
            long.TryParse(panel.SpecMasterPanel.ControlPanelController.GetCellValue("id_email").ToString(), out id_email);

            string selectFrom = "SELECT nazwisko,imie,email,nazwa FROM poczta_ksiazka_a WHERE id_email = :id_email and coalesce(rodzaj,'') <> 'S' ORDER BY nazwa,email ";

            listBook.Items.Clear();
            listBookEmail.Clear();
            using (IDbCommand cmd = DbFactory.GetCommand(selectFrom))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_email", id_email));
                try
                {
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            string nazwisko = dr[0].ToString(); // Imie Nazwisko lub nazwa firmy 
                            string imie = dr[1].ToString();
                            string email = dr[2].ToString();
                            string nazwa = dr[3].ToString();
                            if (string.IsNullOrEmpty(imie) || string.IsNullOrEmpty(nazwisko))
                            {
                                listBook.Items.Add(nazwa);
                            }
                            else
                            {
                                listBook.Items.Add(imie + "  " + nazwisko);
                            }
                            listBookEmail.Add(email);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu poczta_ksiazka_a", true);
                }
            }

            object ob = panel.SpecMasterPanel.ControlPanelController.GetCellValue("data");
            object ob1 = panel.SpecMasterPanel.ControlPanelController.GetCellValue("od");
            object ob2 = panel.SpecMasterPanel.ControlPanelController.GetCellValue("temat");
            DateTime dp = DateTime.Now;
            if (ob is DateTime)
                DateTime.TryParse(ob.ToString(), out dp);
            string od = "";
            if (ob1 is string) od = ob1.ToString();
            string temat = "";
            if (ob2 is string) temat = ob2.ToString();
            // Unlike the reply, the header here starts the body directly, with no stored account
            // HTML in front.
            html_text_new = "<div><font color=navy> =============================================================================</font></div> <div><font color=navy> W dniu  " + dp.ToShortDateString() + "   " + od.ToString() + "   pisze : </font></div> <div> </div> <div> </div>";

            object obj = null;

            is_dane = false;
            object ob3 = panel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
            if (ob3 is long)
            {
                long id_poczta = (long)ob3;
                using (IDbCommand cmdP = DbFactory.GetCommand(" select dane from poczta where id=:id_poczta"))
                {
                    cmdP.Parameters.Add(DbFactory.GetDataParameter("id_poczta", id_poczta));
                    try
                    {
                        obj = cmdP.ExecuteScalar();
                        if (obj is Byte[])
                        {
                            is_dane = true;
                        }
                        else
                        {
                            Messages.ShowMessage("Treść wiadomości jest niedostępna. ", "Komunikat", MessageBoxButtons.OK);
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Wystąpił błąd przy czytaniu wiadomości. ", true);
                    }
                    finally
                    {
                        cmdP.Parameters.Clear();
                    }
                }
            }
            if (htmlEditor != null)
            {
                htmlEditor.Dispose();
                htmlEditor = null;
                Thread.Sleep(20);
            }

            htmlEditor = new WebBrowser();
            htmlEditor.ScriptErrorsSuppressed = true;
            htmlEditor.Dock = DockStyle.Fill;
            htmlEditor.Name = "htmlEditor";
            htmlEditor.BackColor = Color.Bisque;
            htmlEditor.Navigated += new WebBrowserNavigatedEventHandler(htmlEditor_Navigated1);
            if (obj is Byte[])
            {
                string mail_name = Path.GetTempFileName();
                mail_name = Path.ChangeExtension(mail_name, "eml");
                if (File.Exists(mail_name))
                {
                    File.Delete(mail_name);
                }
                File.WriteAllBytes(mail_name, (Byte[])obj);

                htmlEditor.Navigate("about:blank");
                File.Delete(mail_name);
                File.Delete(Path.ChangeExtension(mail_name, "tmp"));

                Mail m = new Mail("YOUR-EAGETMAIL-LICENSE-CODE");
                m.Load((Byte[])obj);

                // Path.GetFileName strips any folder part from the attachment name, so
                // "docs/a.pdf" becomes "a.pdf". An attachment is skipped when its name is empty or
                // when IsInFolder finds that the combined path does not sit directly in the local
                // folder.
                for (int i = 0; i < m.Attachments.Length; i++)
                {
                    string nazwaZal = Path.GetFileName(m.Attachments[i].Name);
                    string s = Path.Combine(LocalAppPathProvider.GetLocalPath(), nazwaZal);
                    if (string.IsNullOrEmpty(nazwaZal) || !IsInFolder(LocalAppPathProvider.GetLocalPath(), s))
                    {
                        continue;
                    }
                    // The size label uses integer division. Above 1,024,000 bytes it shows
                    // bytes/1,024,000 in "MB", so 2,500,000 bytes gives "2 MB". Otherwise it shows
                    // bytes/1024 in "kB", so 50,000 bytes gives "48 kB" and exactly 1,024,000
                    // bytes gives "1000 kB".
                    if (m.Attachments[i].Content.Length > 1024000)
                    {
                        this.listZal.Items.Add(Path.GetFileName(m.Attachments[i].Name) + "  " + ((m.Attachments[i].Content.Length) / 1024000).ToString() + " MB");
                    }
                    else
                    {
                        this.listZal.Items.Add(Path.GetFileName(m.Attachments[i].Name) + "  " + ((m.Attachments[i].Content.Length) / 1024).ToString() + " kB");
                    }
                    // SaveAs is called with overwrite true, so a file of the same name already in
                    // the local folder is replaced. The saved path is then listed so SaveMail
                    // attaches it when storing.
                    m.Attachments[i].SaveAs(s, true);
                    listZal_path.Add(s);
                }

                if (m.HtmlBody.StartsWith("<"))
                {
                    html_text = html_text_new + m.HtmlBody;
                }
                else
                {
                    html_text = html_text_new + "<div>" + m.HtmlBody + "</div>";
                }
                do1.Text = "";
                do2.Text = "";
                do3.Text = "";
                do4.Text = "";
                do5.Text = "";
                this.temat.Text = "Fwd  " + temat;
            }
            else
            {
                htmlEditor.Navigate("about:blank");
            }
            htmlEditor.Document.Encoding = "utf-8";

            m_htmlDoc = htmlEditor.Document.DomDocument as IHTMLDocument2;
            m_htmlDoc.designMode = "on";

            panel.Panel2.Controls.Add(this.htmlEditor);
            panel.Panel2MinSize = 296;
            htmlEditor.BringToFront();
        }

        /// <summary>
        /// Returns true only when the immediate parent folder of path equals folder, after both are
        /// made absolute, trailing separators are dropped and case is ignored. An empty folder
        /// means the current directory. With folder C:\App: C:\App\x.pdf is true, C:\App\sub\x.pdf
        /// is false, and C:\App\..\x.pdf resolves to C:\x.pdf and is false. A path whose parent is
        /// null (a root) gives false.
        /// </summary>
        private static bool IsInFolder(string folder, string path)
        {
            char[] sep = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            string baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder).TrimEnd(sep);
            string parent = Path.GetDirectoryName(Path.GetFullPath(path));
            if (parent == null) return false;
            return string.Equals(parent.TrimEnd(sep), baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// When no text is selected, the caret is moved to the character index computed from the
        /// click's X position as X*10/68. A click at X = 34 gives 340/68 = 5. An existing selection
        /// is left alone.
        /// </summary>
        void do_MouseDown(object sender, MouseEventArgs e)
        {
            if (((TextBox)sender).SelectionLength == 0)
            {
                ((TextBox)sender).SelectionStart = (e.X * 10) / 68;
                ((TextBox)sender).SelectionLength = 0;
            }
        }

        /// <summary>
        /// Splits the box text on ';' and skips empty parts, so a trailing ';' is accepted. Each
        /// remaining part must be a whole address, optionally wrapped in angle brackets: letters,
        /// digits, '_', '.' or '-' before '@', then one or more labels of at least two characters
        /// each ending in a dot, then a top-level part of two or more letters, with case ignored.
        /// Parts are not trimmed, so a space after ';' fails. A failing part only produces a
        /// message, and the text and focus stay as they are.
        /// </summary>
        void do_Leave(object sender, EventArgs e)
        {
            string sOldMailAddress = ((TextBox)sender).Text.ToString();
            string[] MailAddress = sOldMailAddress.Split(';');
            foreach (string m in MailAddress)
            {
                if (!string.IsNullOrEmpty(m))
                {
                    if (!new Regex("^(([_.0-9a-z-]+@([0-9a-z][0-9a-z-]+\\.)+[a-z]{2,})|(<[_.0-9a-z-]+@([0-9a-z][0-9a-z-]+\\.)+[a-z]{2,}>))$", RegexOptions.IgnoreCase).IsMatch(m))
                    {
                        Messages.ShowMessage(m + "   adres jest niepoprawny", "Komunikat", MessageBoxButtons.OK);
                    }
                }
            }
        }

        /// <summary>
        /// Gathers GIF, JPG, JPEG, PNG and ICO files from the folder by upper-cased extension, and
        /// does nothing if the folder is missing. For each file that still exists, a combo item
        /// carrying image index i is added. The box goes onto Panel2 only if at least one image was
        /// loaded.
        /// </summary>
        private void ReadEmoticony(string path)
        {
            DirectoryInfo dInfo = new DirectoryInfo(path);
            if (!dInfo.Exists)
                return;
            string sExtension = "";
            foreach (FileInfo fi in dInfo.GetFiles())
            {
                sExtension = Path.GetExtension(fi.Name).ToUpper();
                if (sExtension == ".GIF" || sExtension == ".JPG" || sExtension == ".JPEG" || sExtension == ".PNG" || sExtension == ".ICO")
                {
                    pathEmot.Add(Path.Combine(fi.DirectoryName.ToString(), fi.Name.ToString()));
                    pathEmotText.Add(Path.GetFileNameWithoutExtension(fi.Name));
                }
            }
            if (pathEmot.Count == 0) return;

            comboBoxEmot = new ComboBoxEx();
            comboBoxEmot.ImageList = new ImageList();

            for (int i = 0; i < pathEmot.Count; i++)
            {
                if (File.Exists(pathEmot[i]))
                {
                    // The bitmap is copied and the original disposed, so the ImageList keeps its
                    // own copy and the file handle opened by the file-based Bitmap is released.
                    using (Bitmap bmp = new Bitmap(pathEmot[i]))
                    {
                        comboBoxEmot.ImageList.Images.Add(new Bitmap(bmp));
                    }
                    comboBoxEmot.Items.Add(new ComboBoxExItem(pathEmotText[i], i));
                }
            }
            if (comboBoxEmot.ImageList.Images.Count > 0)
            {
                comboBoxEmot.Location = new System.Drawing.Point(630, 2);
                comboBoxEmot.Size = new Size(130, 22);
                comboBoxEmot.Font = new Font("Microsoft Sans Serif", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                comboBoxEmot.BackColor = System.Drawing.SystemColors.ControlLight;
                comboBoxEmot.DropDownStyle = ComboBoxStyle.DropDownList;

                if (panel.Name == "WEBHTML")
                {
                    comboBoxEmot.Location = new System.Drawing.Point(630, 15);
                    panel.Panel2.Controls.Add(comboBoxEmot);
                }
                else
                {
                    comboBoxEmot.Location = new System.Drawing.Point(768, 0);
                    panel.Panel2.Controls.Add(comboBoxEmot);
                    comboBoxEmot.BringToFront();
                }

                // Index 0 is selected before the handler is attached, so building the box does not
                // insert an image into an editor that does not exist yet.
                comboBoxEmot.SelectedIndex = 0;
                comboBoxEmot.SelectedIndexChanged += new EventHandler(comboBoxEmot_SelectedIndexChanged);
            }
            /* **  EMOTIKONY  *************************************************************************/

        }

        /// <summary>
        /// Copies the selected entry's address into the first empty box from do1 to do5. Boxes that
        /// already hold text are never overwritten, and when all five are filled the double-click
        /// does nothing. A click outside any row leaves SelectedIndex at -1 and returns.
        /// </summary>
        private void listBook_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (listBook.SelectedIndex == -1) return;
            if (string.IsNullOrEmpty(do1.Text))
            {
                do1.Text = listBookEmail[listBook.SelectedIndex].ToString();
                return;
            }
            if (string.IsNullOrEmpty(do2.Text))
            {
                do2.Text = listBookEmail[listBook.SelectedIndex].ToString();
                return;
            }
            if (string.IsNullOrEmpty(do3.Text))
            {
                do3.Text = listBookEmail[listBook.SelectedIndex].ToString();
                return;
            }
            if (string.IsNullOrEmpty(do4.Text))
            {
                do4.Text = listBookEmail[listBook.SelectedIndex].ToString();
                return;
            }
            if (string.IsNullOrEmpty(do5.Text))
            {
                do5.Text = listBookEmail[listBook.SelectedIndex].ToString();
            }
        }


        /// <summary>
        /// Inserts the chosen image as an img element at the caret, with the local file path as its
        /// source. SelectAll then Unselect drops the selection left around the new image. The
        /// editor's parent is hidden and shown again around the focus calls, so typing continues in
        /// the editor. Choosing the same item again does not fire this event.
        /// </summary>
        private void comboBoxEmot_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_htmlDoc.execCommand("InsertImage", false, pathEmot[comboBoxEmot.SelectedIndex]);
            m_htmlDoc.execCommand("SelectAll", false, null);
            m_htmlDoc.execCommand("Unselect", false, null);
            htmlEditor.Parent.Visible = false;
            htmlEditor.Focus();
            htmlEditor.Document.Focus();
            htmlEditor.Document.Body.Focus();
            htmlEditor.Parent.Visible = true;
        }

        /// <summary>
        /// Draws one row of listBook or listZal. Index -1, which arrives for an empty list, draws
        /// nothing. A selected row gets a WhiteSmoke fill, a 3D border and RoyalBlue text while
        /// defIndex is -1. Other rows alternate by index: even rows are Snow and odd rows
        /// GhostWhite, so row 3 is GhostWhite, and their text is black.
        /// </summary>
        void listZal_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index == -1)
                return;
            ListBox ls = (ListBox)sender;
            string s = ls.Items[e.Index].ToString();
            if ((e.State & DrawItemState.Selected) != 0)
            {
                e.Graphics.FillRectangle(brushSelectColor, e.Bounds);
                ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);

                if (defIndex == -1)
                {
                    e.Graphics.DrawString(s, e.Font, brush_fontSelect, e.Bounds);
                }
                else
                {
                    e.Graphics.DrawString(s, e.Font, brush_font, e.Bounds);
                }
            }
            else
            {
                if (e.Index % 2 == 0)
                {
                    e.Graphics.FillRectangle(brushBackColor1, e.Bounds);
                }
                else
                {
                    e.Graphics.FillRectangle(brushBackColor2, e.Bounds);
                }
                e.Graphics.DrawString(s, e.Font, brush_font, e.Bounds);
            }
        }

        /// <summary>
        /// Lets the user pick any file and lists it with a size label. Here 1,024,000 bytes or more
        /// counts as MB, so exactly 1,024,000 shows "1 MB". The full path is appended to
        /// listZal_path at the same index. The same file can be added more than once.
        /// </summary>
        private void saveListZal_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = "Pliki|*.*";
            openFileDialog1.Title = "Wybierz plik - załącznik.";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (File.Exists(openFileDialog1.FileName))
                {
                    FileInfo info = new FileInfo(openFileDialog1.FileName);
                    if (info.Length >= 1024000)
                    {
                        this.listZal.Items.Add(Path.GetFileName(openFileDialog1.FileName) + "  " + ((info.Length) / 1024000).ToString() + " MB");
                    }
                    else
                    {
                        this.listZal.Items.Add(Path.GetFileName(openFileDialog1.FileName) + "  " + ((info.Length) / 1024).ToString() + " kB");
                    }
                    listZal_path.Add(openFileDialog1.FileName);
                }
                else
                {
                    Messages.ShowMessage("Nie został wybrany żaden plik.", "Komunikat", MessageBoxButtons.OK);
                }
            }
        }

        private void showListZal_Click(object sender, EventArgs e)
        {
            if (listZal.SelectedIndex == -1) return;

            // Opens the stored path through Process.Start, which hands it to the program linked to
            // its type. This relies on listZal_path matching listZal by index.
            System.Diagnostics.Process.Start(listZal_path[listZal.SelectedIndex]);
        }

        private void usunListZal_Click(object sender, EventArgs e)
        {
            if (listZal.SelectedItem == null) return;
            // The question shows the row text up to its first double space, so "a.pdf  12 kB"
            // shows "a.pdf". Every row added here has that double space before its size.
            if (Messages.ShowMessage("Czy skasować załącznik " + listZal.SelectedItem.ToString().Substring(0, listZal.SelectedItem.ToString().IndexOf("  ")) + "  ?", "Komunikat", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // The path is removed first, while SelectedIndex still points at the row, because
                // removing the list item changes the selection.
                listZal_path.RemoveAt(listZal.SelectedIndex);
                listZal.Items.RemoveAt(listZal.SelectedIndex);
            }
            
        }


        /// <summary>
        /// Empties the recipient boxes, the subject and the attachment lists, and builds a new
        /// editor. Attachment files on disk are not deleted, and the address book is kept. is_dane
        /// and html_text are not reset, so htmlEditor_Navigated1 shows whatever the last loading
        /// call left, or the template when is_dane is false.
        /// </summary>
        public void ClearMail()
        {
            do1.Text = "";
            do2.Text = "";
            do3.Text = "";
            do4.Text = "";
            do5.Text = "";
            temat.Text = "";
            listZal.Items.Clear();
            listZal_path.Clear();

            if (htmlEditor != null)
            {
                htmlEditor.Dispose();
                htmlEditor = null;
                Thread.Sleep(20);
            }
            htmlEditor = new WebBrowser();
            htmlEditor.ScriptErrorsSuppressed = true;
            htmlEditor.Dock = DockStyle.Fill;
            htmlEditor.Name = "htmlEditor";
            htmlEditor.BackColor = Color.Bisque;
            htmlEditor.Navigate("about:blank");
            htmlEditor.Navigated += new WebBrowserNavigatedEventHandler(htmlEditor_Navigated1);
            m_htmlDoc = htmlEditor.Document.DomDocument as IHTMLDocument2;
            m_htmlDoc.designMode = "on";
            htmlEditor.Document.Encoding = "utf-8";
            panel.Panel2.Controls.Add(htmlEditor);
            htmlEditor.BringToFront();
        }

        /// <summary>
        /// Reads the account row for the grid cell "id_email". If the row is missing or the read
        /// fails, it shows a message and returns without saving. Otherwise it stores the current
        /// message as a draft in category "Robocze" through SaveMail and closes the control,
        /// whatever SaveMail returns.
        /// </summary>
        public void WorkMail()
        {
            
            EASendMail.SmtpMail oMail;
            EASendMail.SmtpClient oSmtp;

            oMail = new EASendMail.SmtpMail("YOUR-EASENDMAIL-LICENSE-CODE");   
            oSmtp = new EASendMail.SmtpClient();

            long id_email = 0;
            long.TryParse(panel.SpecMasterPanel.ControlPanelController.GetCellValue("id_email").ToString(), out id_email);

            bool EnableSsl = false;
            bool AuthType = true;
            int port_w = 0;

            using (IDbCommand cmd = DbFactory.GetCommand("SELECT  serwer_w, email, paswd, ssl_w, authtype_w, protocol_w, port_w FROM iksys.email where id=:id "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id", id_email));
                try
                {
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            string serwer_w = dr[0].ToString();
                            string email = dr[1].ToString();
                            string paswd = dr[2].ToString();
                            // bool.TryParse accepts only "True" or "False", in any case. Any other
                            // column text, such as "t" or "1", sets the flag to false, and this
                            // overrides AuthType's starting value of true.
                            bool.TryParse(dr[3].ToString(), out EnableSsl);
                            bool.TryParse(dr[4].ToString(), out AuthType);
                            string protocol_w = dr[5].ToString();
                            int.TryParse(dr[6].ToString(), out port_w);
                        }
                        else
                        {
                            Messages.ShowMessage("Brak wybranego konta email.", "Komunikat", MessageBoxButtons.OK);
                            return;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.email", true);
                    return;
                }
            }



            SaveMail("Robocze");

            panel.MyControl.CloseControl();
        }

        /// <summary>
        /// Checks that the account exists and that at least one recipient is given, then tests each
        /// address before saving the message to category "Wychodzące". It returns false on a
        /// missing account, no recipients, or a rejected address. Otherwise it returns SaveMail's
        /// result.
        /// </summary>
        private bool SendMailSave()
        {
            bool result = false;
            SmtpMail oMail;
            EASendMail.SmtpClient oSmtp ;
            oMail = new EASendMail.SmtpMail("YOUR-EASENDMAIL-LICENSE-CODE");
            oSmtp = new EASendMail.SmtpClient();
            
            long id_email = 0;
            long.TryParse(panel.SpecMasterPanel.ControlPanelController.GetCellValue("id_email").ToString(), out id_email);

            string or_my_addres = "";
            bool EnableSsl = false;
            bool AuthType = true;
            int port_w = 0;

            using (IDbCommand cmd = DbFactory.GetCommand("SELECT  serwer_w, email, paswd, ssl_w, authtype_w, protocol_w, port_w FROM iksys.email where id=:id "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id", id_email));
                try
                {
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            string serwer_w = dr[0].ToString();
                            or_my_addres = dr[1].ToString();
                            string paswd = dr[2].ToString();
                            bool.TryParse(dr[3].ToString(), out EnableSsl);
                            bool.TryParse(dr[4].ToString(), out AuthType);
                            string protocol_w = dr[5].ToString();
                            int.TryParse(dr[6].ToString(), out port_w);
                        }
                        else
                        {
                            Messages.ShowMessage("Brak wybranego konta email.", "Komunikat", MessageBoxButtons.OK);
                            return result;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.email", true);
                    return result;
                }
            }

            // The sender is the e-mail address stored on the account row.
            oMail.From = new EASendMail.MailAddress(or_my_addres);

            string mailDo1 = do1.Text;
            string mailDo2 = do2.Text;
            string mailDo3 = do3.Text;
            string mailDo4 = do4.Text;
            string mailDo5 = do5.Text;
            // Each non-empty box gets a trailing ';', so do1 "A", do2 "" and do3 "B" give "A;B;".
            // A box that already holds a ';' list passes through as it is.
            string adresDo1 = string.IsNullOrEmpty(mailDo1) ? "" : mailDo1 + ";";
            string adresDo2 = string.IsNullOrEmpty(mailDo2) ? "" : mailDo2 + ";";
            string adresDo3 = string.IsNullOrEmpty(mailDo3) ? "" : mailDo3 + ";";
            string adresDo4 = string.IsNullOrEmpty(mailDo4) ? "" : mailDo4 + ";";
            string adresDo5 = string.IsNullOrEmpty(mailDo5) ? "" : mailDo5 + ";";
            string adresy = adresDo1 + adresDo2 + adresDo3 + adresDo4 + adresDo5;
            if (string.IsNullOrEmpty(adresy))
            {
                Messages.ShowMessage("Konto mailowe Do nie zostało określone. Uzupełnij.", "Komunikat", MessageBoxButtons.OK);
                return result;
            }

            // Each address is added to oMail.To, so the list grows, and TestRecipients is called
            // with a null server. An SmtpServerException is ignored and the loop goes on. Any
            // other exception shows the whole To list gathered so far with a letter naming its
            // kind, and returns false.
            foreach (string adres in adresy.Split(';'))
            {
                if (!string.IsNullOrEmpty(adres))
                {
                    try
                    {
                        oMail.To.Add(new EASendMail.MailAddress(adres));
                        EASendMail.SmtpServer oServer = null;
                        oSmtp.TestRecipients(oServer, oMail);
                    }
                    catch (EASendMail.SmtpTerminatedException ex)
                    {
                        Messages.ShowMessage(oMail.To?.ToString() + "  Adres jest niepoprawny (a) ! \n\n" + ex.Message, "Komunikat", MessageBoxButtons.OK);
                        return result;
                    }
                    catch (EASendMail.SmtpServerException)
                    {
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Messages.ShowMessage(oMail.To?.ToString() + "  Adres jest niepoprawny (c) ! \n\n" + ex.Message, "Komunikat", MessageBoxButtons.OK);
                        return result;
                    }
                    catch (Win32Exception ex)
                    {
                        Messages.ShowMessage(oMail.To?.ToString() + "  Adres jest niepoprawny (d) ! \n\n" + ex.Message, "Komunikat", MessageBoxButtons.OK);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowMessage(oMail.To?.ToString() + "  Adres jest niepoprawny (e) ! \n\n" + ex.Message, "Komunikat", MessageBoxButtons.OK);
                        return result;
                    }
                }
            }

            // SaveMail builds its own SmtpMail from the same boxes, so only the outcome of these
            // checks carries over.
            return SaveMail("Wychodzące");
        }

        /// <summary>
        /// Stores the composed message as a new poczta row in the category named by wych_rob. For
        /// every attachment it adds a file_annex row and a file_annex_spec row linking that file to
        /// the message. It returns true only when every step succeeds. Any failure shows an error
        /// and returns false, and rows inserted before that point are not undone here.
        /// </summary>
        private bool SaveMail(string wych_rob)
        {
            bool result = false;
            if (string.IsNullOrEmpty(temat.Text))
            {
                temat.Text = "";
            }

            // A subject beginning with "Re ", such as the "Re  " set by SendMailOdp, marks the
            // currently selected poczta row with icolor2 6 and refreshes that grid row. An update
            // error is only shown, and saving continues.
            if (temat.Text.StartsWith("Re "))
            {
                object ob = panel.SpecMasterPanel.ControlPanelController.GetCellValue("id");
                int icolor2 = 6;
                if (ob is long)
                {
                    long id_poczta_odp = (long)ob;
                    using (IDbCommand cmd = DbFactory.GetCommand("UPDATE poczta SET  icolor2=:icolor2 WHERE id=:id"))
                    {
                        cmd.Parameters.Add(DbFactory.GetDataParameter("id", id_poczta_odp));
                        cmd.Parameters.Add(DbFactory.GetDataParameter("icolor2", icolor2));
                        try
                        {
                            cmd.ExecuteNonQuery();
                            panel.SpecMasterPanel.ControlPanelController.RefreshRecord(new long[] { id_poczta_odp });
                        }
                        catch (Exception ex)
                        {
                            Messages.ShowError(ex.Message, "Błąd przy UPDATE poczta icolor2", true);
                        }
                        finally
                        {
                            cmd.Parameters.Clear();
                        }
                    }
                }
            }

            SmtpMail oMail = new EASendMail.SmtpMail("YOUR-EASENDMAIL-LICENSE-CODE");

            long id_email = 0;
            long.TryParse(panel.SpecMasterPanel.ControlPanelController.GetCellValue("id_email").ToString(), out id_email);

            string or_my_addres = "";
            bool EnableSsl = false;
            bool AuthType = true;
            int port_w = 0;

            using (IDbCommand cmd = DbFactory.GetCommand("SELECT  serwer_w, email, paswd, ssl_w, authtype_w, protocol_w, port_w FROM iksys.email where id=:id "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id", id_email));
                try
                {
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            string serwer_w = dr[0].ToString();
                            or_my_addres = dr[1].ToString();
                            string paswd = dr[2].ToString();
                            bool.TryParse(dr[3].ToString(), out EnableSsl);
                            bool.TryParse(dr[4].ToString(), out AuthType);
                            string protocol_w = dr[5].ToString();
                            int.TryParse(dr[6].ToString(), out port_w);
                        }
                        else
                        {
                            Messages.ShowMessage("Brak wybranego konta email.", "Komunikat", MessageBoxButtons.OK);
                            return result;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.email", true);
                    return result;
                }
            }

            // Reset clears the new message before the sender is set.
            oMail.Reset();
            oMail.From = new EASendMail.MailAddress(or_my_addres);

            string mailDo1 = do1.Text;
            string mailDo2 = do2.Text;
            string mailDo3 = do3.Text;
            string mailDo4 = do4.Text;
            string mailDo5 = do5.Text;
            string adresDo1 = string.IsNullOrEmpty(mailDo1) ? "" : mailDo1 + ";";
            string adresDo2 = string.IsNullOrEmpty(mailDo2) ? "" : mailDo2 + ";";
            string adresDo3 = string.IsNullOrEmpty(mailDo3) ? "" : mailDo3 + ";";
            string adresDo4 = string.IsNullOrEmpty(mailDo4) ? "" : mailDo4 + ";";
            string adresDo5 = string.IsNullOrEmpty(mailDo5) ? "" : mailDo5 + ";";

            // The recipients are assigned as one ';'-joined string, for example "A;B;".
            oMail.To = adresDo1 + adresDo2 + adresDo3 + adresDo4 + adresDo5;

            oMail.Subject = temat.Text;

            oMail.Charset = "utf-8";

            // The editor body is wrapped in an html skeleton whose title is the subject and whose
            // meta tag names the charset. ImportHtml with ImportLocalPictures brings in local
            // pictures the HTML refers to, such as inserted emoticon files, and takes the local
            // application path as its base folder.
            string contents = m_htmlDoc.body.innerHTML;
            string contentHtml = String.Format("<html><title>{0}</title><meta HTTP-EQUIV=\"Content-Type\" Content=\"text-html; charset={1}\"><META content=\"MSHTML 6.00.2900.2769\" name=GENERATOR><body>", oMail.Subject, oMail.Charset);
            contents = contents.Insert(0, contentHtml);
            contents += "</body></html>";

            oMail.ImportHtml(contents, LocalAppPathProvider.GetLocalPath(), ImportHtmlBodyOptions.ImportLocalPictures);

            // potw mirrors the read-receipt box and is stored in column potwierdzenie.
            bool potw = false;
            if (CheckBox1.Checked)
            {
                potw = true;
            }

            // Attachments are taken by index from listZal_path, up to listZal's row count. jescz
            // becomes true when there is at least one. sciezka joins their paths with ';', so two
            // files give "p1;p2".
            bool jescz = false;
            string sciezka = "";
            int all_zal = listZal.Items.Count;
            for (int i = 0; i < all_zal; i++)
            {
                jescz = true;
                oMail.AddAttachment(listZal_path[i].ToString());
                if (i > 0) sciezka += ";";
                sciezka += listZal_path[i].ToString();
            }

            long id_user = 0;
            // The user's id comes from iksys.users by login name. If no row matches, the main form
            // is closed and false is returned.
            using (IDbCommand cmd = DbFactory.GetCommand("SELECT id,real_name,osoba,path_spooler,drugie_haslo FROM iksys.users WHERE user_name=:user_name"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("user_name", UserDataProvider.UserLogin));
                try
                {
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            long.TryParse(dr[0].ToString(), out id_user);
                        }
                        else
                        {
                            Messages.ShowMessage("Brak użytkownika " + UserDataProvider.UserLogin + "   w tabeli użytkowników USERS", "Komunikat", MessageBoxButtons.OK);
                            Program.MainForm.Close();
                            return result;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy czytaniu iksys.users", true);
                    return result;
                }
            }

            // Gives 0 when the account has no category with that name.
            id_email_kat_wychodzace = ReadIdEmailKat(id_email, wych_rob);

            long id_poczta = 0;
            // The message id is taken from the sequence before the insert, so the attachment links
            // below can point to it. It stays 0 if no row comes back.
            using (IDbCommand cmd = DbFactory.GetCommand("SELECT nextval('poczta_id_seq')"))
            {
                try
                {
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read())
                        {
                            long.TryParse(dr[0].ToString(), out id_poczta);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy  SELECT nextval('poczta_id_seq')", true);
                    return result;
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }

            using (IDbCommand cmd = DbFactory.GetCommand("INSERT INTO poczta (id, id_email, od, temat, data, zalaczniki, id_email_kat, dane, zalacznik, potwierdzenie ) VALUES( :id_poczta, :id_email, :od, :temat, :data, :zalaczniki, :id_email_kat, :dane, :zalacznik, :potwierdzenie )"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_poczta", id_poczta));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_email", id_email));
                // Column od receives the recipient list string.
                cmd.Parameters.Add(DbFactory.GetDataParameter("od", oMail.To.ToString()));
                cmd.Parameters.Add(DbFactory.GetDataParameter("temat", oMail.Subject));
                cmd.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
                cmd.Parameters.Add(DbFactory.GetDataParameter("zalaczniki", sciezka));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_email_kat", id_email_kat_wychodzace));
                // dane receives EncodedContent, the encoded message bytes. SendMailOdp and
                // SendMailDal later load these bytes back with Mail.Load.
                cmd.Parameters.Add(DbFactory.GetDataParameter("dane", oMail.EncodedContent));
                cmd.Parameters.Add(DbFactory.GetDataParameter("zalacznik", jescz));
                cmd.Parameters.Add(DbFactory.GetDataParameter("potwierdzenie", potw));
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy INSERT poczta", true);
                    return result;
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }

            // Each attachment file is read whole into memory and stored in file_annex, with an
            // empty path, the current user and the current time. A file_annex_spec row then ties
            // it to table "poczta" and id_poczta. Each id comes from its own sequence before its
            // insert.
            all_zal = listZal.Items.Count;
            for (int i = 0; i < all_zal; i++)
            {
                Byte[] doc1 = null;
                using (BinaryReader binReader = new BinaryReader(
                   new System.IO.FileStream(listZal_path[i].ToString(), FileMode.Open, FileAccess.Read)))
                {
                    long length = new System.IO.FileInfo(listZal_path[i].ToString()).Length;
                    doc1 = binReader.ReadBytes((int)length);
                }

                long id_zal = 0;
                using (IDbCommand cmd = DbFactory.GetCommand("SELECT nextval('file_annex_id_seq')"))
                {
                    try
                    {
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                long.TryParse(dr[0].ToString(), out id_zal);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy  SELECT nextval('file_annex_id_seq')", true);
                        return result;
                    }
                    finally
                    {
                        cmd.Parameters.Clear();
                    }
                }

                using (IDbCommand cmd = DbFactory.GetCommand("INSERT INTO file_annex ( id, data, id_users, path, filename, extension, filedate, data_create, dane) VALUES( :id, :data, :id_users, :path, :filename, :extension, :filedate, :data_create, :dane )"))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id", id_zal));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("data", DateTime.Now));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_users", id_user));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("path", ""));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("filename", Path.GetFileNameWithoutExtension(listZal_path[i].ToString())));
                    if (Path.GetExtension(listZal_path[i]).Length > 0)
                    {
                        // The extension is stored without its dot, so "report.pdf" gives "pdf",
                        // and a name with no extension gives "".
                        cmd.Parameters.Add(DbFactory.GetDataParameter("extension", Path.GetExtension(listZal_path[i]).Substring(1)));
                    }
                    else
                    {
                        cmd.Parameters.Add(DbFactory.GetDataParameter("extension", ""));
                    }
                    cmd.Parameters.Add(DbFactory.GetDataParameter("filedate", DateTime.Now));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("data_create", DateTime.Now));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("dane", doc1));

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy INSERT file_annex .", true);
                        return result;
                    }
                    finally
                    {
                        cmd.Parameters.Clear();
                    }
                }

                long id_spec = 0;
                using (IDbCommand cmd = DbFactory.GetCommand("SELECT nextval('file_annex_spec_id_seq')"))
                {
                    try
                    {
                        using (IDataReader dr = cmd.ExecuteReader())
                        {
                            if (dr.Read())
                            {
                                long.TryParse(dr[0].ToString(), out id_spec);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy czytaniu file_annex_spec_id_seq.", true);
                        return result;
                    }
                    finally
                    {
                        cmd.Parameters.Clear();
                    }
                }

                using (IDbCommand cmd = DbFactory.GetCommand(@" insert into file_annex_spec (  id,  id_file_annex,  name_table,  id_table )
                       values( :id, :id_file_annex, :name_table, :id_table ) "))
                {
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id", id_spec));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_file_annex", id_zal));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("name_table", "poczta"));
                    cmd.Parameters.Add(DbFactory.GetDataParameter("id_table", id_poczta));

                    try
                    {
                        cmd.ExecuteNonQuery();
                    }
                    catch (Exception ex)
                    {
                        Messages.ShowError(ex.Message, "Błąd przy dodawaniu rekordu file_annex_spec.", true);
                        return result;
                    }
                    finally
                    {
                        cmd.Parameters.Clear();
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Starts sending. An empty subject prompts the user: Yes puts focus on the subject and
        /// stops, and No carries on with an empty subject. If SendMailSave fails, the user is told
        /// and nothing else happens. Otherwise the account id is read from the form's
        /// ":AE28_id_email" view value, the control is closed, and SendM.SendMailRunW runs on a new
        /// thread. SendM receives only that id and the main form, not this control.
        /// </summary>
        public void SendMailRun() 
        {
            if (string.IsNullOrEmpty(temat.Text))
            {
                if (Messages.ShowMessage("TEMAT nie został wypełniony.  Uzupełnisz ? ", "Komunikat", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    temat.Focus();
                    return;
                }
                temat.Text = "";
            }

            panel.MyForm.StatusStip.HeaderText.Text = "Wysyłanie maila..............";

            if (!SendMailSave())
            {
                Messages.ShowMessage("Wysyłanie nie powiodło się , ponów działanie.", "Komunikat", MessageBoxButtons.OK); 
                return; 
            }

            long id_email = (long) panel.MyForm.ReadView(":AE28_id_email", 0);
            SendM a = new SendM(id_email, panel.MyForm);
            panel.MyControl.CloseControl(); // zamykam kontrolkę

            Thread thr = new Thread(new ThreadStart(a.SendMailRunW));
            // A new Thread is a foreground thread by default, so the process stays alive until
            // delivery returns.
            thr.Start();
           
        }

 

        /// <summary>
        /// Moves a poczta row into another category by setting id_email_kat. An error is shown and
        /// swallowed, so the caller gets no sign of failure.
        /// </summary>
        public static void SaveIdEmailKat(long id_poczta, long id_email_kat)
        {
            using (IDbCommand cmd = DbFactory.GetCommand("UPDATE poczta SET  id_email_kat=:id_email_kat WHERE id=:id"))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id", id_poczta));
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_email_kat", id_email_kat));
                try
                {
                    cmd.ExecuteNonQuery();
                } 
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy UPDATE poczta id_email_kat", true);
                    return ;
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }

        }

  
        /// <summary>
        /// Returns the id of the first iksys.email_kat row for the given account whose nazwa
        /// matches, for example the "Wychodzące" category when SaveMail is called from
        /// SendMailSave. It returns 0 when no row matches, when the id text does not parse, or
        /// after a shown query error.
        /// </summary>
        public static long ReadIdEmailKat(long id_email, string nazwa)
        {
            long id_email_kat = 0;
            using (IDbCommand cmd = DbFactory.GetCommand("SELECT id FROM iksys.email_kat WHERE id_email = :id_email and nazwa =:nazwa limit 1 "))
            {
                cmd.Parameters.Add(DbFactory.GetDataParameter("id_email", id_email));
                cmd.Parameters.Add(DbFactory.GetDataParameter("nazwa", nazwa));
                try
                {
                    using (IDataReader dr = cmd.ExecuteReader())
                    {
                        if (dr.Read()) 
                        {
                            long.TryParse(dr[0].ToString(), out id_email_kat);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Messages.ShowError(ex.Message, "Błąd przy   iksys.email_kat  " + nazwa, true);
                }
                finally
                {
                    cmd.Parameters.Clear();
                }
            }

            return id_email_kat;
        }

        #region  TOOLSTRIP

        /// <summary>
        /// Parses the font name out of the combo text: "[FontFamily: Name=Tahoma]" becomes
        /// "Tahoma]" after '=', then "Tahoma". The name is applied to the current selection.
        /// Disabling the editor's parent, focusing the editor, then enabling the parent again
        /// returns input focus to the editor, and every toolbar handler below repeats this.
        /// </summary>
        void toolStripComboBox1_EnhancedFontComboBox_SelectionIndexChanged(object sender, EventArgs e)
        {
            string selectedFontFamilyText = toolStripComboBox1.Text;
            selectedFontFamilyText = selectedFontFamilyText.Substring(selectedFontFamilyText.IndexOf('=') + 1);
            selectedFontFamilyText = selectedFontFamilyText.Substring(0, selectedFontFamilyText.Length - 1);

            m_htmlDoc.execCommand("fontname", false, selectedFontFamilyText);

            htmlEditor.Parent.Enabled = false;
            htmlEditor.Focus();
            htmlEditor.Parent.Enabled = true;
        }

        void toolStripComboBox2_SelectionIndexChanged(object sender, EventArgs e)
        {
            string selectedText = toolStripComboBox2.Text;
            // Sends the picked value "1" to "6" as the HTML font size of the selection.
            m_htmlDoc.execCommand("fontsize", false, selectedText);

            htmlEditor.Parent.Enabled = false;
            htmlEditor.Focus();
            htmlEditor.Parent.Enabled = true;
        }

        void toolStripColorComboBox_EnhancedComboBox_SelectionIndexChanged(object sender, EventArgs e)
        {
            // Takes the colour name out of text such as "Color [Red]". The part after '[' is
            // "Red]", and dropping the last character gives "Red", which becomes the foreground
            // colour of the selection.
            string selectedText = toolStripColorComboBox.Text;
            selectedText = selectedText.Substring(selectedText.IndexOf('[') + 1);
            selectedText = selectedText.Substring(0, selectedText.Length - 1);

            m_htmlDoc.execCommand("ForeColor", false, selectedText);

            htmlEditor.Parent.Enabled = false;
            htmlEditor.Focus();
            htmlEditor.Parent.Enabled = true;
        }

        void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Bold, Italic and Underline each switch their style on or off for the selection.
            m_htmlDoc.execCommand("Bold", false, null);

            htmlEditor.Parent.Enabled = false;
            htmlEditor.Focus();
            htmlEditor.Parent.Enabled = true;
        }

        void toolStripButton2_Click(object sender, EventArgs e)
        {
            m_htmlDoc.execCommand("Italic", false, null);

            htmlEditor.Parent.Enabled = false;
            htmlEditor.Focus();
            htmlEditor.Parent.Enabled = true;
        }

        void toolStripButton3_Click(object sender, EventArgs e)
        {
            m_htmlDoc.execCommand("Underline", false, null);

            htmlEditor.Parent.Enabled = false;
            htmlEditor.Focus();
            htmlEditor.Parent.Enabled = true;
        }

        void toolStripButton4_Click(object sender, EventArgs e)
        {
            // showUI true makes the browser open its own picture dialog, which supplies the image
            // source.
            m_htmlDoc.execCommand("InsertImage", true, null);

            htmlEditor.Parent.Enabled = false;
            htmlEditor.Focus();
            htmlEditor.Parent.Enabled = true;
        }

        void toolStripButton5_Click(object sender, EventArgs e)
        {
            // Undoes the last edit made in the design-mode document.
            m_htmlDoc.execCommand("Undo", false, null);

            htmlEditor.Parent.Enabled = false;
            htmlEditor.Focus();
            htmlEditor.Parent.Enabled = true;
        }

        void toolStripButton6_Click(object sender, EventArgs e)
        {
            // InsertOrderedList and InsertUnorderedList turn the paragraphs under the caret or
            // selection into a numbered or bulleted list.
            m_htmlDoc.execCommand("InsertOrderedList", false, null);

            htmlEditor.Parent.Enabled = false;
            htmlEditor.Focus();
            htmlEditor.Parent.Enabled = true;
        }

        void toolStripButton7_Click(object sender, EventArgs e)
        {
            m_htmlDoc.execCommand("InsertUnorderedList", false, null);

            htmlEditor.Parent.Enabled = false;
            htmlEditor.Focus();
            htmlEditor.Parent.Enabled = true;
        }

        /// <summary>
        /// Navigated handler that replaces the body with a single empty div holding a non-breaking
        /// space and a line break.
        /// </summary>
        void htmlEditor_Navigated(Object sender, WebBrowserNavigatedEventArgs e)
        {
            StringBuilder html_text = new StringBuilder();

            html_text.Append("<div>&nbsp;<BR></div>");

            m_htmlDoc.body.innerHTML = html_text.ToString();
        }

        #endregion

      

        /// <summary>
        /// Walks every subkey under the machine-wide Uninstall key. Entries that have both
        /// DisplayName and InstallLocation are gathered as "name - location" lines, shown in a
        /// message box and returned. The result is null if no entry qualifies, and a subkey that
        /// throws while being read is skipped.
        /// </summary>
        private string Getinstalledsoftware()
        {
            string displayName = null;
            const string registryKeyPath = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey baseRegistryKey = Registry.LocalMachine.OpenSubKey(registryKeyPath))
            {
                foreach (string subKeyName in baseRegistryKey.GetSubKeyNames())
                {
                    using (RegistryKey subKey = baseRegistryKey.OpenSubKey(subKeyName))
                    {
                        try
                        {
                            if (subKey.GetValue("DisplayName") != null && subKey.GetValue("InstallLocation") != null)
                            {

                                displayName += subKey.GetValue("DisplayName")?.ToString() + " - " + subKey.GetValue("InstallLocation")?.ToString() + "\n";
                            }
                        }
                        catch (Exception)
                        {
                            continue;
                        }
                    }
                }

                Messages.ShowMessage(displayName, "Komunikat", MessageBoxButtons.OK);
                return displayName;
            }
        }
    }
}
