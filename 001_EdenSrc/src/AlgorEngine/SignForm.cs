/*
 * Lists every XML digital signature of a stored declaration in a dialog. ShowSigns obtains a file
 * path from DeklaracjeHelper.WriteSignedXmlToDisk, loads that XML and hands it to the constructor.
 * The constructor reads each ds:Signature element, takes a certificate from its KeyInfo, checks
 * the signature and adds one list row per signature.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Windows.Forms;
using System.Xml;
using Eden.Src.Gui.Controls;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// The signatures of a signed declaration (e_deklaracje.id): for each ds:Signature of the
    /// signed XML, the signer, the certificate's validity and whether the signature checks.
    /// </summary>
    public class SignForm : Form
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public SignForm(XmlDocument document)
        {
            Text = "Podpisy";
            Width = 800;
            Height = 300;
            StartPosition = FormStartPosition.CenterScreen;
            list.Columns.Add("Podpisujący", 300);
            list.Columns.Add("Wystawca", 220);
            list.Columns.Add("Ważny do", 110);
            list.Columns.Add("Podpis poprawny", 110);
            Controls.Add(list);

            XmlNodeList signatures = document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
            foreach (XmlElement signature in signatures)
            {
                var signedXml = new SignedXml(document);
                signedXml.LoadXml(signature);
                X509Certificate2 cert = null;
                foreach (KeyInfoClause clause in signedXml.KeyInfo)
                {
                    // When several KeyInfo clauses carry certificates, the first certificate of
                    // the last such clause is used.
                    if (clause is KeyInfoX509Data data && data.Certificates != null && data.Certificates.Count > 0)
                        cert = (X509Certificate2)data.Certificates[0];
                }
                bool valid;
                // Passing true checks only the signature against the certificate's key, not its
                // chain or expiry. A missing certificate or any exception during the check shows
                // "nie".
                try { valid = cert != null && signedXml.CheckSignature(cert, true); }
                catch (Exception) { valid = false; }
                // Passing true to GetNameInfo gives the issuer's name, not the subject's. All
                // certificate columns stay empty when no certificate was found.
                list.Items.Add(new ListViewItem(new[]
                {
                    cert?.GetNameInfo(X509NameType.SimpleName, false) ?? "", cert?.GetNameInfo(X509NameType.SimpleName, true) ?? "",
                    cert?.NotAfter.ToString("yyyy-MM-dd") ?? "", valid ? "tak" : "nie"
                }));
            }
        }

        public static void ShowSigns(long id, MyControlPanel panel)
        {
            try
            {
                // Keeping whitespace leaves the signed content byte-for-byte intact, so the
                // digests of valid signatures still match.
                var document = new XmlDocument { PreserveWhitespace = true };
                document.Load(DeklaracjeHelper.WriteSignedXmlToDisk(panel, id));
                using (var form = new SignForm(document))
                    form.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors from writing, loading or checking are shown to the user rather than
                // thrown.
                Messages.ShowError("Błąd przy sprawdzaniu podpisów", ex, true);
            }
        }
    }
}
