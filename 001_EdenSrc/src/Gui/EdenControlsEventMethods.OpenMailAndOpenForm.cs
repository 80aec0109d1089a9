/*
 * Event handlers for toolbar buttons and menu items in a Windows Forms front end that runs against
 * a PostgreSQL database. OpenMail works in two passes. First it reads the recipient, subject and
 * PDF file name from the current row of the panel behind the sender. Then it prompts for a file
 * name, has the panel's MyPrinter write the PDF and passes it to MailHelper.SendMail, and for
 * sales documents it records the print through MarkPrinted. OpenForm reuses an open MyForm with
 * the same parameter or creates one, and the other handlers refresh a grid, cancel a server query,
 * open a scanner dialog or log out. The shared myForm0 and IsLogOut members of the partial class
 * are read or set here.
 */
namespace Eden.Src.Gui
{
    using Eden.Src.AlgorEngine;
    using Eden.Src.Cache.Providers;
    using Eden.Src.Gui;
    using Eden.Src.Gui.Controls;
    using Eden.Src.Gui.Controls.Grid;
    using Eden.Src.Gui.Controls.ToolStrip;
    using Eden.Src.Gui.Dialogs;
    using Eden.Src.Gui.Folder;
    using Eden.Src.Sql;
    using Eden.Src.Utils;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;

