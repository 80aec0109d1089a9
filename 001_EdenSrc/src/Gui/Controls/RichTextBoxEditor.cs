/*
 * Hosts a RichTextBoxEditorP filling a maximized window and keeps two options under a subkey of
 * the current user's registry. The constructor reads the taskbar option before showing the form,
 * and the menu handlers flip the taskbar and tray options and write them back. Closing walks every
 * tab to close find/replace forms, offer saving and remove the file from
 * RichTextBoxEditorP.OpenedRtfs, then removes the tray icon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Eden.Src.Gui.Controls.ToolStrip;
using Microsoft.Win32;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Gui.Controls {
	public class RichTextBoxEditor : Form {

		public MyForm MyForm;

		RichTextBoxEditorP rtf;
		string sRegOptKey = @"Software\TelbeTix\Eden\Rtf";

		public RichTextBoxEditor(object sender) {
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			WindowState = FormWindowState.Maximized;
			Shown += new EventHandler(RichTextBoxEditor_Shown);
			FormClosing += new FormClosingEventHandler(RichTextBoxEditor_FormClosing);
			RegistryKey rk = Registry.CurrentUser;
			// CreateSubKey creates the key when absent, so on first use the value is null and
			// ShowInTaskbar keeps its default.
			RegistryKey rko = rk.CreateSubKey(sRegOptKey);
			Object o = rko.GetValue("ShowInTaskBar");
			rko.Close();
			if (o != null) {
				bool btmp = true;
				// SetValue stores the bool as text such as "True", which TryParse reads back; any
				// other text falls back to true.
				if (bool.TryParse(o.ToString(), out btmp)) {
					ShowInTaskbar = btmp;
				}
				else {
					ShowInTaskbar = true;
				}
			}
			rtf = new RichTextBoxEditorP(sender);
			rtf.Name = "RTF";
			rtf.Parent = this;
			rtf.Dock = DockStyle.Fill;
			Controls.Add(rtf);
			// The form shows itself from the constructor, after the editor panel is docked.
			Show();
			rtf.BringToFront();
			MyForm = (sender as MyToolButton).MyForm;
		}

		void RichTextBoxEditor_Shown(object sender, EventArgs e) {
			((RichTextBoxEx)rtf.tabControl1.SelectedTab.Controls["Editor"]).Focus();
		}

		void RichTextBoxEditor_FormClosing(object sender, FormClosingEventArgs e) {
			foreach (TabPage t in rtf.tabControl1.TabPages) {
				// Control keys are matched case-insensitively, so "editor" finds the same control
				// as "Editor" in the Shown handler.
				RichTextBoxEx editor = (RichTextBoxEx)t.Controls["editor"];
				if (editor.ReplaceForm != null) {
					editor.ReplaceForm.Close();
				}	


				if (editor.Modified) {
					if(Messages.ShowMessage("Plik " + editor.FileName + " nie został zapisany\nZapisać zmiany?", "Zamykanie pliku", MessageBoxButtons.YesNo) == DialogResult.Yes) {
						rtf.tabControl1.SelectedTab = t;
						rtf.fileSave();
					}
				}
				// OpenedRtfs is keyed by the lower-cased file name.
				RichTextBoxEditorP.OpenedRtfs.Remove(editor.FileName.ToLower());
			}
			// Hiding and disposing the icon keeps it from lingering in the tray after the window
			// closes.
			if (rtf.notifyIcon != null) {
				rtf.notifyIcon.Visible = false;
				rtf.notifyIcon.Dispose();
			}
			rtf.notifyIcon = null;
		}

		private void pokazNaPaskuZadanToolStripMenuItem_Click(object sender, EventArgs e) {
			ToggleTaskbarVisibility();
		}

		private void ToggleTaskbarVisibility() {
			ShowInTaskbar = !ShowInTaskbar;
			RegistryKey rk = Registry.CurrentUser;
			RegistryKey rko = rk.CreateSubKey(sRegOptKey);
			rko.SetValue("ShowInTaskBar", ShowInTaskbar);
			rko.Close();
		}

		private void minimalizujToTrayaToolStripMenuItem_Click(object sender, EventArgs e) {
			ToogleTrayVisibility();
		}

		private void ToogleTrayVisibility() {
			rtf.showInTray = !rtf.showInTray;
			RegistryKey rk = Registry.CurrentUser;
			RegistryKey rko = rk.CreateSubKey(sRegOptKey);
			rko.SetValue("ShowInTray", rtf.showInTray);
			rko.Close();
			if (rtf.showInTray) {
				rtf.notifyIcon = new NotifyIcon();
				rtf.notifyIcon.Icon = Program.MainForm.Icon;
				rtf.notifyIcon.Visible = true;
				// A click restores a minimized window and focuses the editor; otherwise it
				// minimizes, hiding the window first when it is not on the taskbar.
				rtf.notifyIcon.Click += new EventHandler(delegate {
					if (this.WindowState == FormWindowState.Minimized) {
						this.WindowState = FormWindowState.Maximized;
						Visible = true;
						rtf.tabControl1.SelectedTab.Controls["editor"].Focus();
					}
					else {
						if (!ShowInTaskbar) {
							Visible = false;
						}
						this.WindowState = FormWindowState.Minimized;
					}
				});
			}
			else {
				rtf.notifyIcon.Visible = false;
				rtf.notifyIcon.Dispose();
				rtf.notifyIcon = null;
			}
		}
	}

}
