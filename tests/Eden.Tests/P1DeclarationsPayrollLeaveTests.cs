/*
 * Covers several shipped panels' scripts: signing, sending and unsigning e-declarations, the
 * checks run before saving an absence or a tax setting, the drawings on an employee's panel and on
 * planned leave, and completing a payroll list. Data is inserted straight into the tables and each
 * panel is opened with OpenShipped. Buttons are clicked, or routines run, with scripted dialog
 * answers. Outcomes are read back from the database, the collected dialogs or the panel painter's
 * items. MakeCertificate and Inflate serve the signing test, and BeforeSave runs one routine on a
 * row in edit mode and then cancels the edit.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 010's jobs beyond the earlier P1 tests: e-declarations signed (sent in GatewayTests), payroll rules, planned leave, picture panels.</summary>
    [Collection("Eden")]
    public class P1DeclarationsPayrollLeaveTests
    {
        /// <summary>A self-signed signing certificate with its private key, made by openssl as a PKCS#12 file Mono reads.</summary>
        private static X509Certificate2 MakeCertificate(string dir)
        {
            // Runs openssl in the given folder and reports success by its exit code. Standard
            // error is read to the end before waiting, so a full pipe cannot stall the child
            // process.
            Func<string, bool> openssl = args =>
            {
                using (var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("openssl", args) { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = dir }))
                {
                    p.StandardError.ReadToEnd();
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            };
            // A 2048-bit RSA key with no passphrase (-nodes) and a self-signed certificate valid
            // for 30 days, with its usage limited to signing and non-repudiation.
            Assert.True(openssl("req -x509 -newkey rsa:2048 -nodes -keyout k.pem -out c.pem -days 30 -subj \"/CN=Paweł Płacowy\" -addext keyUsage=digitalSignature,nonRepudiation"));
            // Packs key and certificate into c.pfx with SHA1/3DES PBE and a SHA1 MAC; the password
            // 'eden' must match the one passed when loading below.
            Assert.True(openssl("pkcs12 -export -inkey k.pem -in c.pem -out c.pfx -passout pass:eden -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1"));
            // Loaded from the file's bytes with its password, so the returned certificate carries
            // the private key.
            return new X509Certificate2(File.ReadAllBytes(Path.Combine(dir, "c.pfx")), "eden", X509KeyStorageFlags.Exportable);
        }

        /// <summary>
        /// Decompresses raw deflate data, without a zlib or gzip header, into a byte array.
        /// </summary>
        private static byte[] Inflate(byte[] stored)
        {
            using (var output = new MemoryStream())
            {
                using (var inflate = new DeflateStream(new MemoryStream(stored), CompressionMode.Decompress))
                {
                    inflate.CopyTo(output);
                }
                return output.ToArray();
            }
        }

        [Fact]
        public void EDeklaracjeSignedNotSentUnsignedOrByANonServiceUserAndTheSignatureRemoved()
        {
            EdenHost.Connect();
            var typ = EdenHost.Scalar("INSERT INTO e_deklaracje_typ (nazwa) VALUES ('PIT-11') RETURNING id");
            // A form row with no version. The declaration XML is fixed text in its own namespace,
            // so its exact bytes can be looked for inside the signature.
            var conf = EdenHost.Scalar("INSERT INTO e_deklaracje_conf (id_e_deklaracje_typ) VALUES (:t) RETURNING id", "t", typ);
            const string declaration = "<Deklaracja xmlns=\"urn:pit\"><Rok>2026</Rok><Kwota>1234.50</Kwota></Deklaracja>";
            // Two identical saved and valid declarations: this one is signed, and the next stays
            // unsigned for the sending check.
            var doc = EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje_conf, deklaracja, xml_save, xml_valid) VALUES (:c, :d, true, true) RETURNING id", "c", conf, "d", declaration);
            var unsigned = EdenHost.Scalar("INSERT INTO e_deklaracje (id_e_deklaracje_conf, deklaracja, xml_save, xml_valid) VALUES (:c, :d, true, true) RETURNING id", "c", conf, "d", declaration);
            var panel = P1PanelTests.OpenShipped("edenedsp1", "E_DEKLARACJE");
            // A fresh temporary folder for the key files on each run, deleted at the end.
            var dir = Path.Combine(Path.GetTempPath(), "edenpodpis" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var certificate = MakeCertificate(dir);
            // Mono has no certificate picker window (X509Certificate2UI): the signer's certificate is given as if chosen there.
            typeof(Eden.Src.AlgorEngine.DeklaracjeHelper).GetField("certificate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, certificate);
            EdenPanels.SelectRow(panel, "id", doc);
            EdenHost.Dialogs.Clear();

            // Signs the selected declaration with the certificate placed above; no answers are
            // scripted.
            EdenPanels.Click(panel, "TBEDEKPODPISZ");

            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("Deklaracje podpisane"), string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal(true, EdenHost.Scalar("SELECT xml_signed FROM e_deklaracje WHERE id = :id", "id", doc));
            // The XAdES signature, deflated into a large object: the declaration in its Object, whose digest
            // SignedInfo holds, SignedInfo's bytes signed by the certificate's key, the certificate in KeyInfo.
            var signed = Inflate((byte[])EdenHost.Scalar("SELECT lo_get(deklaracja_signed_oid) FROM e_deklaracje WHERE id = :id", "id", doc));
            var text = Encoding.UTF8.GetString(signed);
            // Cuts the text from the first occurrence of from to the end of the last occurrence of
            // to; if from is absent, IndexOf gives -1 and Substring throws.
            Func<string, string, string> span = (from, to) => text.Substring(text.IndexOf(from), text.LastIndexOf(to) + to.Length - text.IndexOf(from));
            var objectNode = span("<Object xmlns=\"http://www.w3.org/2000/09/xmldsig#\" Id=\"object\">", "</Object>");
            // The Object must hold the declaration unchanged, byte for byte.
            Assert.Equal("<Object xmlns=\"http://www.w3.org/2000/09/xmldsig#\" Id=\"object\">" + declaration + "</Object>", objectNode);
            var signedInfo = span("<SignedInfo", "</SignedInfo>");
            Assert.Contains("<Reference URI=\"#object\">", signedInfo);
            // The digest is computed over the Object's exact UTF-8 text, so the check passes only
            // if SignedInfo's digest was taken over that same text.
            Assert.Contains(Convert.ToBase64String(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(objectNode))), signedInfo);
            // PKCS#1 v1.5 verification with SHA-256 over SignedInfo's exact text, checked against
            // the base64 in SignatureValue.
            var verifier = new RSAPKCS1SignatureDeformatter(certificate.PublicKey.Key);
            verifier.SetHashAlgorithm("SHA256");
            Assert.True(verifier.VerifySignature(SHA256.Create().ComputeHash(Encoding.UTF8.GetBytes(signedInfo)),
                Convert.FromBase64String(Regex.Match(text, "<SignatureValue>(.*?)</SignatureValue>").Groups[1].Value)));
            // The certificate's DER bytes must appear base64-encoded somewhere in the signature.
            Assert.Contains(Convert.ToBase64String(certificate.RawData), text);

            // Sending (to the gateway, GatewayTests) is a service function: refused to a user who is not a service user.
            EdenHost.Execute("UPDATE iksys.users SET is_service = false WHERE user_name = 'edenedsp1'");
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBEDEKTESTWYSLIJ");
            EdenHost.Execute("UPDATE iksys.users SET is_service = true WHERE user_name = 'edenedsp1'");
            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("Funkcja serwisowa - dostępna tylko dla administratora"), string.Join(" | ", EdenHost.Dialogs));

            // A declaration not signed yet is not sent.
            EdenPanels.SelectRow(panel, "id", unsigned);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBEDEKTESTWYSLIJ");
            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("XML nie wysłano na serwer testowy"), string.Join(" | ", EdenHost.Dialogs));
            // as string turns a database null into null, so the check passes when no reference id
            // was stored.
            Assert.Null(EdenHost.Scalar("SELECT refid FROM e_deklaracje WHERE id = :id", "id", unsigned) as string);
            // Back to the signed row for removing its signature.
            EdenPanels.SelectRow(panel, "id", doc);

            // The signature removed: its large object unlinked, the declaration unsigned again.
            var oid = EdenHost.Scalar("SELECT deklaracja_signed_oid FROM e_deklaracje WHERE id = :id", "id", doc);
            EdenHost.Dialogs.Clear();
            EdenPanels.Click(panel, "TBEDEKUSUNPODPISY");
            Assert.True(string.Join(" | ", EdenHost.Dialogs).Contains("Podpisy usunięte"), string.Join(" | ", EdenHost.Dialogs));
            Assert.Equal("f;", EdenHost.Scalar("SELECT concat_ws(';', xml_signed, coalesce(deklaracja_signed_oid::text, '')) FROM e_deklaracje WHERE id = :id", "id", doc));
            // No large object with that oid may remain.
            Assert.Equal(0L, EdenHost.Scalar("SELECT count(*) FROM pg_largeobject_metadata WHERE oid = :o::oid", "o", Convert.ToInt64(oid)));
            Directory.Delete(dir, true);
            panel.MyForm.Dispose();
        }

        /// <summary>Runs the panel's routine n in edit mode of the current row (as before a save), the change first; false when the script refused.</summary>
        private static bool BeforeSave(Eden.Src.Gui.Controls.MyControlPanel panel, string name, int n, string field = null, object value = null)
        {
            var controller = panel.ControlPanelController;
            // result is preset to true, so a false can only come from the routine.
            controller.Algor.DodajZmienna("result", true);
            EdenHost.Dialogs.Clear();
            return EdenPanels.WithAnswers(() =>
            {
                controller.BeginEdit();
                if (field != null)
                {
                    controller.SetCellValue(field, value);
                }
                // Runs routine n of the named script directly on the row in edit mode, with the
                // optional change already made.
                controller.Algor.RunAlgor(name, n);
                var result = controller.Algor.Result;
                // Result is read before CancelEdit, and the edit is cancelled so nothing is saved.
                controller.CancelEdit();
                return result;
            });
        }

        [Fact]
        public void Pr14cRefusesToEditAnAbsenceOnALockedListOrMoveItOffItsPayoutAndWarnsOfAnArchivedMonth()
        {
            EdenHost.Connect();
            // Module P1's calendar month is set to June 2026, replacing any earlier row; the
            // archived-month checks compare against it.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            // Two payroll lists: 31 locked (status true) and 32 open.
            var locked = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (31, true) RETURNING id");
            var open = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (32, false) RETURNING id");
            var onLocked = EdenHost.Scalar("INSERT INTO pl_bpeditb (id_pl_listy) VALUES (:l) RETURNING id", "l", locked);
            var onOpen = EdenHost.Scalar("INSERT INTO pl_bpeditb (id_pl_listy) VALUES (:l) RETURNING id", "l", open);
            // lockedRow sits on the locked list's payout in the module's own month. mayRow sits on
            // the open list's payout in May, one month before it.
            var lockedRow = EdenHost.Scalar("INSERT INTO ka_kurchb (id_pl_bpeditb, rok, mc) VALUES (:b, 2026, 6) RETURNING id", "b", onLocked);
            var mayRow = EdenHost.Scalar("INSERT INTO ka_kurchb (id_pl_bpeditb, rok, mc) VALUES (:b, 2026, 5) RETURNING id", "b", onOpen);
            var panel = P1PanelTests.OpenShipped("edenpr14p1", "PR14C");
            try
            {
                // The payout's list is locked: its edit is refused before it begins (routine 6), with that one message.
                EdenPanels.SelectRow(panel, "id", lockedRow);
                EdenHost.Dialogs.Clear();
                // Edit mode must not start; the message is answered OK.
                Assert.False(EdenPanels.WithAnswers(() => { panel.ControlPanelController.BeginEdit(); return panel.ControlPanelController.IsEdit; }, "OK"));
                Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Odblokuj najpierw listę płac"), string.Join(" | ", EdenHost.Dialogs));

                // An open list, the period kept but before the module's month: only warned, the save goes on.
                EdenPanels.SelectRow(panel, "id", mayRow);
                // No change is made: May precedes the module's June, which only warns and lets the
                // save go on.
                Assert.True(BeforeSave(panel, "PR14C", 9));
                Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Rok,mc archiwalny - Popraw"), string.Join(" | ", EdenHost.Dialogs));

                // Moved to another month while on a payout: refused until the payout is cleared.
                Assert.False(BeforeSave(panel, "PR14C", 9, "mc", (short)6));
                // Changing mc to June leaves the row still on its payout, so the save is refused
                // with this single message.
                Assert.True(EdenHost.Dialogs.Count == 1 && EdenHost.Dialogs[0].Contains("Wykasuj pole 'Wypłata na liście'"), string.Join(" | ", EdenHost.Dialogs));
            }
            finally
            {
                // P1PanelTests counts every payroll list: these two go again.
                EdenHost.Execute("DELETE FROM pl_listy WHERE id IN (:l, :o)", "l", locked, "o", open);
            }
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Hr11p1RequiresTheBasicReliefAndCostsBeforeTheAdditionalOnesTheCostsMessageWinning()
        {
            EdenHost.Connect();
            // One contract with no person, holding three tax settings.
            var umowa = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            // Additional relief without the basic one, while basic and additional costs are both
            // set: only the relief rule is broken.
            var relief = EdenHost.Scalar("INSERT INTO pl_podatki (id_ka_umowy, pd_ulga1, pd_ulga2, pd_kuz1, pd_kuz2) VALUES (:u, false, true, true, true) RETURNING id", "u", umowa);
            // Both rules broken: additional relief without basic, and additional costs without
            // basic.
            var both = EdenHost.Scalar("INSERT INTO pl_podatki (id_ka_umowy, pd_ulga1, pd_ulga2, pd_kuz1, pd_kuz2) VALUES (:u, false, true, false, true) RETURNING id", "u", umowa);
            // Basic relief with additional, and basic costs without additional: passes.
            var right = EdenHost.Scalar("INSERT INTO pl_podatki (id_ka_umowy, pd_ulga1, pd_ulga2, pd_kuz1, pd_kuz2) VALUES (:u, true, true, true, false) RETURNING id", "u", umowa);
            var employments = P1PanelTests.OpenShipped("edenhr11p1", "HR11");
            EdenPanels.SelectRow(employments, "id", umowa);
            EdenPanels.Click(employments, "TBHR11PODATKI");
            var panel = employments.SpecChildPanel.OfType<Eden.Src.Gui.Controls.MyControlPanel>().Single(p => p.Name == "HR11P1");
            var controller = panel.ControlPanelController;
            Func<object, string> check = id =>
            {
                EdenPanels.SelectRow(panel, "id", id);
                controller.Algor.DodajZmienna("result", true);
                EdenHost.Dialogs.Clear();
                EdenPanels.RunAlgor(panel, "HR11P1", 9);
                // Result and messages are joined as "True:" or "False:messages", with newlines
                // flattened for the patterns.
                return controller.Algor.Result + ":" + string.Join(" | ", EdenHost.Dialogs).Replace("\n", " ");
            };

            Assert.Matches("^False:.*Przy uldze dodatkowej wymagane jest zaznaczenie ulgi podstawowej$", check(relief));
            // [^|]* allows just one message, so with both rules broken only the costs message may
            // be shown.
            Assert.Matches("^False:[^|]*Przy kosztach dodatkowych wymagane jest zaznaczenie kosztów podstawowych$", check(both));
            Assert.Equal("True:", check(right));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Hr01DrawsTheGarnishmentFlagWhileOneIsOpenAndShowsTheEmployeesPhotoFromTheRecordsFolder()
        {
            EdenHost.Connect();
            var seized = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Sowa', 'Jan', 'P') RETURNING id");
            var released = EdenHost.Scalar("INSERT INTO ka_perso (nazwisko, imie, prac) VALUES ('Kos', 'Ewa', 'P') RETURNING id");
            // Sowa's garnishment is still open (no end date); Kos's ended in March 2026.
            EdenHost.Execute("INSERT INTO pl_komornik (id_ka_perso, d_zakon) VALUES (:s, NULL), (:r, DATE '2026-03-31')", "s", seized, "r", released);
            // Each employee's folder (the panel's folder setting: a path with the record's id) holds the photo "first last.jpg".
            var dir = Path.Combine(Path.GetTempPath(), "edenzdjecia" + Guid.NewGuid().ToString("N"));
            // The path template dir/:id gives each person a folder named by the record id.
            EdenHost.Execute("INSERT INTO panel_folder (panel_current, path_current, show_email, show_sms, show_scan, type, preview) VALUES ('HR01', :p, false, false, false, 0, false)",
                "p", dir + "/:id");
            // Kos gets an empty folder, so no photo is found for her.
            Directory.CreateDirectory(Path.Combine(dir, released.ToString()));
            // Sowa's folder gets a small JPEG named first name then last name.
            var photo = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, seized.ToString())).FullName, "Jan Sowa.jpg");
            using (var bitmap = new System.Drawing.Bitmap(24, 32))
            {
                bitmap.Save(photo, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            var panel = P1PanelTests.OpenShipped("edenhr01p1", "HR01");
            Func<object, string> drawn = id =>
            {
                EdenPanels.SelectRow(panel, "id", id);
                EdenHost.Dialogs.Clear();
                // Routine 3 draws the panel; it must raise no dialog.
                EdenPanels.RunAlgor(panel, "HR01", 3);
                Assert.Empty(EdenHost.Dialogs);
                var picture = (System.Windows.Forms.PictureBox)panel.PictureBox.Controls["pictureBox"];
                // Prints each text item as [label] x,y size colour (hex ARGB), then the picture's
                // location and its bounds.
                return string.Join(" | ", panel.PictureBox.PainterParams.Where(p => p.IsText).Select(p =>
                    "[" + p.TextLabel + "] " + p.PointText.X + "," + p.PointText.Y + " " + p.FontText.SizeInPoints + "pt " + ((System.Drawing.SolidBrush)p.ColorText).Color.ToArgb().ToString("X"))) +
                    " / " + picture.ImageLocation + " " + picture.Bounds;
            };

            // FFFF0000 is opaque red; the picture box's place and size are fixed by the panel.
            Assert.Equal("[Zajęcie komorniczo-sądownicze] 750,35 10pt FFFF0000 / " + photo + " {X=640,Y=60,Width=192,Height=132}", drawn(seized));
            // The next employee's garnishment is over and there is no photo: the flag's spot is drawn blank, the photo cleared.
            Assert.Equal("[] 750,35 10pt FFFF0000 /  {X=640,Y=60,Width=192,Height=132}", drawn(released));
            Directory.Delete(dir, true);
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Hr11n5DrawsTheContractsPlannedLeaveOfTheToolbarsYearBasicAndAdditionalTheNegativeBasicInRed()
        {
            EdenHost.Connect();
            // Three leave kinds. Going by the expected drawing, limit_wspol '1' counts as basic,
            // '2' as additional, and the blank one as neither.
            EdenHost.Execute("INSERT INTO ka_kcslow (kuide, limit_wspol) VALUES ('W5UW', '1'), ('W5UD', '2'), ('W5XX', ' ')");
            var a = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            var b = EdenHost.Scalar("INSERT INTO ka_umowy (id_ka_perso) VALUES (NULL) RETURNING id");
            // Contract a has two basic rows (5 d 8 h 0 min and 2 d 3 h 50 min), one additional
            // row, one row of the other kind and one 2025 row.
            var rowA = EdenHost.Scalar("INSERT INTO ka_urlopy_plan (id_ka_umowy, rok, kuide, dni_robocz, godz_robocz, min_robocz) VALUES " +
                "(:a, 2026, 'W5UW', 5, 8, 0), (:a, 2026, 'W5UW', 2, 3, 50), (:a, 2026, 'W5UD', 1, 2, 30), (:a, 2026, 'W5XX', 9, 9, 9), (:a, 2025, 'W5UW', 4, 4, 4) RETURNING id", "a", a);
            // Contract b has one negative basic row: -3 days, -1 h, -25 min.
            var rowB = EdenHost.Scalar("INSERT INTO ka_urlopy_plan (id_ka_umowy, rok, kuide, dni_robocz, godz_robocz, min_robocz) VALUES (:b, 2026, 'W5UW', -3, -1, -25) RETURNING id", "b", b);
            // The contracts and, in the window of the current one, its planned leave.
            var contracts = P1PanelTests.OpenShipped("edenhr5np1", "HR11T");
            Eden.Src.Gui.Controls.MyControlPanel panel = null;
            Func<object, object, string> drawn = (contract, id) =>
            {
                EdenPanels.SelectRow(contracts, "id", contract);
                EdenPanels.Click(contracts, "TBHR11TURLOPY");
                panel = contracts.SpecChildPanel.OfType<Eden.Src.Gui.Controls.MyControlPanel>().Single(p => p.Name == "HR11N5");
                // The year typed into the toolbar's year field.
                panel.ToolStrips.OfType<System.Windows.Forms.ToolStrip>().SelectMany(t => t.Items.Find("HR11N5_rok", true)).Single().Text = "2026";
                EdenPanels.WithAnswers(() => { EdenPanels.SelectRow(panel, "id", id); return true; });
                EdenHost.Dialogs.Clear();
                // Routine 1 draws the leave totals for the year typed into the toolbar; no dialog
                // is allowed.
                EdenPanels.RunAlgor(panel, "HR11N5", 1);
                Assert.Empty(EdenHost.Dialogs);
                // Keeps only texts right of x 625 and below y 30, read top to bottom and then left
                // to right. Any text whose red component is 250 is suffixed with '!', marking it
                // as drawn in red.
                return string.Join(" ", panel.PictureBox.PainterParams.Where(p => p.IsText && p.PointText.X >= 625 && p.PointText.Y >= 30).OrderBy(p => p.PointText.Y).ThenBy(p => p.PointText.X)
                    .Select(p => p.TextLabel + (((System.Drawing.SolidBrush)p.ColorText).Color.R == 250 ? "!" : "")));
            };

            // Basic: 7 days, 710 minutes = 11 h 50 min; additional 1 day 2 h 30 min; other years and kinds left out.
            Assert.Equal("Podstawowy : 7 11 50 Dodatkowy  : 1 2 30", drawn(a, rowA));
            // -85 minutes shown as -2 h and 35 min (the mask's spaces kept after the minus); the negative basic leave and its label in red.
            Assert.Equal("Podstawowy :! -  3! -  2! 35 Dodatkowy  : 0 0 0", drawn(b, rowB));
            panel.MyForm.Dispose();
        }

        [Fact]
        public void Bpn02skRefusesToCompleteALockedListOrAnArchivedMonthAndElseAsksWhichEmployees()
        {
            EdenHost.Connect();
            // Module P1 is set to June 2026 again, so a view month of 5 counts as archived later.
            EdenHost.Execute("DELETE FROM iksys.moduly WHERE modul = 'P1'");
            EdenHost.Execute("INSERT INTO iksys.moduly (modul, rok_kal, mc_kal) VALUES ('P1', 2026, 6)");
            // List 41 is locked and 42 is open.
            var locked = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (41, true) RETURNING id");
            var open = EdenHost.Scalar("INSERT INTO pl_listy (nr_listy, status) VALUES (42, false) RETURNING id");
            // The payroll lists and, as their specification, the lists' payouts.
            var master = P1PanelTests.OpenShipped("edenbskp1", "PN01");
            // The form is kept to change the view's month variable later and to be disposed at the
            // end.
            var form = master.MyForm;
            // Selects the list, opens its payouts as the child PN02S, clicks the completion button
            // with the given answers and returns the flattened dialogs.
            Func<object, string[], string> complete = (list, answers) =>
            {
                EdenPanels.SelectRow(master, "id", list);
                EdenPanels.Click(master, "TBPN01WYPLATY");
                var spec = master.SpecChildPanel.OfType<Eden.Src.Gui.Controls.MyControlPanel>().Single(p => p.Name == "PN02S");
                EdenHost.Dialogs.Clear();
                EdenPanels.Click(spec, "TBPN02SBPN02SK", answers);
                return string.Join(" | ", EdenHost.Dialogs).Replace("\n", " ");
            };
            try
            {
                // A single message, answered OK, and nothing is offered.
                Assert.Matches("^[^|]*Do zablokownych list nie można dodawać pracowników$", complete(locked, new[] { "OK" }));
                // Not locked: the three ways of adding employees are offered in turn; No to each adds none.
                Assert.Matches("^[^|]*Czy wykonać przypisanie wszystkich pracowników do tej listy \\? \\| [^|]*Czy wykonać przypisanie pracowników z działu \\? \\| " +
                    "[^|]*Czy wykonać przypisanie pracowników z danej kategorii \\?$", complete(open, new[] { "No", "No", "No" }));
                // An archived month refuses even an open list.
                form.SaveView(":mcKal", 5);
                // With :mcKal saved as 5, before the module's June, even the open list is refused.
                Assert.Matches("^[^|]*W miesiącu archiwalnych nie można wykonywać kompletacji$", complete(open, new[] { "OK" }));
            }
            finally
            {
                // Deleted even on failure, because P1PanelTests counts every payroll list.
                EdenHost.Execute("DELETE FROM pl_listy WHERE id IN (:l, :o)", "l", locked, "o", open);
            }
            form.Dispose();
        }
    }
}