    public partial class EdenControlsEventMethods
    {
        /// <summary>
        /// The method first collects defaults from a MyToolButton sender: e-mail, subject, PDF name
        /// and, for sales rows, the id to mark as printed. It then prompts for the file name and
        /// branches on the sender type to write and send the PDF. The par argument is not read.
        /// Cancelling or clearing the prompt ends the method before anything is written or sent.
        /// </summary>
        public static void OpenMail(object sender, string par)
        {
            // mailAddress stays empty unless a query below fills it, and later branches substitute
            // a fixed default when it is still empty.
            string mailAddress = "";
            // subject is only set for the SR01 and OR01 panels, so mail from other panels goes out
            // with an empty subject.
            string subject = "";
            // pdfName is only used as the default text offered in the file-name prompt.
            string pdfName = "";
            // printId is set only when the panel reads from mg_sprzedaz, and only the toolbar
            // branches use it.
            long? printId = null;
            if (sender is MyToolButton)
                if ((sender as MyToolButton).MyControl != null)
                    if ((sender as MyToolButton).MyControl.GrandPanel != null)
                        if ((sender as MyToolButton).MyControl.GrandPanel is MyControlPanel)
                        {
                            MyControlPanel mp = (sender as MyToolButton).MyControl.GrandPanel as MyControlPanel;
                            if (mp != null)
                            {
                                // A missing contact-person cell is passed as DBNull, so the
                                // parameter always has a value to bind.
                                object id_perso = mp.ControlPanelController.GetCellValue("id_kontr_perso") ?? DBNull.Value;
                                // The query collects the distinct e-mail addresses of the
                                // counterparty's contacts flagged with efaktura and turns the
                                // commas into "; ", so several recipients arrive as one string.
                                string sql = @" SELECT replace(comma_concat(z.email), ',', '; ') as email  from (  select distinct on (os.email) os.email  from kontr_perso kp  join kontr ko on ko.id = kp.id_kontr  left join kontr_os_kontakt os on os.id_kontr = kp.id_kontr and coalesce(efaktura, false) = true  where kp.id = :id::bigint  ) z ";
                                if (sql == null) { sql = @" SELECT coalesce(os.email,ko.email) as email  from kontr_perso kp  join kontr ko on ko.id=kp.id_kontr  left join kontr_os_kontakt os on os.id_kontr=kp.id_kontr  where kp.id=:id::bigint  limit 1 "; }
                                using (IDbCommand IDbCom = DbFactory.GetCommand(sql))
                                {
                                    IDbCom.Parameters.Add(DbFactory.GetDataParameter("id", id_perso));
                                    try
                                    {
                                        using (IDataReader idr = IDbCom.ExecuteReader())
                                        {
                                            // For a SELECT, ADO.NET readers report RecordsAffected
                                            // as -1, so this test passes and only the first column
                                            // of the first row is taken.
                                            if (idr.RecordsAffected < 1)
                                                if (idr.Read()) // nie szukalem RecordsAffected po odczycie
                                                    if (idr[0] != null)
                                                    {
                                                        // A database NULL comes back as DBNull, which passes
                                                        // the null test and becomes an empty string, so the
                                                        // later fallbacks still apply.
                                                        mailAddress = idr[0].ToString();
                                                    }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        // Read errors are shown to the user, not rethrown:
                                        // mailAddress stays empty and the method continues to the
                                        // prompt.
                                        Messages.ShowError(ex.Message, "Błąd przy czytaniu select mail_adres ", true);
                                    }
                                }
                            }
                        }


            // The second pass uses the same sender chain as the first but chooses the subject and
            // the default PDF name from the panel's Name.
            if (sender is MyToolButton)
                if ((sender as MyToolButton).MyControl != null)
                    if ((sender as MyToolButton).MyControl.GrandPanel != null)
                        if ((sender as MyToolButton).MyControl.GrandPanel is MyControlPanel)
                        {
                            MyControlPanel mp = (sender as MyToolButton).MyControl.GrandPanel as MyControlPanel;
                            if (mp != null)
                                if (mp.Name == "SR01")
                                {
                                    string nr_faktury = "";
                                    // The sales row id keys the invoice-number query; for panel
                                    // SR01 it is the mg_sprzedaz id.
                                    object _id = mp.ControlPanelController.GetCellValue("id");
                                    // The title is built from the uppercased description of the
                                    // document kind in the RODZFAKTSP dictionary, with " Vat"
                                    // turned into " VAT", plus the number that mg.mg_faktura_nr
                                    // formats from the register format, number, year, month,
                                    // prefix field and account.
                                    using (IDbCommand IDbCom = DbFactory.GetCommand(@" select  replace(public.litery_duze(l.opis),' Vat',' VAT')||' '|| mg.mg_faktura_nr( r.format_nr, s.nr_faktury :: integer, s.rok_kal, s.mc_kal, field_value( 'mg_sprzedaz', r.px_nrfak, s.id), coalesce(s.konto, '') ) as nr_faktury  from mg_sprzedaz s  join mg_rejestry r on r.id = s.id_mg_rejestry  join iksys.sl_literalny l on kods = 'RODZFAKTSP' and l.wartosc = s.rodzaj where s.id = :id::bigint "))
                                    {
                                        IDbCom.Parameters.Add(DbFactory.GetDataParameter("id", _id));
                                        try
                                        {
                                            using (IDataReader idr = IDbCom.ExecuteReader())
                                            {
                                                if (idr.RecordsAffected < 1)
                                                    if (idr.Read()) // nie szukalem RecordsAffected po odczycie
                                                        if (idr[0] != null)
                                                        {
                                                            nr_faktury = idr[0].ToString();
                                                        }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Messages.ShowError(ex.Message, "Błąd przy czytaniu select nr_faktury from ... where id=:id as bigint ", true);
                                        }
                                    }
                                    // The fixed word "Faktura" is used when the query failed,
                                    // found no row or returned NULL.
                                    if (string.IsNullOrEmpty(nr_faktury))
                                    {
                                        nr_faktury = "Faktura";
                                    }
                                    subject = nr_faktury;
                                    // Slashes and spaces become underscores so the title can serve
                                    // as a file name, for example "ABC 7/B" becomes "ABC_7_B".
                                    pdfName = nr_faktury.Replace('/', '_').Replace(' ', '_');
                                }


                            if (mp != null)
                                if (mp.Name == "SR01")
                                {
                                    string nr_faktury = "";
                                    object _id = mp.ControlPanelController.GetCellValue("id");
                                    using (IDbCommand IDbCom = DbFactory.GetCommand(@" select  replace(public.litery_duze(l.opis),' Vat',' VAT')||' '|| mg.mg_faktura_nr( r.format_nr, s.nr_faktury :: integer, s.rok_kal, s.mc_kal, field_value( 'mg_sprzedaz', r.px_nrfak, s.id), coalesce(s.konto, '') ) as nr_faktury  from mg_sprzedaz s  join mg_rejestry r on r.id = s.id_mg_rejestry  join iksys.sl_literalny l on kods = 'RODZFAKTSP' and l.wartosc = s.rodzaj where s.id = :id::bigint "))
                                    {
                                        IDbCom.Parameters.Add(DbFactory.GetDataParameter("id", _id));
                                        try
                                        {
                                            using (IDataReader idr = IDbCom.ExecuteReader())
                                            {
                                                if (idr.RecordsAffected < 1)
                                                    if (idr.Read()) // nie szukalem RecordsAffected po odczycie
                                                        if (idr[0] != null)
                                                        {
                                                            nr_faktury = idr[0].ToString();
                                                        }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Messages.ShowError(ex.Message, "Błąd przy czytaniu select nr_faktury from ... where id=:id as bigint ", true);
                                        }
                                    }
                                    if (string.IsNullOrEmpty(nr_faktury))
                                    {
                                        nr_faktury = "Faktura";
                                    }
                                    subject = nr_faktury;
                                    pdfName = nr_faktury.Replace('/', '_').Replace(' ', '_');
                                }

                            // Order panels build the subject from the row's kind, register code,
                            // year and number instead of querying a formatted title.
                            if (mp != null)
                                if (mp.Name == "OR01")
                                {
                                    // ToString is called directly on these three cells, so the row
                                    // must hold non-null values in rok_kal, numer and rodzaj.
                                    string rok = mp.ControlPanelController.GetCellValue("rok_kal").ToString();
                                    string numer = mp.ControlPanelController.GetCellValue("numer").ToString();
                                    string rodzaj = mp.ControlPanelController.GetCellValue("rodzaj").ToString();
                                    string rejestr = "";
                                    object _id = mp.ControlPanelController.GetCellValue("id_mg_zam_rejestry");
                                    // The register code is looked up by the row's
                                    // id_mg_zam_rejestry; if the lookup fails, rejestr stays empty
                                    // and the subject shows "//".
                                    using (IDbCommand IDbCom = DbFactory.GetCommand(@" select rejestr from mg_zam_rejestry where id=:id::bigint "))
                                    {
                                        IDbCom.Parameters.Add(DbFactory.GetDataParameter("id", _id));
                                        try
                                        {
                                            using (IDataReader idr = IDbCom.ExecuteReader())
                                            {
                                                if (idr.RecordsAffected < 1)
                                                    if (idr.Read()) // nie szukalem RecordsAffected po odczycie
                                                        if (idr[0] != null)
                                                        {
                                                            rejestr = idr[0].ToString();
                                                        }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                            Messages.ShowError(ex.Message, "Błąd przy czytaniu select rejestr from mg_zam_rejestry where id=:id as bigint ", true);
                                        }
                                    }
                                    // An empty kind falls back to "Zamowienie" for both the
                                    // subject and the file name.
                                    if (string.IsNullOrEmpty(rodzaj))
                                    {
                                        rodzaj = "Zamowienie";
                                    }
                                    // For example, kind "Zam. kl", register "ZK", year "25" and
                                    // number "7" give the subject "Zam. kl nr: ZK/25/7".
                                    subject = rodzaj + " nr: " + rejestr + "/" + rok + "/" + numer;
                                    // Dots and spaces are replaced one by one, so "Zam. kl"
                                    // becomes "Zam__kl" with two underscores.
                                    rodzaj = rodzaj.Replace(".", "_").Replace(" ", "_");
                                    pdfName = rodzaj + "_" + rejestr + "_" + rok + "_" + numer;
                                    // Continuing the example, the default file name is
                                    // "zam__kl_zk_25_7" after lowercasing.
                                    pdfName = pdfName.ToLower();
                                }

                            // Remembers the sales document so that who printed it and when is
                            // recorded once the PDF has been written. The cast requires the id
                            // cell to hold a boxed long.
                            if (mp != null && mp.ControlPanelController.From == "mg_sprzedaz" && mp.ControlPanelController.GetCellValue("id") != null)
                            {
                                printId = (long)mp.ControlPanelController.GetCellValue("id");
                            }

                        }
            // The prompt needs an owner form: the shared myForm0 is used when set, otherwise a
            // blank MyForm. The input box is created once and kept on that form.
            MyForm mf = myForm0 ?? new MyForm("", null, "");
            if (mf.MyIB == null)
            {
                mf.MyIB = new MyInputBox(mf);
            }
            // The user can change the suggested name. The input box returns the literal text
            // "Cancel" when dismissed.
            string pdfName1 = mf.MyIB.MyIB(sender, "TextBox", "Podaj nazwę pliku PDF", pdfName, "");
            if (pdfName1 == "Cancel" || pdfName1 == "")
            {
                return;
            }
            // In the menu-item branch the PDF is written and mailed, but MarkPrinted is never
            // called and no subject is passed.
            if (sender is MyMenuItem)
            {
                if ((sender as MyMenuItem).MyControl != null)
                    if ((sender as MyMenuItem).MyControl.GrandPanel != null)
                        if ((sender as MyMenuItem).MyControl.GrandPanel is MyControlPanel)
                        {
                            MyControlPanel crt = (sender as MyMenuItem).MyControl.GrandPanel as MyControlPanel;

                            // For PRR01P and PRR02P the recipient comes from the contacts of the
                            // master order, and the PDF is stored in that order's folder instead
                            // of the user folder.
                            if (crt.Name == "PRR01P" || crt.Name == "PRR02P")
                            {
                                object _id;
                                string pdfpath;
                                // rodzaj decides below whether existing PROFORMA files are
                                // attached; a missing cell leaves it empty, which counts as not
                                // "P".
                                _id = crt.ControlPanelController.GetCellValue("rodzaj");
                                string rodzaj = "";
                                if (_id != null)
                                {
                                    rodzaj = _id.ToString();
                                }
                                // The order id is read from the master panel; a missing or
                                // non-numeric value becomes 0 and is still sent to the query.
                                _id = crt.SpecMasterPanel.ControlPanelController.GetCellValue("id_kro_zlec");
                                long id_kro_zlec = 0;
                                if (_id != null)
                                {
                                    if (!long.TryParse(_id.ToString(), out id_kro_zlec))
                                    {
                                        id_kro_zlec = 0;
                                    }
                                }
                                // Only the first linked contact, in k.id order, supplies the
                                // address.
                                using (IDbCommand IDbCom = DbFactory.GetCommand(@" select ko.email FROM kraty.kro_os_kontakt k left join kontr_os_kontakt ko on ko.id=k.id_kontr_os_kontakt  where id_kro_zlec=:_id_kro_zlec order by k.id limit 1  "))
                                {
                                    IDbCom.Parameters.Add(DbFactory.GetDataParameter("_id_kro_zlec", id_kro_zlec));
                                    try
                                    {
                                        using (IDataReader idr = IDbCom.ExecuteReader())
                                        {
                                            if (idr.RecordsAffected < 1)
                                                if (idr.Read()) // nie szukalem RecordsAffected po odczycie
                                                    if (idr[0] != null)
                                                    {
                                                        mailAddress = idr[0].ToString();
                                                    }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Messages.ShowError(ex.Message, "Błąd przy czytaniu  select ko.email FROM kraty.kro_os_kontakt ", true);
                                    }
                                }
                                // When no contact address was found, a fixed default address is
                                // used so SendMail always gets a recipient.
                                if (string.IsNullOrEmpty(mailAddress))
                                {
                                    mailAddress = "my_adres@.pl";
                                }
                                // The folder belongs to the master panel's record. If it is
                                // missing it is created, and a failure to create it ends the
                                // method silently, without writing a PDF.
                                pdfpath = FolderFactory.Create(crt, false).GetFolderPath(crt.SpecMasterPanel);
                                string[] s;
                                if (!Directory.Exists(pdfpath))
                                {
                                    try
                                    {
                                        Directory.CreateDirectory(pdfpath);
                                    }
                                    catch (Exception)
                                    {
                                        return;
                                    }
                                }
                                // The folder is listed before the new PDF is written, so a new
                                // file whose name starts with PROFORMA is not picked up by the
                                // listing and then added a second time.
                                s = Directory
                                    .GetFiles(pdfpath, "PROFORMA*.*");


                                string nazwa = rodzaj;
                                nazwa = pdfName1;
                                // The path gets ".PDF" appended when written. The sender's control
                                // must hold a MySplitContainer named SPLITTER whose Panel1
                                // contains a MyPrinter named PRINTER.
                                pdfpath = Path.Combine(pdfpath, nazwa);
                                ((((sender as MyMenuItem).MyControl.Controls["SPLITTER"] as MySplitContainer).Panel1.Controls["PRINTER"]) as MyPrinter).cmdPdfWriteAuto(pdfpath + ".PDF");
                                string dokId = pdfpath + ".PDF";
                                List<string> lst;
                                lst = s.ToList();
                                // Existing proformas are attached only for kind "P". For example,
                                // a folder holding two PROFORMA files gives three attachments for
                                // "P" and one for any other kind.
                                if (rodzaj != "P")
                                {
                                    lst.Clear();
                                }
                                lst.Add(dokId);
                                string[] PDFs = lst.ToArray();
                                if (string.IsNullOrEmpty(mailAddress))
                                {
                                    mailAddress = "my_adres@.pl";
                                }
                                // Subject and body are passed empty in this branch.
                                MailHelper.SendMail(new string[] { mailAddress }, "", "", PDFs);
                                return;

                            }
                            else
                            {
                                // Panels other than the proforma ones write the PDF to a per-user
                                // folder named after the login, under the local application path.
                                MyPrinter printer = ((((sender as MyMenuItem).MyControl.Controls["SPLITTER"] as MySplitContainer).Panel1.Controls["PRINTER"]) as MyPrinter);
                                string pdfFile = Path.Combine(LocalAppPathProvider.GetLocalPath(), UserDataProvider.UserLogin) + "\\" + pdfName1 + ".PDF";
                                printer.cmdPdfWriteAuto(pdfFile);
                                // The file is mailed only if it exists after writing. Otherwise a
                                // message says the PDF report was not created.
                                if (File.Exists(pdfFile))
                                {
                                    // This branch sends to a fixed address and ignores any address
                                    // found in the first pass.
                                    MailHelper.SendMail(new string[] { "YourUsername@about.me" }, "", "", new string[] { pdfFile });
                                }
                                else
                                {
                                    Messages.ShowMessage("Raport w PDF nie został utworzony.", "Komunikat");
                                }
                            }
                        }

            }
            else if (sender is MyToolButton)
            {
                // The toolbar branch mirrors the menu-item branch, but it records the print for
                // sales rows and passes the subject for non-proforma panels.
                if ((sender as MyToolButton).MyControl != null)
                {
                    if ((sender as MyToolButton).MyControl.GrandPanel != null)
                        if ((sender as MyToolButton).MyControl.GrandPanel is MyControlPanel)
                        {
                            MyControlPanel crt = (sender as MyToolButton).MyControl.GrandPanel as MyControlPanel;

                            if (crt.Name == "PRR01P" || crt.Name == "PRR02P")
                            {
                                object _id;
                                string pdfpath;
                                _id = crt.ControlPanelController.GetCellValue("rodzaj");
                                string rodzaj = "";
                                if (_id != null)
                                {
                                    rodzaj = _id.ToString();
                                }

                                // Here the master panel's own "id" is bound as the order id, where
                                // the menu-item branch reads id_kro_zlec.
                                _id = crt.SpecMasterPanel.ControlPanelController.GetCellValue("id");
                                long id = 0;
                                if (_id != null)
                                {
                                    if (!long.TryParse(_id.ToString(), out id))
                                    {
                                        id = 0;
                                    }
                                }

                                using (IDbCommand IDbCom = DbFactory.GetCommand(@" select ko.email FROM kraty.kro_os_kontakt k left join kontr_os_kontakt ko on ko.id=k.id_kontr_os_kontakt  where id_kro_zlec=:_id_kro_zlec order by k.id limit 1  "))
                                {
                                    IDbCom.Parameters.Add(DbFactory.GetDataParameter("_id_kro_zlec", id));
                                    try
                                    {
                                        using (IDataReader idr = IDbCom.ExecuteReader())
                                        {
                                            if (idr.RecordsAffected < 1)
                                                if (idr.Read()) // nie szukalem RecordsAffected po odczycie
                                                    if (idr[0] != null)
                                                    {
                                                        mailAddress = idr[0].ToString();
                                                    }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        Messages.ShowError(ex.Message, "Błąd przy czytaniu  select ko.email FROM kraty.kro_os_kontakt ", true);
                                    }
                                }
                                if (string.IsNullOrEmpty(mailAddress))
                                {
                                    mailAddress = "my_adres@.pl";
                                }

                                pdfpath = FolderFactory.Create(crt, false).GetFolderPath(crt.SpecMasterPanel);
                                List<string> lst1 = new List<string>();
                                string[] PDFs;

                                lst1.Clear();
                                if (!Directory.Exists(pdfpath))
                                {
                                    try
                                    {
                                        Directory.CreateDirectory(pdfpath);
                                    }
                                    catch (Exception) { return; }
                                }
                                // The existing PROFORMA files are listed before writing, as in the
                                // menu-item branch.
                                string[] s = Directory.GetFiles(pdfpath, "PROFORMA*.*");


                                string nazwa = rodzaj;
                                nazwa = pdfName1;
                                pdfpath = Path.Combine(pdfpath, nazwa);
                                ((((sender as MyToolButton).MyControl.Controls["SPLITTER"] as MySplitContainer).Panel1.Controls["PRINTER"]) as MyPrinter).cmdPdfWriteAuto(pdfpath + ".PDF");
                                string dokId = pdfpath + ".PDF";
                                // The print is recorded only after the PDF is confirmed to exist,
                                // and printId only has a value for mg_sprzedaz panels.
                                if (printId.HasValue && File.Exists(dokId))
                                {
                                    MarkPrinted(printId.Value);
                                }
                                lst1 = s.ToList();
                                // As before, only kind "P" keeps the previously listed proformas
                                // as extra attachments.
                                if (rodzaj != "P")
                                {
                                    lst1.Clear();
                                }
                                lst1.Add(dokId);
                                PDFs = lst1.ToArray();
                                if (string.IsNullOrEmpty(mailAddress))
                                {
                                    mailAddress = "my_adres@.pl";
                                }
                                MailHelper.SendMail(new string[] { mailAddress }, "", "", PDFs);
                                return;

                            }
                            else
                            {
                                // Non-proforma toolbar panels write to the per-user folder, using
                                // the same path scheme as the menu-item branch.
                                MyPrinter printer = ((((sender as MyToolButton).MyControl.Controls["SPLITTER"] as MySplitContainer).Panel1.Controls["PRINTER"]) as MyPrinter);
                                string pdfFile = Path.Combine(LocalAppPathProvider.GetLocalPath(), UserDataProvider.UserLogin) + "\\" + pdfName1 + ".PDF";
                                printer.cmdPdfWriteAuto(pdfFile);
                                if (File.Exists(pdfFile))
                                {
                                    // Recording the print happens before sending, so it is not
                                    // undone if mailing fails afterwards.
                                    if (printId.HasValue)
                                    {
                                        MarkPrinted(printId.Value);
                                    }
                                    // The fixed address is a fallback only: addresses found in the
                                    // first pass, such as the joined e-invoice list, are kept.
                                    string mailAddress1 = "YourUsername@about.me";
                                    if (string.IsNullOrEmpty(mailAddress))
                                    {
                                        mailAddress = mailAddress1;
                                    }
                                    MailHelper.SendMail(new string[] { mailAddress }, subject, "", new string[] { pdfFile });
                                }
                                else
                                {
                                    Messages.ShowMessage("Raport w PDF nie został utworzony.", "Komunikat");
                                }
                            }
                        }
                }
                else
                {
                    // A toolbar button with no MyControl finds its printer by walking up from the
                    // control that holds keyboard focus.
                    string pdfFile = Path.Combine(LocalAppPathProvider.GetLocalPath(), UserDataProvider.UserLogin) + "\\" + pdfName1 + ".PDF";
                    Control control = null;
                    IntPtr focusHandle = NativeMethods.GetFocus();
                    if (focusHandle != IntPtr.Zero)
                    {
                        control = Control.FromHandle(focusHandle);
                    }
                    // If nothing has focus, control stays null and FindTopControl gets null. When
                    // no MyPrinter is found, nothing is written or sent and no message is shown.
                    var printerControl = DalvofenBuilder.FindTopControl(control, typeof(MyPrinter));
                    if (printerControl != null)
                    {
                        (printerControl as MyPrinter).cmdPdfWriteAuto(pdfFile);

                        if (File.Exists(pdfFile))
                        {
                            MailHelper.SendMail(new string[] { "YourUsername@about.me" }, "", "", new string[] { pdfFile });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Records who printed the sales document and when. Errors are swallowed so that a failed
        /// update never blocks mailing the PDF.
        /// </summary>
        private static void MarkPrinted(long id)
        {
            // The update stores the person mapped in iksys.v_users to the current database user
            // and the server's current time.
            using (IDbCommand command1 = DbFactory.GetCommand(@"UPDATE mg_sprzedaz SET osoba_print = (SELECT osoba from iksys.v_users where user_name = (SELECT current_user)), time_print = (select now()) WHERE id = :id"))
            {
                // The id is bound as a long, so the ::bigint cast used in the other queries is not
                // needed here.
                command1.Parameters.Add(DbFactory.GetDataParameter("id", id));
                try
                {
                    command1.ExecuteNonQuery();
                }
                catch (Exception)
                {
                }
                finally
                {
                    // The parameters are cleared in finally, whether or not the update succeeded,
                    // before the command is disposed.
                    command1.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// par identifies the form to open, and the sender's Name is passed to the new form as its
        /// parent parameter. Nothing opens while the sender's form is being edited. An open form
        /// with the same ParForm is reused, unless par starts with "Raporty".
        /// </summary>
        public static void OpenForm(object sender, string par)
        {
            string parform = null;
            MyForm myForm = null;
            if (sender is IEdenControl)
            {
                parform = (sender as IEdenControl).Name;
                myForm = (sender as IEdenControl).MyForm;
                // IsEditForm decides the early exit, so a form with a record in edit mode cannot
                // open another form from its controls.
                if (IsEditForm(myForm)) return;
            }
            else
            {
                myForm = null;
            }
            MyForm myForm1 = null;
            foreach (MyForm myForm2 in MyForm.OpenedForms)
            {
                // Report forms never match, so "Raporty…" always creates a new instance, while any
                // other par reuses the first form found.
                if (myForm2.ParForm == par && !par.StartsWith("Raporty"))
                {
                    myForm1 = myForm2;
                    break;
                }
            }
            if (myForm1 != null)
            {
                // A visible match is only brought to the front, and a hidden one is shown first,
                // so the existing form keeps its state.
                if (myForm1.Visible)
                {
                    myForm1.BringToFront();
                    return;
                }
                myForm1.Show();
                myForm1.BringToFront();
                return;
            }
            // myForm is the sender's form, or null when the sender is not an IEdenControl.
            MyForm mf = new MyForm(par, myForm, parform);
            mf.MyShow();

            // DoEvents processes pending window messages so the new form can paint before the
            // handler returns.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// The sender must be a MyToolButton with a control panel. The reload runs through the
        /// panel's controller.
        /// </summary>
        public static void GridRefresh(object sender, string par)
        {
            (sender as MyToolButton).MyControlPanel.ControlPanelController.ReloadData(true, true, false);
        }

        public static void CancelQuery(object sender, string par)
        {
            var btn = sender as MyToolButton;
            // The (int) cast requires the procpid cell to hold a boxed int; the value is the
            // server process id of the selected row.
            var procpid = (int)btn.MyControlPanel.ControlPanelController.GetCellValue("procpid");
            var connClass = btn.MyControlPanel.ControlPanelController.GetCellValue("icolor2");
            var query = btn.MyControlPanel.ControlPanelController.GetCellValue("current_query") as string;

            // A positive int in icolor2 marks the row as the program's own connection. If it is
            // idle nothing happens; otherwise the user is told that it can only be ended by
            // restarting the program.
            if (connClass is int && (int)connClass > 0)
            {
                if (query == "<IDLE>")
                {
                    return;
                }
                else
                {
                    Messages.ShowMessage("Zakończenie własnego przetwarzania można wykonać uruchamiając ponownie program.", "Komunikat");
                    return;
                }
            }

            // pg_cancel_backend asks the PostgreSQL server to cancel the running query of that
            // backend. It does not wait for the query to stop, so the message only confirms that
            // the request was sent.
            using (var idbc1 = Eden.Src.Sql.DbFactory.GetCommand(@"select pg_cancel_backend(:procpid::integer)"))
            {
                idbc1.Parameters.Add(DbFactory.GetDataParameter("procpid", procpid));
                idbc1.ExecuteNonQuery();
            }
            Messages.ShowMessage("Żądanie zakończenia zapytania zostało wysłane do serwera.", "Komunikat");
            // The grid is reloaded afterwards so the row shows the server's current state.
            GridRefresh(sender, par); // odswiez
        }

        public static void BarCodeSetup(object sender, string par)
        {
            // The scanner setup dialog is shown modally, so the handler waits until it closes.
            BarCodeScannerSetup bcs1 = new BarCodeScannerSetup();
            bcs1.ShowDialog();
        }

        public static void Wyloguj(object sender, string par)
        {
            // Caches are saved before the edit check, so they are written even when logout is then
            // refused.
            CacheProviderFactory.Instance.Save(); // zapis wszystkich cachy
            IntPtr focusHandle = NativeMethods.GetFocus();
            if (focusHandle != IntPtr.Zero)
            {
                // Only the panel around the focused control is checked, and logout stops if that
                // panel is editing a record.
                var cpl = DalvofenBuilder.FindTopControl(Control.FromHandle(focusHandle), typeof(MyControlPanel)) as MyControlPanel;
                if (cpl != null)
                    if (cpl.ControlPanelController.IsEdit)
                    {
                        Messages.ShowRecordInEditMode();
                        return;
                    }
            }
            Application.DoEvents();
            // IsLogOut is true only while the forms are being closed and is reset at the end.
            IsLogOut = true;            
            // The loop runs over a copied list of OpenedForms. After DoEvents, a second pass
            // closes any form still listed after the first.
            MyForm.OpenedForms.ToList().ForEach(x => { x.Close(); });
            Application.DoEvents();
            MyForm.OpenedForms.ToList().ForEach(x => { x.Close(); });
            // The main form is reset only when DbFactory.IsNet is true.
            if (DbFactory.IsNet)
            {
                Program.MainForm.Reset();
            }
            IsLogOut = false;
        }
    }
}
