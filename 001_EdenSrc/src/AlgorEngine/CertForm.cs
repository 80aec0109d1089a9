/*
 * Builds a modal window listing each certificate in the current user's personal store, one row per
 * certificate with subject, issuer, validity dates and whether a private key is present. The
 * constructor sets up the columns, reads the store read-only and closes it in finally even if
 * reading fails; ShowCerts creates, shows and disposes the window.
 */
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace Eden.Src.AlgorEngine
{
    /// <summary>
    /// List of the certificates in the user's personal store (those that can sign a declaration):
    /// subject, issuer, validity and whether the private key is there.
    /// </summary>
    public class CertForm : Form
    {
        private readonly ListView list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };

        public CertForm()
        {
            Text = "Certyfikaty";
            Width = 900;
            Height = 400;
            StartPosition = FormStartPosition.CenterScreen;
            list.Columns.Add("Wystawiony dla", 300);
            list.Columns.Add("Wystawca", 250);
            list.Columns.Add("Ważny od", 110);
            list.Columns.Add("Ważny do", 110);
            list.Columns.Add("Klucz prywatny", 90);
            Controls.Add(list);

            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            // OpenExistingOnly makes Open throw instead of creating a missing store, so
            // construction fails before any row is added.
            store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
            try
            {
                foreach (X509Certificate2 cert in store.Certificates)
                {
                    // Cells follow the column order; GetNameInfo with false gives the subject
                    // name, with true the issuer name.
                    list.Items.Add(new ListViewItem(new[]
                    {
                        cert.GetNameInfo(X509NameType.SimpleName, false), cert.GetNameInfo(X509NameType.SimpleName, true),
                        cert.NotBefore.ToString("yyyy-MM-dd"), cert.NotAfter.ToString("yyyy-MM-dd"), cert.HasPrivateKey ? "tak" : "nie"
                    }));
                }
            }
            finally
            {
                store.Close();
            }
        }

        public static void ShowCerts()
        {
            // A form shown with ShowDialog is not disposed on close, so using releases it.
            using (var form = new CertForm())
                form.ShowDialog();
        }
    }
}
