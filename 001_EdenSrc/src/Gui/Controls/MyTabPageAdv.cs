/*
 * A tab page that remembers which control should receive focus and keeps a dictionary of view
 * settings. On Enter it restores focus down to the grid, panel or nested tab inside it, runs an
 * algorithm on grid panels and adjusts splitter distances. It skips all of this when the owning
 * MyForm is invalid, is a report, or shows its calendar, time picker or list box. SaveView parses
 * key/value text into Interview and mirrors it into the form's Interview through SaveViewForm.
 * ReadView reads values back with a _DEF fallback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Eden.Src.AlgorRuntime;
using Eden.Src.Utils;

using Syncfusion.Windows.Forms.Tools;

namespace Eden.Src.Gui.Controls
{
	public sealed class MyTabPageAdv : TabPageAdv, IEdenControl
	{
		/// <summary>
		/// Used once by Enter: if it is a RichTextBoxEditorP, its load handler runs and the
		/// reference is cleared.
		/// </summary>
		public Control MyObiekt { get; set; }
		/// <summary>
		/// Enter may replace this with the natively focused control when that control's parent is a
		/// MyTextBox.
		/// </summary>
		public Control FocusControl { get; set; }
		/// <summary>
		/// Written by SaveView, read by ReadView, cleared on Dispose.
		/// </summary>
		public Dictionary<string, object> Interview { get; set; }  // słownik stałych właściwości dla zakładki
		public MyPictureBox MyPictureBox { get; set; }

		public IAlgorRuntime Algor { get; set; }
		public bool Build { get; set; } // czy dla tej zakladki zbudowano dyspozycju
		public String[] Param { get; set; }

		public MyControlPanel ControlPanel { get; set; }
		/// <summary>
		/// Set only by the MyForm constructor; SaveViewForm does nothing without it, whatever
		/// FindForm would return.
		/// </summary>
		private MyForm myForm;

		public MyTabPageAdv()
		{
			Interview = new Dictionary<string, object>();
			Enter += MyTabPageAdv_Enter;
			Font = DalvofenPar.EdenFont;
		}
        public MyTabPageAdv(MyForm myForm)
        {
            Interview = new Dictionary<string, object>();
            Enter += MyTabPageAdv_Enter;
            this.myForm = myForm;
            Font = DalvofenPar.EdenFont;
        }
		public MyTabPageAdv(ControlParams par)
		{
			Name = par.ObjectName;
			Text = par.Text;
			Dock = DockStyle.Fill;
			Interview = new Dictionary<string, object>();
			Enter += MyTabPageAdv_Enter;
			RightToLeft = RightToLeft.No;
			Font = DalvofenPar.EdenFont;
		}

		#region Zdarzenia
		void MyTabPageAdv_Enter(object sender, EventArgs e)
		{
			if (this.MyForm == null)
				return;
			if (MyForm.NoValidMyControl)
				return;
			if (MyForm.IsRaport)
				return;
			if ((MyForm.MyMonthCalendar != null && MyForm.MyMonthCalendar.Visible)
				|| (MyForm.MyTimePicker != null && MyForm.MyTimePicker.Visible)
				|| (MyForm.MyListBox != null && MyForm.MyListBox.Visible))
				return;

			// klawisze sterujące powodują przejście na inna strone TabControlu
			// jeżeli bieżący focus istnieje to dopasuj niżej aktywnego focusa
			IntPtr h = NativeMethods.GetFocus();
			// A non-zero native focus handle is mapped back to a Control; an inner box of a
			// MyTextBox becomes the remembered FocusControl.
			if (h != IntPtr.Zero)
			{
				Control tb = Control.FromHandle(h);
				if (tb != null && tb.Parent is MyTextBox)
				{
					FocusControl = tb;
				}
			}
			// Any exception in the refocusing and splitter code is swallowed, so the RTF step
			// after it still runs.
			try
			{
				// Refocusing happens only when focus already lies somewhere inside this page.
				if (FocusControl != null && ContainsFocus)
				{
					FocusControl.Focus();
					if (FocusControl is MyControlPanel)
					{
						((MyControlPanel)FocusControl).Grid?.Focus();
					}
					if (FocusControl is MyGridDataBoundGrid)
					{
						MyControlPanel c = ((MyGridDataBoundGrid)FocusControl).Panel;
						if (c == null)
							return;
						if (c.Dock == DockStyle.None)
						{
							c.MyControl.Focus();
							return;
						}
						// A nested MyTabControlAdv three levels down hands focus to its selected
						// page's grid MyControl; otherwise the panel's MyControlChild gets focus.
						if (((MyGridDataBoundGrid)FocusControl).Panel.MyControlChild != null)
						{
							if (Controls[0].Controls[0] != null
								&& Controls[0].Controls[0].Controls[0] != null
								&& Controls[0].Controls[0].Controls[0] is MyTabControlAdv)
							{
								MyTabControlAdv pcn = (MyTabControlAdv)Controls[0].Controls[0].Controls[0];
								var tb = pcn.SelectedTab as MyTabPageAdv;
								if (tb?.FocusControl is MyGridDataBoundGrid tbGrid && tbGrid.Panel.MyControl != null)
								{
									tbGrid.Panel.MyControl.Focus();
									return;
								}
							}
							else if (FocusControl is MyGridDataBoundGrid)
							{
								((MyGridDataBoundGrid)FocusControl).Panel.MyControlChild.Focus();
							}
						}
						else if (((MyGridDataBoundGrid)FocusControl).Panel.MyControl != null)
						{   //penultimate otwierane przez SchowajRozwin w MyControl
							((MyGridDataBoundGrid)FocusControl).Panel.MyControl.Controls[0].Controls[0].Controls[0].Focus();
							((MyGridDataBoundGrid)FocusControl).Panel.ControlPanelController.RunAlgorAv(31);
							// This path returns after passing 31 to RunAlgorAv, so the call below
							// is not repeated.
							return;
						}
						((MyGridDataBoundGrid)FocusControl).Panel.ControlPanelController.RunAlgorAv(31);
					}
				}

				// nie wszystkie panele SplitterPanel1 miały dobre wymiary, więc ustawiamy tutaj.
				if (FocusControl != null && FocusControl is MyGridDataBoundGrid)
				{
					MyControlPanel pnl = ((MyGridDataBoundGrid)FocusControl).Panel;
					// For a panel named "HR05V2", or one whose SpecMasterPanel has that name, the
					// splitter distance is the screen height minus 600. A further 100 comes off
					// when the vertical scale exceeds 1.2. Example: on a 1080-pixel screen at
					// scale 1.25 it becomes 380.
					if (pnl.Name == "HR05V2")
					{
						Rectangle r = Screen.GetBounds(pnl);
						if (LayoutHelper.ScaleFactor.Height > 1.2)
                        {
							pnl.SplitterDistance = r.Height - 600 - 100;
                        }
						else
                        {
							pnl.SplitterDistance = r.Height - 600;
						}
						
					}
					else if (pnl.SpecMasterPanel!=null && pnl.SpecMasterPanel.Name == "HR05V2")
					{
						Rectangle r = Screen.GetBounds(pnl.SpecMasterPanel);
						if (LayoutHelper.ScaleFactor.Height > 1.2)
						{
							pnl.SpecMasterPanel.SplitterDistance = r.Height - 600 - 100;
						}
						else
						{
							pnl.SpecMasterPanel.SplitterDistance = r.Height - 600;
						}
					}
				}
			}
			catch (Exception)
			{
			}
			// The editor load runs after the try block, even when the form checks above returned
			// early are not met.
			if (MyObiekt is RichTextBoxEditorP)
			{
				((RichTextBoxEditorP)MyObiekt).wczytajRTFToolStripMenuItem_Click(null, EventArgs.Empty);
				MyObiekt = null;
			}
		}
		#endregion

		/// <summary>
		/// Keys are trimmed and blank keys ignored; an existing entry is replaced. key must not be
		/// null.
		/// </summary>
		public void SaveViewForm (string key, object value)
		{
			if (myForm == null)
				return;

			key = key.Trim();
			if (String.IsNullOrEmpty(key))
				return;
			if (myForm.Interview.ContainsKey(key)) 
				myForm.Interview.Remove(key);
			myForm.Interview.Add(key, value);
		}
		/// <summary>
		/// Parts of news alternate between key and value: "a;1;b;2" with ';' stores a=1 and b=2. A
		/// blank key stops parsing. Values are not trimmed, and a trailing key with no value is
		/// removed but not re-added.
		/// </summary>
		public void SaveViewForm(string news, Char separator)
		{
			if (myForm == null)
				return;

			string key = "";
			bool ch = true;
			foreach (string s in news.Split(separator))
			{
				if (ch)
				{
					key = s.Trim();
					if (string.IsNullOrEmpty(key))
						break;

					if (myForm.Interview.ContainsKey(key))
						myForm.Interview.Remove(key);
				}
				else
					myForm.Interview.Add(key, s);
				ch = !ch;
			}
		}
		/// <summary>
		/// Same alternating parse into the page's own Interview, then the same text is mirrored
		/// into the form's dictionary.
		/// </summary>
		public void SaveView(string news, Char separator)
		{
			string key = "";
			bool ch = true;
			foreach (string s in news.Split(separator))
			{
				if (ch)
				{
					key = s.Trim();
					if (string.IsNullOrEmpty(key))
						break;
					if (Interview.ContainsKey(key))
						Interview.Remove(key);
				}
				else
					Interview.Add(key, s);
				ch = !ch;
			}
            SaveViewForm(news, separator);
		}
		/// <summary>
		/// Tries the exact key, then key + "_DEF", and only then returns def.
		/// </summary>
		public object ReadView(string key, object def)
		{
			if (Interview.ContainsKey(key)) return Interview[key];
			if (Interview.ContainsKey(key + "_DEF")) return Interview[key + "_DEF"];
			return def;
		}
		/// <summary>
		/// The child is added as a Control; tryb is not used.
		/// </summary>
		public void AddChild(IEdenControl child, int tryb)
		{
			Controls.Add(child as Control);
		}
		public MyForm MyForm
		{
			get { return FindForm() as MyForm; }
		}
		/// <summary>
		/// Clears the focus reference, disposes the picture box and empties Interview before the
		/// base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				FocusControl = null;
				if (MyPictureBox != null)
				{
					MyPictureBox.Dispose();
					MyPictureBox = null;
				}
				if (Interview != null)
					Interview.Clear();
			}
			base.Dispose(disposing);
		}
		string IEdenControl.Name { get => Name; set => Name = value; }
		bool IEdenControl.Enabled { get => Enabled; set => Enabled = value; }
		bool IEdenControl.Visible { get => Visible; set => Visible = value; }
	}
}
