/*
 * Opens the purchase-invoice panel ZR01 on a newly inserted invoice and shows its ZR01_FOLDER tab.
 * It checks that the tab's second splitter pane holds a MyFolder1 control containing a treePanel
 * and that no dialog was raised; finally the form is disposed and the invoice deleted.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 006 AvZakup on MMF1's purchase invoices ZR01: the invoice's working folder, the tab ZR01_FOLDER.</summary>
    [Collection("Eden")]
    public class F1PurchaseInvoiceFolderTests
    {
        [Fact]
        public void Zr01FolderTabOpensTheFolderView()
        {
            F1AlgorTests.LogIn();
            var id = Convert.ToInt64(EdenHost.Scalar("INSERT INTO ks_faz (nr_dowodu, rok_fak) VALUES ('FZ/FOLDER/1', 2026) RETURNING id"));
            var invoices = F1AlgorTests.OpenPanel("MMF1ZR01", "ZR01");
            var form = invoices.MyForm;
            try
            {
                EdenPanels.SelectRow(invoices, "id", id);
                var folder = EdenPanels.ShowTab(invoices, "ZR01_FOLDER");
                // Single fails if the pane holds no control with this name or more than one.
                var view = folder.Panel2.Controls.Cast<Control>().Single(c => c.Name == "MyFolder1");
                Assert.Contains(view.Controls.Cast<Control>(), c => c.Name == "treePanel");
                Assert.Empty(EdenHost.Dialogs);
            }
            finally
            {
                form.Dispose();
                EdenHost.Execute("DELETE FROM ks_faz WHERE id = :id", "id", id);
            }
        }
    }
}
