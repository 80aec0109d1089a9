/*
 * Shows the single value returned by a SQL query taken from the column mask, and re-runs that
 * query as the panel's record, edit mode or watched columns change. The constructor passes the
 * mask through the form's RegexReplace, builds the command with one parameter per ":name" token,
 * and subscribes to the panel controller's events. Calculate fills those parameters from the
 * current record's cells and caches each result under the joined parameter values. When the panel
 * has no data source, a textbox named id_kontr_perso drives the query instead. OnPaint draws the
 * text line by line, with alternating colours and bold segments on lines that start with "NIP:".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Eden.Src.Cache.Dtv;
using Eden.Src.Gui.Controls.Edit;
using Eden.Src.Gui.Dict;
using Eden.Src.Sql;
using Eden.Src.Utils;

namespace Eden.Src.Gui.Controls
{
	internal sealed class DynamicLabel : MyLabel, IEdenControl
	{
		public DynamicLabel(ColumnParams cp, IEdenControl parent, MyControlPanel panel) : base(cp, parent)
		{
			// The mask is kept before replacement so DynamicLabelSelect can run RegexReplace again
			// against another panel's form.
			this.sourceSelect = cp.Mask;
			string text = cp.Mask;
			text = parent.MyForm.RegexReplace(text);
			this.AutoSize = false;
			// MiddleRight alignment matters to OnPaint, which uses it to place each line against
			// the right edge by its measured width.
			if (cp.VarCtrl == 1)
			{
				this.TextAlign = ContentAlignment.MiddleRight;
			}
			this.sourceColumns = new List<string>();
			// Hint is split on commas without trimming, so "a, b" stores " b". A ColumnChanged for
			// any listed name forces a recalculation.
			this.sourceColumns.AddRange(cp.Hint.Split(new char[]
			{
				','
			}));
			this.panel = panel;
			if (this.panel.ControlPanelController.HasDataSource)
			{
				this.panel.ControlPanelController.PositionChanged += this.BindingSourcePositionChanged;
				this.panel.ControlPanelController.BindingResumed += this.BindingSourceResumed;
				this.panel.ColumnChanged += this.DynamicLabelColumnChanged;
			}
			else
			{
				foreach (object child in panel.PictureBox.Controls)
				{
					Control control = (Control)child;
					if (control.Name == "id_kontr_perso" && child is MyTextBox)
					{
						MyTextBox textBox = child as MyTextBox;
						IMyDictionary kontrPersoDict = DtvCache.GetKontrPersoDictionary(panel);
						// The handler reads this.cmd, which is assigned further down in the
						// constructor, so it relies on property changes arriving after
						// construction. It writes the id, parsed as long, into the command's first
						// parameter.
						textBox.PropertyChanged += delegate(object sender, PropertyChangedEventArgs e)
						{
							string bindableText = textBox.BindableText;
							// A null result means no exact match in the dictionary, and the label
							// is cleared.
							string kontrPersoId = kontrPersoDict.FindStringExact(bindableText, false);
							if (kontrPersoId != null)
							{
								((IDbDataParameter)this.cmd.Parameters[0]).Value = long.Parse(kontrPersoId.Trim());
								object result = this.cmd.ExecuteScalar();
								this.Text = result != null ? result.ToString() : string.Empty;
								return;
							}
							this.Text = string.Empty;
						};
					}
				}
			}
			this.panel.ControlPanelController.IsEditChanged += this.PanelIsEditChanged;
			this.panel.ControlPanelController.CurrentRecordReloaded += this.PanelCurrentRecordReloaded;
			this.panel.ControlPanelController.ControlPanelCountersController.CountersRefreshing += this.PanelCountersRefreshing;
			this.items = new Dictionary<string, string>();
			this.cmd = DbFactory.GetCommand(text);
			this.pars = new List<string>();
			// A token is a colon followed by lower-case letters, digits or underscores: ":id_doc"
			// yields "id_doc", and an upper-case letter ends the match. A name that repeats in the
			// SQL is listed twice in pars but added to the command once.
			Regex regex = new Regex(":([a-z]|_|\\d)+");
			foreach (object matchObject in regex.Matches(text))
			{
				Match match = (Match)matchObject;
				IDbDataParameter dataParameter = DbFactory.GetDataParameter();
				dataParameter.ParameterName = match.Value.Substring(1);
				this.pars.Add(match.Value.Substring(1));
				if (!this.cmd.Parameters.Contains(match.Value.Substring(1)))
				{
					this.cmd.Parameters.Add(dataParameter);
				}
			}
			if (cp.VarCtrl != 2)
			{
				this.RightToLeft = RightToLeft.Yes;
			}
			decimal fontSize;
			// Other optionally holds the font size, parsed with the current culture. "12" gives a
			// scaled 12-point font, and any text that doesn't parse falls back to 10.
			if (decimal.TryParse(cp.Other, out fontSize))
			{
				this.Font = LayoutHelper.Scale(new Font(DalvofenPar.EdenFont.FontFamily, (float)fontSize));
				return;
			}
			this.Font = LayoutHelper.Scale(new Font(DalvofenPar.EdenFont.FontFamily, 10f));
		}

        /// <summary>
        /// Rebuilds the command and parameter list for the given panel's form and clears the result
        /// cache. The old command is disposed first.
        /// </summary>
        public void DynamicLabelSelect(MyControlPanel myControlPanel, string mappingName)
        {
            var text = this.sourceSelect;
            text = myControlPanel.MyForm.RegexReplace(text);

            this.items = new Dictionary<string, string>();
            if (cmd != null)
            {
                cmd.Dispose();
            }
            cmd = DbFactory.GetCommand(text);
            this.pars = new List<string>();
            var regex = new Regex(":([a-z]|_|\\d)+");
            var matchCollection = regex.Matches(text);
            foreach (Match match in matchCollection)
            {
                var dataParameter = DbFactory.GetDataParameter();
                dataParameter.ParameterName = match.Value.Substring(1);
                this.pars.Add(match.Value.Substring(1));
                if (!this.cmd.Parameters.Contains(match.Value.Substring(1)))
                {
                    this.cmd.Parameters.Add(dataParameter);
                }
            }

        }

        private void PanelCountersRefreshing(object sender, EventArgs e)
		{
			this.Calculate(true);
		}

		private void PanelCurrentRecordReloaded()
		{
			this.Calculate(true);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			bool black = true;
			int top = 0;
			foreach (string text in this.Text.Split(new char[]
			{
				'\n'
			}))
			{
				int left = 5;
				if (this.TextAlign == ContentAlignment.MiddleRight)
				{
					// Right-aligned lines start at the control width minus the trimmed text width,
					// minus 2 pixels.
					left = this.Width - (int)e.Graphics.MeasureString(text.Trim(), this.Font).Width - 2;
				}
				// A "NIP:" line is split on '#'. Segments 0, 2 and 4 use the normal font and
				// segments 1 and 3 use bold, each placed at the running sum of the widths before
				// it. With fewer than four segments the whole line is drawn as is, '#' included.
				if (text.StartsWith("NIP:"))
				{
					Font font = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
					string[] array = text.Split(new char[]
					{
						'#'
					});
					if (array.Length > 3)
					{
						float width = e.Graphics.MeasureString(array[0].Trim(), this.Font).Width;
						float width2 = e.Graphics.MeasureString(array[1].Trim(), font).Width + width;
						float width3 = e.Graphics.MeasureString(array[2].Trim(), this.Font).Width + width2;
						float width4 = e.Graphics.MeasureString(array[3].Trim(), font).Width + width3;
						e.Graphics.DrawString(array[0].Trim(), this.Font, black ? Brushes.Black : Brushes.DarkSlateGray, (float)left, (float)top);
						e.Graphics.DrawString(array[1].Trim(), font, black ? Brushes.Black : Brushes.DarkSlateGray, (float)left + width, (float)top);
						e.Graphics.DrawString(array[2].Trim(), this.Font, black ? Brushes.Black : Brushes.DarkSlateGray, (float)left + width2, (float)top);
						e.Graphics.DrawString(array[3].Trim(), font, black ? Brushes.Black : Brushes.DarkSlateGray, (float)left + width3, (float)top);
						if (array.Length > 4)
						{
							e.Graphics.DrawString(array[4].Trim(), this.Font, black ? Brushes.Black : Brushes.DarkSlateGray, (float)left + width4, (float)top);
						}
					}
					else
					{
						e.Graphics.DrawString(text, this.Font, black ? Brushes.Black : Brushes.DarkSlateGray, (float)left, (float)top);
					}
					font.Dispose();
				}
				else
				{
					e.Graphics.DrawString(text, this.Font, black ? Brushes.Black : Brushes.DarkSlateGray, (float)left, (float)top);
				}
				// Each line advances by the font height plus 3 pixels. The flip of black draws
				// every second line in DarkSlateGray.
				top += this.Font.Height + 3;
				black = !black;
			}
		}

		/// <summary>
		/// Entering edit mode may reuse a cached result, but leaving it forces a fresh query.
		/// </summary>
		private void PanelIsEditChanged(MyControlPanel sender)
		{
			if (sender.ControlPanelController.IsEdit)
			{
				this.Calculate(false);
				return;
			}
			this.Calculate(true);
		}

		private void DynamicLabelColumnChanged(string columnName)
		{
			if (this.sourceColumns.Contains(columnName))
			{
				this.Calculate(true);
			}
		}

		private void BindingSourcePositionChanged(object sender, EventArgs e)
		{
			this.Calculate(false);
		}

		private void BindingSourceResumed()
		{
			this.Calculate(false);
		}

		/// <summary>
		/// force skips the cache lookup so the database is queried even for a known key. Suspended
		/// binding leaves the current text untouched.
		/// </summary>
		private void Calculate(bool force = false)
		{
			if (this.panel == null)
			{
				return;
			}
			if (this.panel.ControlPanelController.IsBindingSuspended)
			{
				return;
			}
			if (this.panel.ControlPanelController.Count < 1)
			{
				this.Text = string.Empty;
				return;
			}
			// The key joins the current cell value of each parameter, each followed by a comma:
			// values 5 and "A" give "5,A,".
			StringBuilder stringBuilder = new StringBuilder();
			using (IEnumerator<string> enumerator = this.pars.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string par = enumerator.Current;
					stringBuilder.Append(this.panel.ControlPanelController.GetCellValue(par)).Append(",");
				}
			}
			string key = stringBuilder.ToString();
			string cached;
			if (!force && this.items.TryGetValue(key, out cached))
			{
				this.Text = cached;
				return;
			}
			foreach (string parameterName in this.pars)
			{
				((IDbDataParameter)this.cmd.Parameters[parameterName]).Value = this.panel.ControlPanelController.GetCellValue(parameterName);
			}
			object result;
			try
			{
				// A failing query puts its exception message on the label, and that message is
				// cached like a normal result.
				result = this.cmd.ExecuteScalar();
			}
			catch (Exception ex)
			{
				result = ex.Message;
			}
			if (result != null)
			{
				// The old entry is removed first because Dictionary.Add throws on a duplicate key,
				// which a forced recalculation can produce.
				if (this.items.ContainsKey(key))
				{
					this.items.Remove(key);
				}
				// Decimals use the "n" format, for example 1234.5 shows as "1,234.50" under an
				// en-US culture.
				if (result is decimal)
				{
					this.items.Add(key, ((decimal)result).ToString("n"));
					this.Text = ((decimal)result).ToString("n");
					return;
				}
				this.items.Add(key, result.ToString());
				this.Text = result.ToString();
				return;
			}
			else
			{
				// A null result clears the label and is not cached, so the next call queries
				// again.
				this.Text = string.Empty;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// With panel set to null, any later event makes Calculate return at once.
				this.panel = null;
			}
			base.Dispose(disposing);
		}

		string IEdenControl.Name
		{
			get
			{
				return this.Name;
			}
			set
			{
				this.Name = value;
			}
		}

		public MyForm MyForm
		{
			get
			{
				// Null when the control isn't on a form or the form isn't a MyForm.
				return base.FindForm() as MyForm;
			}
		}

		public void AddChild(IEdenControl child, int tryb)
		{
		}

		bool IEdenControl.Enabled
		{
			get
			{
				return this.Enabled;
			}
			set
			{
				this.Enabled = value;
			}
		}

		bool IEdenControl.Visible
		{
			get
			{
				return this.Visible;
			}
			set
			{
				this.Visible = value;
			}
		}

		private readonly string sourceSelect;

		private readonly List<string> sourceColumns;

		/// <summary>
		/// Maps the joined parameter values to the text last shown for them.
		/// </summary>
		private Dictionary<string, string> items;

		private IDbCommand cmd;

		private List<string> pars;

		private MyControlPanel panel;
	}
}
