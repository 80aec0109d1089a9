/*
 * Opens the mail folders tab AE28 for a new user's account and checks which folders may be renamed
 * or deleted. The account gets a standard Odebrane folder and an own Umowy folder. On Odebrane,
 * starting an edit is refused with a message and leaves the panel out of edit mode, and deleting
 * is refused with a message while the row stays in iksys.email_kat. On Umowy the edit starts, is
 * cancelled, and the form is disposed.
 */
using System;
using System.Linq;
using Eden.Src.Gui.Controls;
using Xunit;

namespace Eden.Tests
{
    /// <summary>Part 003's mail folders (AE28's rules) and the mail editor opened from the mailbox, from MMA1's shipped tabs and items.</summary>
    [Collection("Eden")]
    public class A1MailTests
    {
        [Fact]
        public void Ae28RefusesToRenameOrDeleteAStandardFolderButNotAnOwnOne()
        {
            EdenHost.LogInNewUser("edenkat28", "Kasia Katalog", "Kat#2026A28", "Firma Pocztowa", null, "DEM", 1);
            // The account is bound to the new user by that user's id from iksys.users.
            var account = EdenHost.Scalar("INSERT INTO iksys.email (id_users, email) SELECT id, 'kat@firma.example' FROM iksys.users WHERE user_name = 'edenkat28' RETURNING id");
            var inbox = EdenHost.Scalar("INSERT INTO iksys.email_kat (id_email, nazwa, sort) VALUES (:e, 'Odebrane', 1) RETURNING id", "e", account);
            // The two folders differ only by name and sort, so the refusals depend on the name
            // Odebrane.
            var own = EdenHost.Scalar("INSERT INTO iksys.email_kat (id_email, nazwa, sort) VALUES (:e, 'Umowy', 2) RETURNING id", "e", account);
            var folders = EdenPanels.OpenModuleTab("MMMODA1", "MMA1KONTA", "AE28");
            Assert.True(folders != null, string.Join(" | ", EdenHost.Dialogs));
            // Opening the tab must not have produced any message containing "Błąd".
            Assert.True(EdenHost.Dialogs.All(d => !d.Contains("Błąd")), string.Join(" | ", EdenHost.Dialogs));

            EdenPanels.SelectRow(folders, "id", inbox);
            EdenHost.Dialogs.Clear();
            // The edit is started through the controller, and "OK" answers the refusal message.
            EdenPanels.WithAnswers(() => { folders.ControlPanelController.BeginEdit(); return true; }, "OK");
            Assert.False(folders.ControlPanelController.IsEdit);
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Nie można poprawiać nazwy tego katalogu"));
            EdenHost.Dialogs.Clear();
            // Answers are given for both the confirmation and the refusal message the delete may
            // show.
            EdenPanels.WithAnswers(() => { folders.ControlPanelController.Delete(); return true; }, "OK", "Yes");
            Assert.Contains(EdenHost.Dialogs, d => d.Contains("Nie można kasować tego katalogu"));
            // The standard folder must still be in the table after the refused delete.
            Assert.Equal(1L, Convert.ToInt64(EdenHost.Scalar("SELECT count(*) FROM iksys.email_kat WHERE id = :id", "id", inbox)));

            EdenPanels.SelectRow(folders, "id", own);
            EdenPanels.WithAnswers(() => { folders.ControlPanelController.BeginEdit(); return true; }, "OK");
            Assert.True(folders.ControlPanelController.IsEdit, string.Join(" | ", EdenHost.Dialogs));
            // The edit is cancelled, so nothing is saved before the form is disposed.
            folders.ControlPanelController.CancelEdit();
            folders.MyForm.Dispose();
        }
    }
}
