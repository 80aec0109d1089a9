/*
 * Builds a print-options dialog in code, loads it from the EdenPrinterSettings singleton and a
 * MyPrinter, and writes the user's choices back to both on OK. ShowParam keeps the printer and the
 * main panel in static fields, builds the groups, fills them through OpcjeDrukarki_SET and shows
 * the form modally. The button handlers read the controls back by their Name strings and by the
 * radio button stored in each group's Tag. The OK path stores page range, scale, copies and
 * orientation, calls prnImage, then stores the graphics flags so cmdOpcjeAdd can load or drop the
 * logo, paper and extra graphics images. Radiobutton2 and GroupBox2 create controls from
 * ColumnParams, and Radiobutton2 keeps its parent's Tag pointing at a button of the group.
 */
using System;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Syncfusion.Drawing;
using Eden.Src.Algors;
using System.Drawing;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls
{
	public static class MyPrinterParam
	{
		/// <summary>
		/// Static state shared by ShowParam and the click handlers, so ShowParam must run first.
		/// Each call replaces these fields, and the handlers always work on the dialog built most
		/// recently.
		/// </summary>
		static MyPrinter myPrinter;
		static Form form;
		/// <summary>
		/// Root panel filling the form. Every later lookup starts from its Controls collection,
		/// using the group names as keys.
		/// </summary>
		static GradientPanel ctrlP;
		static Syncfusion.Windows.Forms.ButtonAdv buttonAdv1;
		static Syncfusion.Windows.Forms.ButtonAdv buttonAdv2;
		static Syncfusion.Windows.Forms.ButtonAdv buttonAdv3;

		/// <summary>
		/// Builds the whole dialog, loads current values, and blocks in ShowDialog until OK or
		/// Cancel closes the form. The form is disposed right after, so the controls cannot be used
		/// once this returns.
		/// </summary>
		public static void ShowParam(MyPrinter printer)
		{
			myPrinter = printer;
			form = new Form();
			// Layout is suspended while the controls are added and resumed after the panel joins
			// the form.
			form.SuspendLayout();

			// Only used to place and size the three buttons. For example, Height 400 puts them at
			// y 360, and Width 600 gives widths of 100 (600 / 6) and 120 (600 / 5).
			System.Drawing.Size resolution = new System.Drawing.Size(600, 400);

			ctrlP = new GradientPanel();
			ctrlP.BorderColor = System.Drawing.Color.Black;
			ctrlP.BorderSingle = ButtonBorderStyle.None;
			ctrlP.Dock = DockStyle.Fill;
			ctrlP.Text = "Parametry drukowania";
			ctrlP.BackgroundColor = new BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, Color.PaleGoldenrod, Color.NavajoWhite);
			ctrlP.BackgroundColor = new BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, Color.LemonChiffon, Color.Khaki);
			// The font size is divided by the layout scale factor. With a Height factor of 1.25,
			// 9.75 becomes 7.8 points.
			ctrlP.Font = new Font("Microsoft Sans Serif", 9.75f / LayoutHelper.ScaleFactor.Height, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));

			buttonAdv1 = new Syncfusion.Windows.Forms.ButtonAdv();
			buttonAdv1.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
			buttonAdv1.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.Office2010;
			buttonAdv1.ComboEditBackColor = Color.Empty;
			buttonAdv1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			buttonAdv1.IsMouseDown = false;
			// OK sits at x 320 to 420 and Cancel at x 430 to 530, on the same row 40 pixels above
			// the nominal bottom.
			buttonAdv1.Location = new System.Drawing.Point(320, resolution.Height - 40);
			buttonAdv1.Name = "buttonAdv1";
			buttonAdv1.Size = new System.Drawing.Size(resolution.Width / 6, 23);
			buttonAdv1.Text = "&OK";
			buttonAdv1.UseVisualStyle = true;
			buttonAdv1.Click += new System.EventHandler(OpcjeDrukarki_OK);
			ctrlP.Controls.Add(buttonAdv1);

			buttonAdv2 = new Syncfusion.Windows.Forms.ButtonAdv();
			buttonAdv2.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
			buttonAdv2.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.Office2010;
			buttonAdv2.ComboEditBackColor = Color.Empty;
			buttonAdv2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			buttonAdv2.IsMouseDown = false;
			buttonAdv2.Location = new System.Drawing.Point(430, resolution.Height - 40);
			buttonAdv2.Name = "buttonAdv1";
			buttonAdv2.Size = new System.Drawing.Size(resolution.Width / 6, 23);
			buttonAdv2.Text = "&Anuluj";
			buttonAdv2.UseVisualStyle = true;
			buttonAdv2.Click += new System.EventHandler(OpcjeDrukarki_NO);
			ctrlP.Controls.Add(buttonAdv2);

			buttonAdv3 = new Syncfusion.Windows.Forms.ButtonAdv();
			buttonAdv3.Appearance = Syncfusion.Windows.Forms.ButtonAppearance.Metro;
			buttonAdv3.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.Office2010;
			buttonAdv3.ComboEditBackColor = Color.Empty;
			buttonAdv3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			buttonAdv3.IsMouseDown = false;
			// The printer-settings button is at the left edge, x 25 to 145.
			buttonAdv3.Location = new System.Drawing.Point(25, resolution.Height - 40);
			buttonAdv3.Name = "buttonAdv1";
			buttonAdv3.Size = new System.Drawing.Size(resolution.Width / 5, 23);
			buttonAdv3.Text = "&Ustawienia drukarki";
			buttonAdv3.UseVisualStyle = true;
			buttonAdv3.Click += new System.EventHandler(OpcjeDrukarki_UD);
			ctrlP.Controls.Add(buttonAdv3);



            // Zakres stron ------------------------
			GroupBox2 GroupBox_ZakresStron = new GroupBox2(
				new ColumnParams { MappingName = "ZakresStron", Tekst = "Zakres stron", X = 20, Y = 30, Width = 240, Height = 200 },
				ctrlP);
			// The group Names set through MappingName ("ZakresStron", "Skalowanie", "WydKrotn",
			// "Orientacja", "Grafika", "Nadruk") are the keys that OpcjeDrukarki_SET and
			// OpcjeDrukarki_OK use to find controls. Renaming one breaks those lookups. The same
			// holds for the child names inside each group.
			ctrlP.Controls.Add(GroupBox_ZakresStron);

			// The first Radiobutton2 created in a group becomes the group's Tag in its
			// constructor, so the group has a selection even before anything is checked.
			Radiobutton2 Radiobutton_Wszystkie = new Radiobutton2(
				new ColumnParams { MappingName = "Wszystkie", Tekst = "Wszystkie", X = 10, Y = 30, Width = 200, Height = 23 },
				GroupBox_ZakresStron);
			GroupBox_ZakresStron.Controls.Add(Radiobutton_Wszystkie);
		
			Radiobutton2 Radiobutton_Biezaca = new Radiobutton2(
				new ColumnParams { MappingName = "Biezaca", Tekst = "Bieżąca", X = 10, Y = 55, Width = 200, Height = 23 },
				GroupBox_ZakresStron);
			GroupBox_ZakresStron.Controls.Add(Radiobutton_Biezaca);

			Radiobutton2 Radiobutton_Pierwsza = new Radiobutton2(
				new ColumnParams { MappingName = "Pierwsza", Tekst = "Pierwsza", X = 10, Y = 80, Width = 200, Height = 23 },
				GroupBox_ZakresStron);
			GroupBox_ZakresStron.Controls.Add(Radiobutton_Pierwsza);

			Radiobutton2 Radiobutton_Ostatnia = new Radiobutton2(
				new ColumnParams { MappingName = "Ostatnia", Tekst = "Ostatnia", X = 10, Y = 105, Width = 200, Height = 23 },
				GroupBox_ZakresStron);
			GroupBox_ZakresStron.Controls.Add(Radiobutton_Ostatnia);
		
			// The label text keeps blank space between "Od" and "do". The two page text boxes
			// below are placed over that space and brought to the front.
			Radiobutton2 Radiobutton_Od_Do = new Radiobutton2(
				new ColumnParams { MappingName = "Od_Do", Tekst = "Od                    do", X = 10, Y = 130, Width = 200, Height = 23 },
				GroupBox_ZakresStron);
			GroupBox_ZakresStron.Controls.Add(Radiobutton_Od_Do);

			Radiobutton2 Radiobutton_Parzyste = new Radiobutton2(
				new ColumnParams { MappingName = "Parzyste", Tekst = "Parzyste", X = 10, Y = 155, Width = 200, Height = 23 },
				GroupBox_ZakresStron);
			GroupBox_ZakresStron.Controls.Add(Radiobutton_Parzyste);

			Radiobutton2 Radiobutton_Nieparzyste = new Radiobutton2(
				new ColumnParams { MappingName = "Nieparzyste", Tekst = "Nieparzyste", X = 10, Y = 180, Width = 200, Height = 23 },
				GroupBox_ZakresStron);
			GroupBox_ZakresStron.Controls.Add(Radiobutton_Nieparzyste);

			TextBox tbxStronaOd = new TextBox();
			tbxStronaOd.Name = "StronaOd";
			tbxStronaOd.Text = "1";
			// The horizontal offset grows with the scale factor, which keeps the box clear of the
			// "Od" text. At a factor of 1.0 Left is 50, and at 1.5 it is 55.
			tbxStronaOd.Left = 40 + (int)(10 * LayoutHelper.ScaleFactor.Width);
			tbxStronaOd.Top = 130;
			tbxStronaOd.Width = 60;
			tbxStronaOd.Height = 23;
			GroupBox_ZakresStron.Controls.Add(tbxStronaOd);
			tbxStronaOd.BringToFront();

			TextBox tbxStronaDo = new TextBox();
			tbxStronaDo.Name = "StronaDo";
			tbxStronaDo.Text = "9999";
			// At a factor of 1.0 this box starts at 143, after the "do" part of the label.
			tbxStronaDo.Left = 130 + (int)(13 * LayoutHelper.ScaleFactor.Width);
			tbxStronaDo.Top = 130;
			tbxStronaDo.Width = 60;
			tbxStronaDo.Height = 23;
			GroupBox_ZakresStron.Controls.Add(tbxStronaDo);
			tbxStronaDo.BringToFront();






            // Skalowanie ------------------------
			GroupBox2 GroupBox_Skalowanie = new GroupBox2(
				new ColumnParams { MappingName = "Skalowanie", Tekst = "Skalowanie", X = 20, Y = 250, Width = 240, Height = 80 },
				ctrlP);
			ctrlP.Controls.Add(GroupBox_Skalowanie);

			System.Windows.Forms.Label Label_Poziome = new System.Windows.Forms.Label();
			Label_Poziome.Left = 20;
			Label_Poziome.Top = 32;
			Label_Poziome.Width = 70;
			Label_Poziome.Height = 23;
			Label_Poziome.Text = "Poziome";
			Label_Poziome.BackColor = Color.Transparent;
			GroupBox_Skalowanie.Controls.Add(Label_Poziome);
			Label_Poziome.BringToFront();

			System.Windows.Forms.Label Label_Piove = new System.Windows.Forms.Label();
			Label_Piove.Left = 20;
			Label_Piove.Top = 57;
			Label_Piove.Width = 70;
			Label_Piove.Height = 23;
			Label_Piove.BackColor = Color.Transparent;
			Label_Piove.Text = "Pionowe";
			GroupBox_Skalowanie.Controls.Add(Label_Piove);
			Label_Piove.BringToFront();

			// Because the style is DropDownList, setting Text only selects a matching item. The
			// values 80 to 119 are added in the loop, so 100 is among them.
			ComboBox cmbPoziome = new ComboBox();
			cmbPoziome.Name = "PoziomeCB";
			cmbPoziome.Text = "100";
			cmbPoziome.Left = 100;
			cmbPoziome.Top = 28;
			cmbPoziome.Width = 70;
			cmbPoziome.Height = 23;
			cmbPoziome.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbPoziome.Font = new Font("Tahoma", 9 / LayoutHelper.ScaleFactor.Height, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			// The loop stops below 120, which gives 40 items from 80 to 119. OpcjeDrukarki_SET
			// later selects the printer's current scale by text.
			for (int i = 80; i < 120; i++)
			{
				cmbPoziome.Items.Add(i);
			}
			GroupBox_Skalowanie.Controls.Add(cmbPoziome);
			cmbPoziome.BringToFront();

			ComboBox cmbPionowe = new ComboBox();
			cmbPionowe.Name = "PionoweCB";
			cmbPionowe.Text = "100";
			cmbPionowe.Left = 100;
			cmbPionowe.Top = 53;
			cmbPionowe.Width = 70;
			cmbPionowe.Height = 23;
			cmbPionowe.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbPionowe.Font = new Font("Tahoma", 9 / LayoutHelper.ScaleFactor.Height, FontStyle.Regular, GraphicsUnit.Point, ((byte) (0)));
			for (int i = 80; i < 120; i++)
			{
				cmbPionowe.Items.Add(i);
			}
			GroupBox_Skalowanie.Controls.Add(cmbPionowe);
			cmbPionowe.BringToFront();

            // Wydruk wielokrotny ------------------------
			GroupBox2 GroupBox_WydKrotn = new GroupBox2(
				new ColumnParams { MappingName = "WydKrotn", Tekst = "Wydruk wielokrotny", X = 280, Y = 30, Width = 240, Height = 200 },
				ctrlP);
			ctrlP.Controls.Add(GroupBox_WydKrotn);

			System.Windows.Forms.Label Label_LKopii = new System.Windows.Forms.Label();
			Label_LKopii.Left = 20;
			Label_LKopii.Top = 32;
			Label_LKopii.Width = 70;
			Label_LKopii.Height = 23;
			Label_LKopii.Text = "Liczba kopii";
			Label_LKopii.BackColor = Color.Transparent;
			GroupBox_WydKrotn.Controls.Add(Label_LKopii);
			Label_LKopii.BringToFront();

			TextBox tbxLKopii = new TextBox();
			tbxLKopii.Name = "LKopii";
			tbxLKopii.Text = "1";
			tbxLKopii.Left = 100;
			tbxLKopii.Top = 30;
			tbxLKopii.Width = 70;
			tbxLKopii.Height = 23;
			GroupBox_WydKrotn.Controls.Add(tbxLKopii);
			tbxLKopii.BringToFront();

			// Loaded from and saved to EdenPrinterSettings.ReversePageOrder under the Name
			// "DrukWspak".
			CheckBox cbxReversePageOrder = new CheckBox();
			cbxReversePageOrder.Name = "DrukWspak";
			cbxReversePageOrder.Text = "Druk w odwrotnej kolejności";
			cbxReversePageOrder.Left = 20;
			cbxReversePageOrder.Top = 57;
			cbxReversePageOrder.Width = 200;
			cbxReversePageOrder.Height = 21;
			GroupBox_WydKrotn.Controls.Add(cbxReversePageOrder);
			cbxReversePageOrder.BringToFront();

			CheckBox cbxCollate = new CheckBox();
			// Saved to EdenPrinterSettings.Collate.
			cbxCollate.Name = "SortKopii";
			cbxCollate.Text = "Sortowanie kopii";
			cbxCollate.Left = 20;
			cbxCollate.Top = 82;
			cbxCollate.Width = 200;
			cbxCollate.Height = 21;
			GroupBox_WydKrotn.Controls.Add(cbxCollate);
			cbxCollate.BringToFront();



            // Orientacja ------------------------
			GroupBox2 GroupBox_Orientacja = new GroupBox2(
				new ColumnParams { MappingName = "Orientacja", Tekst = "Orientacja", X = 280, Y = 250, Width = 240, Height = 80 },
				ctrlP);
			ctrlP.Controls.Add(GroupBox_Orientacja);

			// OpcjeDrukarki_SET checks one of the two orientation buttons. OpcjeDrukarki_OK then
			// maps the button name in the group's Tag to a PageOrientation.
			Radiobutton2 Radiobutton_OrientacjaPozioma = new Radiobutton2(
				new ColumnParams { MappingName = "Pozioma", Tekst = "Pozioma", X = 10, Y = 30, Width = 200, Height = 23 },
				GroupBox_Orientacja);
			GroupBox_Orientacja.Controls.Add(Radiobutton_OrientacjaPozioma);

			Radiobutton2 Radiobutton_OrientacjaPionowa = new Radiobutton2(
				new ColumnParams { MappingName = "Pionowa", Tekst = "Pionowa", X = 10, Y = 55, Width = 200, Height = 23 },
				GroupBox_Orientacja);
			GroupBox_Orientacja.Controls.Add(Radiobutton_OrientacjaPionowa);



            // Grafika dodatkowa ------------------------
			GroupBox2 GroupBox_Grafika = new GroupBox2(
				new ColumnParams { MappingName = "Grafika", Tekst = "Grafika", X = 540, Y = 30, Width = 240, Height = 200 },
				ctrlP);
			ctrlP.Controls.Add(GroupBox_Grafika);

			// Each of the three graphics checkboxes maps to an EdenPrinterSettings flag.
			// cmdOpcjeAdd uses that flag to load or remove an image under a spool key.
			CheckBox cbxCompanyLogo = new CheckBox();
			cbxCompanyLogo.Name = "Logo";
			cbxCompanyLogo.Text = "Logo firmy";
			cbxCompanyLogo.Left = 20;
			cbxCompanyLogo.Top = 32;
			cbxCompanyLogo.Width = 200;
			cbxCompanyLogo.Height = 21;
			GroupBox_Grafika.Controls.Add(cbxCompanyLogo);
			cbxCompanyLogo.BringToFront();

			CheckBox cbxCompanyPaper = new CheckBox();
			cbxCompanyPaper.Name = "Papier";
			cbxCompanyPaper.Text = "Papier firmy";
			cbxCompanyPaper.Left = 20;
			cbxCompanyPaper.Top = 57;
			cbxCompanyPaper.Width = 200;
			cbxCompanyPaper.Height = 21;
			GroupBox_Grafika.Controls.Add(cbxCompanyPaper);
			cbxCompanyPaper.BringToFront();

			CheckBox cbxAdditinalGraphics = new CheckBox();
			cbxAdditinalGraphics.Name = "Graph";
			cbxAdditinalGraphics.Text = "Grafika dodatkowa";
			cbxAdditinalGraphics.Left = 20;
			cbxAdditinalGraphics.Top = 82;
			cbxAdditinalGraphics.Width = 200;
			cbxAdditinalGraphics.Height = 21;
			GroupBox_Grafika.Controls.Add(cbxAdditinalGraphics);
			cbxAdditinalGraphics.BringToFront();



            // Nadruk ------------------------
			GroupBox2 GroupBox_Nadruk = new GroupBox2(
				new ColumnParams { MappingName = "Nadruk", Tekst = "Nadruk", X = 540, Y = 250, Width = 240, Height = 80 },
				ctrlP);
			ctrlP.Controls.Add(GroupBox_Nadruk);

			ComboBox cmbOverPrint = new ComboBox();
			cmbOverPrint.Name = "Nadruk";
			cmbOverPrint.Left = 20;
			cmbOverPrint.Top = 30;
			cmbOverPrint.Width = 200;
			cmbOverPrint.Height = 20;
			cmbOverPrint.DropDownStyle = ComboBoxStyle.DropDownList;
			cmbOverPrint.Font = new Font("Tahoma", 9, FontStyle.Regular);
			// The first item is an empty string, so the stored OverPrint value can select "no
			// overprint". The text is saved as is on OK.
			cmbOverPrint.Items.Add("");
			cmbOverPrint.Items.Add("Oryginał");
			cmbOverPrint.Items.Add("Kopia 1");
			cmbOverPrint.Items.Add("kopia 2");
			GroupBox_Nadruk.Controls.Add(cmbOverPrint);



			// Values must be loaded after every named control exists, because OpcjeDrukarki_SET
			// finds controls by name and casts them without null checks except for the page-range
			// button.
			OpcjeDrukarki_SET();
			form.Size = new System.Drawing.Size(820, 450);
			form.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			form.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			form.Text = "Parametry drukowania";
			form.Controls.Add(ctrlP);
			form.ResumeLayout(false);
			form.PerformLayout();

			buttonAdv1.BringToFront();
			// Modal call. OpcjeDrukarki_OK and OpcjeDrukarki_NO close the form, which returns
			// control here.
			form.ShowDialog();
			form.Dispose();
		}

		/// <summary>
		/// Set form elements with parameters
		/// </summary>
		static void OpcjeDrukarki_SET()
		{
			// "Wszystkie" is the fallback name if PageRange matches none of the cases.
			string controlName = "Wszystkie";
			switch (EdenPrinterSettings.GetInstance.PageRange)
			{
				// All pages
				case PageRange.All:
					controlName = "Wszystkie";
					break;
				// Current page
				case PageRange.Current:
					controlName = "Biezaca";
					break;
				// Even pages only
				case PageRange.Even:
					controlName = "Parzyste";
					break;
				// First page
				case PageRange.First:
					controlName = "Pierwsza";
					break;
				// Last page
				case PageRange.Last:
					controlName = "Ostatnia";
					break;
				// Odd pages only
				case PageRange.Odd:
					controlName = "Nieparzyste";
					break;
				// Range of pages
				case PageRange.FromTo:
					controlName = "Od_Do";
					break;
			}

			// This is the one lookup guarded against a missing button. If no control has the name,
			// nothing is checked and the group's Tag stays on the first button created.
			Radiobutton2 tmp = ctrlP.Controls["ZakresStron"].Controls[controlName] as Radiobutton2;
			if (tmp != null)
			{
				tmp.Checked = true;
				// Checking the button already updates Tag through CheckedChanged. Assigning it
				// here as well pins Tag to the loaded selection.
				ctrlP.Controls["ZakresStron"].Tag = tmp;
			}

			// Page bounds are shown for every range type, but OpcjeDrukarki_OK reads them back
			// only when "Od_Do" is selected.
			ctrlP.Controls["ZakresStron"].Controls["StronaOd"].Text = EdenPrinterSettings.GetInstance.PageFrom.ToString();
			ctrlP.Controls["ZakresStron"].Controls["StronaDo"].Text = EdenPrinterSettings.GetInstance.PageTo.ToString();

			ctrlP.Controls["Skalowanie"].Controls["PoziomeCB"].Text = myPrinter.MyHorizontalScale.ToString();
			ctrlP.Controls["Skalowanie"].Controls["PionoweCB"].Text = myPrinter.MyVerticalScale.ToString();

			ctrlP.Controls["WydKrotn"].Controls["LKopii"].Text = myPrinter.MyCopiesCount.ToString();
			(ctrlP.Controls["WydKrotn"].Controls["DrukWspak"] as CheckBox).Checked = EdenPrinterSettings.GetInstance.ReversePageOrder;
			(ctrlP.Controls["WydKrotn"].Controls["SortKopii"] as CheckBox).Checked = EdenPrinterSettings.GetInstance.Collate;

			Radiobutton2 tmp2;
			// Any orientation other than Vertical is shown as horizontal ("Pozioma").
			if (myPrinter.MyPageOrientation == PageOrientation.Vertical)
			{
				tmp2 = ctrlP.Controls["Orientacja"].Controls["Pionowa"] as Radiobutton2;
				tmp2.Checked = true;
				ctrlP.Controls["Orientacja"].Tag = tmp2;
			}
			else
			{
				tmp2 = ctrlP.Controls["Orientacja"].Controls["Pozioma"] as Radiobutton2;
				tmp2.Checked = true;
				ctrlP.Controls["Orientacja"].Tag = tmp2;
			}
			(ctrlP.Controls["Grafika"].Controls["Logo"] as CheckBox).Checked = EdenPrinterSettings.GetInstance.CompanyLogo;
			(ctrlP.Controls["Grafika"].Controls["Papier"] as CheckBox).Checked = EdenPrinterSettings.GetInstance.CompanyPaper;
			(ctrlP.Controls["Grafika"].Controls["Graph"] as CheckBox).Checked = EdenPrinterSettings.GetInstance.AdditinalGraphics;
			(ctrlP.Controls["Nadruk"].Controls["Nadruk"] as ComboBox).Text = EdenPrinterSettings.GetInstance.OverPrint;
		}

		/// <summary>
		/// Shows the shared PrintDialog and copies its printer name and settings into myPrinter.
		/// </summary>
		private static void OpcjeDrukarki_UD(object sender, EventArgs e)
		{
			// IntPtr.Size is 8 in a 64-bit process. The extended dialog is used only there.
			if (IntPtr.Size == 8)
				EdenPrinterSettings.GetInstance.PrintDialog.UseEXDialog = true;
			else
				EdenPrinterSettings.GetInstance.PrintDialog.UseEXDialog = false;

			// The dialog's result is not checked. The name and settings are copied back after it
			// closes in either case.
			EdenPrinterSettings.GetInstance.PrintDialog.ShowDialog();

			myPrinter.MyPrinterName = EdenPrinterSettings.GetInstance.PrintDialog.PrinterSettings.PrinterName;
			myPrinter.MyPageSettings.PrinterSettings = EdenPrinterSettings.GetInstance.PrintDialog.PrinterSettings;
		}

		/// <summary>
		/// Closes the form without writing anything back. Changes already applied through the
		/// printer-settings button stay in effect.
		/// </summary>
		private static void OpcjeDrukarki_NO(object sender, EventArgs e)
		{
			form.Close();
		}

		/// <summary>
		/// Writes the dialog's values back in a fixed order: page range, scale, copies, page order,
		/// orientation, a call to prnImage, the graphics flags and overprint, and finally
		/// cmdOpcjeAdd.
		/// </summary>
		private static void OpcjeDrukarki_OK(object sender, EventArgs e)
		{
			// Saves the page number before prnImage runs, so it can be restored further down.
			myPrinter.Strona_druk = myPrinter.myImage.nrStronyV;

			int parsedInt;
			// The selected button is taken from the group's Tag, not by scanning the buttons'
			// Checked state. An unknown name falls to the default case and becomes All.
			switch ((ctrlP.Controls["ZakresStron"].Tag as Radiobutton2).Name)
			{
				case "Wszystkie":
					EdenPrinterSettings.GetInstance.PageRange = PageRange.All;
					break;
				case "Biezaca":
					EdenPrinterSettings.GetInstance.PageRange = PageRange.Current;
					break;
				case "Pierwsza":
					EdenPrinterSettings.GetInstance.PageRange = PageRange.First;
					break;
				case "Ostatnia":
					EdenPrinterSettings.GetInstance.PageRange = PageRange.Last;
					break;
				case "Od_Do":
					EdenPrinterSettings.GetInstance.PageRange = PageRange.FromTo;

					// Text that int.TryParse rejects falls back to 1 for the start page and 9999
					// for the end page. For example, "abc" gives 1 and "12" gives 12.
					if (int.TryParse(ctrlP.Controls["ZakresStron"].Controls["StronaOd"].Text, out parsedInt))
					{
						EdenPrinterSettings.GetInstance.PageFrom = parsedInt;
					}
					else
					{
						EdenPrinterSettings.GetInstance.PageFrom = 1;
					}
					if (int.TryParse(ctrlP.Controls["ZakresStron"].Controls["StronaDo"].Text, out parsedInt))
					{
						EdenPrinterSettings.GetInstance.PageTo = parsedInt;
					}
					else
					{
						EdenPrinterSettings.GetInstance.PageTo = 9999;
					}
					break;
				case "Parzyste":
					EdenPrinterSettings.GetInstance.PageRange = PageRange.Even;
					break;
				case "Nieparzyste":
					EdenPrinterSettings.GetInstance.PageRange = PageRange.Odd;
					break;
				default:
					EdenPrinterSettings.GetInstance.PageRange = PageRange.All;
					break;
			}

			// If a scale does not parse, it defaults to 100.
			if (int.TryParse(ctrlP.Controls["Skalowanie"].Controls["PoziomeCB"].Text, out parsedInt))
			{
				myPrinter.MyHorizontalScale = parsedInt;
			}
			else
			{
				myPrinter.MyHorizontalScale = 100;
			}
			if (int.TryParse(ctrlP.Controls["Skalowanie"].Controls["PionoweCB"].Text, out parsedInt))
			{
				myPrinter.MyVerticalScale = parsedInt;
			}
			else
			{
				myPrinter.MyVerticalScale = 100;
			}

			// If the copy count does not parse, it defaults to 1. Any text TryParse accepts is
			// stored as given.
			if (int.TryParse(ctrlP.Controls["WydKrotn"].Controls["LKopii"].Text, out parsedInt))
			{
				myPrinter.MyCopiesCount = parsedInt;
			}
			else
			{
				myPrinter.MyCopiesCount = 1;
			}
			EdenPrinterSettings.GetInstance.ReversePageOrder = (ctrlP.Controls["WydKrotn"].Controls["DrukWspak"] as CheckBox).Checked;
			EdenPrinterSettings.GetInstance.Collate = (ctrlP.Controls["WydKrotn"].Controls["SortKopii"] as CheckBox).Checked;

			// Each orientation case sets two values in step: the PageOrientation enum, and a bool
			// on myImage that is true for horizontal. A name that matches neither case is treated
			// as vertical.
			switch ((ctrlP.Controls["Orientacja"].Tag as Radiobutton2).Name)
			{
				case "Pozioma":
					// Horizontal orientation
					myPrinter.MyPageOrientation = PageOrientation.Horizontal;
					myPrinter.myImage.PageOrientation = true;
					break;
				case "Pionowa":
					// Vertical orientation
					myPrinter.MyPageOrientation = PageOrientation.Vertical;
					myPrinter.myImage.PageOrientation = false;
					break;
				default:
					// Vertical  by default
					myPrinter.MyPageOrientation = PageOrientation.Vertical;
					myPrinter.myImage.PageOrientation = false;
					break;
			}
			// prnImage runs after scale and orientation are stored, but before the graphics flags
			// below are saved.
			myPrinter.prnImage(); 

			// The graphics flags must be stored before cmdOpcjeAdd runs, because it reads them
			// from EdenPrinterSettings.
			EdenPrinterSettings.GetInstance.CompanyLogo = (ctrlP.Controls["Grafika"].Controls["Logo"] as CheckBox).Checked;
			EdenPrinterSettings.GetInstance.CompanyPaper = (ctrlP.Controls["Grafika"].Controls["Papier"] as CheckBox).Checked;
			EdenPrinterSettings.GetInstance.AdditinalGraphics = (ctrlP.Controls["Grafika"].Controls["Graph"] as CheckBox).Checked;
			EdenPrinterSettings.GetInstance.OverPrint = (ctrlP.Controls["Nadruk"].Controls["Nadruk"] as ComboBox).Text;

			// If prnImage left nrStronyV at 0 while a nonzero page was saved, the saved page is
			// restored. For example, saved 3 and now 0 gives 3 again. A saved 0 is never written
			// back.
			if (myPrinter.myImage.nrStronyV == 0 && myPrinter.Strona_druk != 0)
			{
				myPrinter.myImage.nrStronyV = myPrinter.Strona_druk;
			}
			cmdOpcjeAdd(true);
			form.Close();
		}

		/// <summary>
		/// Syncs the three optional images with the spool dictionary, but only when b is true; with
		/// false nothing changes. For each key, a set flag loads the first of .png, .jpg or .emf
		/// that exists. A cleared flag removes the key. The view is refreshed at the end.
		/// </summary>
		private static void cmdOpcjeAdd(bool b)
		{
			string ReportImagePath = Program.EdenConfig.ReportImagePath;
			// With no image path configured, the method returns early. The spool entries are left
			// unchanged and myPBox_View is not called.
			if (ReportImagePath == null)
			{
				return;
			}
			// Adds a trailing backslash so the key and extension can be appended directly. For
			// example, "Images" becomes "Images\", which gives "Images\CompanyLogo.png".
			if (!ReportImagePath.EndsWith("\\"))
			{
				ReportImagePath += "\\";
			}

			if (b)
			{
				string keyEmf = "CompanyLogo";
				if (EdenPrinterSettings.GetInstance.CompanyLogo)
				{
					// The first existing file wins, checked in the order .png, .jpg, .emf. If the
					// flag is set but none exists, any earlier spool entry for the key is kept.
					if (System.IO.File.Exists(ReportImagePath + keyEmf + ".png"))
					{
						myPrinter.myAlgor.EmfToSpoolStream(ReportImagePath + keyEmf + ".png", keyEmf);
					}
					else if (System.IO.File.Exists(ReportImagePath + keyEmf + ".jpg"))
					{
						myPrinter.myAlgor.EmfToSpoolStream(ReportImagePath + keyEmf + ".jpg", keyEmf);
					}
					else if (System.IO.File.Exists(ReportImagePath + keyEmf + ".emf"))
					{
						myPrinter.myAlgor.EmfToSpoolStream(ReportImagePath + keyEmf + ".emf", keyEmf);
					}
				}
				else if (myPrinter.myImage.SpoolStream.ContainsKey(keyEmf))
				{
					myPrinter.myImage.SpoolStream.Remove(keyEmf);
				}

				keyEmf = "CompanyPaper";
				if (EdenPrinterSettings.GetInstance.CompanyPaper)
				{
					if (System.IO.File.Exists(ReportImagePath + keyEmf + ".png"))
					{
						myPrinter.myAlgor.EmfToSpoolStream(ReportImagePath + keyEmf + ".png", keyEmf);
					}
					else if (System.IO.File.Exists(ReportImagePath + keyEmf + ".jpg"))
					{
						myPrinter.myAlgor.EmfToSpoolStream(ReportImagePath + keyEmf + ".jpg", keyEmf);
					}
					else if (System.IO.File.Exists(ReportImagePath + keyEmf + ".emf"))
					{
						myPrinter.myAlgor.EmfToSpoolStream(ReportImagePath + keyEmf + ".emf", keyEmf);
					}
				}
				else if (myPrinter.myImage.SpoolStream.ContainsKey(keyEmf))
				{
					myPrinter.myImage.SpoolStream.Remove(keyEmf);
				}

				keyEmf = "AdditinalGraphics";
				if (EdenPrinterSettings.GetInstance.AdditinalGraphics)
				{
					if (System.IO.File.Exists(ReportImagePath + keyEmf + ".png"))
					{
						myPrinter.myAlgor.EmfToSpoolStream(ReportImagePath + keyEmf + ".png", keyEmf);
					}
					else if (System.IO.File.Exists(ReportImagePath + keyEmf + ".jpg"))
					{
						myPrinter.myAlgor.EmfToSpoolStream(ReportImagePath + keyEmf + ".jpg", keyEmf);
					}
					else if (System.IO.File.Exists(ReportImagePath + keyEmf + ".emf"))
					{
						myPrinter.myAlgor.EmfToSpoolStream(ReportImagePath + keyEmf + ".emf", keyEmf);
					}
				}
				else if (myPrinter.myImage.SpoolStream.ContainsKey(keyEmf))
				{
					myPrinter.myImage.SpoolStream.Remove(keyEmf);
				}
				// The view is refreshed once, after all three keys are processed.
				myPrinter.myPBox_View();
			}
		}
	}

	/// <summary>
	/// Transparent, flat GroupBox built from ColumnParams for name, caption, position and size. It
	/// can also add its own radio buttons from a CbSelect string.
	/// </summary>
	public class GroupBox2: GroupBox
	{
		public GroupBox2(ColumnParams par, Control parent)
		{
			// Parent is set before the other properties, so the box joins its parent as soon as it
			// is created. Callers also add it to Controls, which has no further effect for the
			// same parent.
			Parent = parent;
			this.Name = par.MappingName;
			this.Text = par.Tekst;
			this.Location = new System.Drawing.Point((int)par.X, (int)par.Y);
			this.Size = new System.Drawing.Size((int)par.Width, (int)par.Height);
			this.BackColor = System.Drawing.Color.Transparent;
			this.FlatStyle = FlatStyle.Flat;

			this.Font = new Font(DalvofenPar.EdenFont.FontFamily, DalvofenPar.EdenFont.Size / LayoutHelper.ScaleFactor.Height);
			int tmp = 0;
			// CbSelect is a list of "name,text" pairs separated by semicolons. Each entry must
			// contain a comma, since item2[1] is read. For example, "A,Alpha;B,Beta" creates two
			// buttons at y 20 and 40.
			if (!string.IsNullOrEmpty(par.CbSelect))
				foreach (string item1 in par.CbSelect.Split(';'))
				{
					string[] item2 = item1.Split(',');
					// An empty or blank name gives the button DBNull.Value as its value. Otherwise
					// the trimmed name is used.
					MyRadiobutton radioButton = string.IsNullOrEmpty(item2[0].Trim()) ? new MyRadiobutton(DBNull.Value) : new MyRadiobutton(item2[0].Trim());
					radioButton.Name = item2[0];
					radioButton.Text = item2[1];
					tmp += 20;
					radioButton.Location = new System.Drawing.Point(10, tmp);
					radioButton.AutoSize = true;
					Controls.Add(radioButton);
				}
		}
	}

	/// <summary>
	/// RadioButton that records which button of its parent group last raised CheckedChanged by
	/// storing itself in the parent's Tag. The dialog code reads the selection back from that Tag.
	/// </summary>
	public class Radiobutton2: RadioButton
	{
		/// <summary>
		/// Set only by the value constructor. Buttons built from ColumnParams leave it null.
		/// </summary>
		public object Value { get { return value; } }
		private readonly object value;

		public Radiobutton2(ColumnParams par, Control parent)
		{
			// Parent must be set before the Tag check below, because that check reads Parent.Tag.
			Parent = parent;
			this.Name = par.MappingName;
			this.Text = par.Tekst;
			this.Location = new System.Drawing.Point((int)par.X, (int)par.Y);
			this.Size = new System.Drawing.Size((int)par.Width, (int)par.Height);
			this.FlatStyle = FlatStyle.Flat;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Font = new Font(DalvofenPar.EdenFont.FontFamily, DalvofenPar.EdenFont.Size / LayoutHelper.ScaleFactor.Height);
			CheckedChanged += new System.EventHandler(myRadiobutton_CheckedChanged);
			// A new button starts unchecked, so in practice only the first button created for a
			// parent with a null Tag becomes the Tag.
			if (Checked || Parent.Tag == null)
				Parent.Tag = this;
		}

		/// <summary>
		/// Does not set Parent, so the button must be placed in a container before CheckedChanged
		/// fires, since the handler writes to Parent.Tag.
		/// </summary>
		public Radiobutton2(object value)
		{
			this.value = value;
			this.FlatStyle = FlatStyle.Flat;
			this.BackColor = Color.Transparent;
			this.Font = DalvofenPar.EdenFont;
			CheckedChanged += new System.EventHandler(myRadiobutton_CheckedChanged);
		}

		/// <summary>
		/// Fires both when the button is checked and when it is unchecked. Either way it sets the
		/// parent's Tag to the sender, so Tag follows the last button that raised the event.
		/// </summary>
		void myRadiobutton_CheckedChanged(object sender, EventArgs e)
		{
			Parent.Tag = sender;
		}
	}
}
