/*
 * Builds a Syncfusion tab control from ControlParams, docking and sizing it, then owner-draws each
 * tab as a rounded, gradient-filled shape whose fill and border mark the active tab. Tab switches
 * go through three handlers. SelectedIndexChanging can veto leaving an edit form and checks a
 * rich-text editor. SelectedIndexChanged builds the newly shown page and runs its panel's
 * algorithm. MouseUp pushes focus down to the right grid, panel or editor inside the selected
 * page. The handlers cast every tab to MyTabPageAdv and read the owning MyForm. Brush and pen
 * arrays use slot 0 for inactive and slot 1 for active tabs, and Dispose releases them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;

using Eden.Src.AlgorRuntime;
using Eden.Src.Utils;

using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

namespace Eden.Src.Gui.Controls
{
	public sealed class MyTabControlAdv : TabControlAdv, IEdenControl
	{
		Font fontCaption = DalvofenPar.EdenFont;
		Brush fontBrush = new SolidBrush(Color.Black);
		int arcWidth = 20;
		int arcHeight = 20;

		/// <summary>
		/// OnDrawItem disposes and recreates both brushes on every call, and Dispose frees whatever
		/// is left.
		/// </summary>
		readonly LinearGradientBrush[] backBrush = new LinearGradientBrush[2];
		/// <summary>
		/// Slot 0 is a black outline for inactive tabs, slot 1 a maroon outline for the active tab.
		/// </summary>
		readonly Pen[] borderPen = new Pen[2];
		/// <summary>
		/// When false, the next MouseUp only sets it back to true and skips all focus handling.
		/// </summary>
		bool action = true;
		/// <summary>
		/// Dispose walks this list and disposes only pages whose Tag is the boolean false, then
		/// clears it.
		/// </summary>
		public List<MyTabPageAdv> ListTabPageAdv { get; set; } = new List<MyTabPageAdv>();

		/// <summary>
		/// The child goes straight into TabPages; tryb is not used.
		/// </summary>
		public void AddChild(IEdenControl child, int tryb)
		{
			TabPages.Add( child as MyTabPageAdv);
		}
		/// <summary>
		/// Null when the control is not on a form or the form is not a MyForm; the handlers
		/// dereference it without a check.
		/// </summary>
		public MyForm MyForm
		{
			get { return FindForm() as MyForm; }
		}
		public MyTabControlAdv(ControlParams par, IEdenControl parent)
		{
			Name = par.ObjectName;
			int width;
			// VarCtrl 1 to 4 docks left, top, right or bottom and reads ClickPar as the size
			// across the docking edge, falling back to 300 when it is not an integer; any other
			// value fills the parent. Example: VarCtrl 2 with ClickPar "150" gives a top-docked
			// control 150 pixels high.
			switch (par.VarCtrl)
			{
				case 1:
					Dock = DockStyle.Left;
					if (!int.TryParse(par.ClickPar, out width))
						width = 300;
					Width = width;
					break;
				case 2:
					Dock = DockStyle.Top;
					if (!int.TryParse(par.ClickPar, out width))
						width = 300;
					Height = width;
					break;
				case 3:
					Dock = DockStyle.Right;
					if (!int.TryParse(par.ClickPar, out width))
						width = 300;
					Width = width;
					break;
				case 4:
					Dock = DockStyle.Bottom;
					if (!int.TryParse(par.ClickPar, out width))
						width = 300;
					Height = width;
					break;
				default:
					Dock = DockStyle.Fill;
					break;
			}

			// parent must be a Control, or this cast throws.
			Parent = (Control)parent;
			// Tab height is 20 pixels scaled by the vertical scale factor; the parameterless
			// constructor uses 21.
			ItemSize = new Size(100, (int)(20 * LayoutHelper.ScaleFactor.Height));
			Font = new Font("Tahoma", 12, FontStyle.Regular);
			borderPen[0] = new Pen(Brushes.Black, 1);
			borderPen[1] = new Pen(Brushes.Maroon, 1);

			// UserPaint with AllPaintingInWmPaint and DoubleBuffer lets the control paint itself
			// double-buffered; ResizeRedraw repaints on every resize.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// The handler unsubscribes itself after nudging the width once.
			DalvofenBuilder.GetInstance.DalvofenCompleted += MyTabControlAdv_GetInstance_DalvofenCompleted;
			MouseUp += MyTabControlAdv_MouseUp;
			SelectedIndexChanging += MyTabControlAdv_SelectedIndexChanging;
			SelectedIndexChanged += MyTabControlAdv_SelectedIndexChanged;
		}

		public MyTabControlAdv()
		{
			Dock = DockStyle.Fill;
			ItemSize = new Size(100, (int)(21 * LayoutHelper.ScaleFactor.Height));
			Font = new Font("Tahoma", 12, FontStyle.Regular);
			borderPen[0] = new Pen(Brushes.Black, 1);
			borderPen[1] = new Pen(Brushes.Maroon, 1);

			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			MouseUp += MyTabControlAdv_MouseUp;
			SelectedIndexChanging += MyTabControlAdv_SelectedIndexChanging;
			SelectedIndexChanged += MyTabControlAdv_SelectedIndexChanged;
			// The builder event is hooked only when Program.MainForm is set.
			if (Program.MainForm != null)
				DalvofenBuilder.GetInstance.DalvofenCompleted += MyTabControlAdv_GetInstance_DalvofenCompleted;
		}

		/// <summary>
		/// Detaches the three UI handlers only; the DalvofenCompleted subscription is left as it
		/// is.
		/// </summary>
		public void CloseTabControl()
		{
			MouseUp -= MyTabControlAdv_MouseUp;
			SelectedIndexChanging -= MyTabControlAdv_SelectedIndexChanging;
			SelectedIndexChanged -= MyTabControlAdv_SelectedIndexChanged;
		}
		/// <summary>
		/// Exceptions from individual pages are swallowed, so the remaining pages and the brush and
		/// pen cleanup still run.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && !IsDisposed)
			{
				if (ListTabPageAdv != null && ListTabPageAdv.Count>0)
				{
					foreach (MyTabPageAdv pg in ListTabPageAdv)
					{
						try
						{
							if (pg.Tag != null && pg.Tag is bool && !(bool)pg.Tag)
								pg.Dispose();
						}
						catch
						{
						}
					}
				}
				ListTabPageAdv.Clear();
				fontCaption = null;
				fontBrush.Dispose();
				fontBrush = null;

				if (backBrush[0] != null)
				{
					backBrush[0].Dispose();
					backBrush[0] = null;
				}
				if (backBrush[1] != null)
				{
					backBrush[1].Dispose();
					backBrush[1] = null;
				}
				if (borderPen[0] != null)
				{
					borderPen[0].Dispose();
					borderPen[0] = null;
				}
				if (borderPen[1] != null)
				{
					borderPen[1].Dispose();
					borderPen[1] = null;
				}
			}
			base.Dispose(disposing);
		}
		void MyTabControlAdv_SelectedIndexChanging(object sender, SelectedIndexChangingEventArgs args)
		{
			if (MyForm.NoValidMyControl)
			{
				return;
			}

			// Walks up from the current page's FocusControl. When an ancestor is an edit-form
			// MyControlPanel, the switch is refused if the target page has no FocusControl. It is
			// also refused if the target's chain reaches a different MyControlPanel while
			// IsEditTabControl is true. A refusal sets args.Cancel and puts focus back on the edit
			// form.
			for (Control c = ((MyTabPageAdv)SelectedTab).FocusControl; c != null; c = c.Parent)
			{
				// szukanie formularza edycji
				if (c is MyControlPanel && EdenControlsEventMethods.IsEditFormAbs(c))
				{
					// sprawdzenie dla bieżącej strony
					Control v = ((MyTabPageAdv)TabPages[args.NewSelectedIndex]).FocusControl;
					if (v == null)
					{
						c.Focus();
						args.Cancel = true;
						return;
					}
					// Reaching the root of the target's chain without meeting another panel lets
					// the switch go ahead.
					while (v != null)
					{
						if (v is MyControlPanel && v != c)
						{
							// w formularzach edycji nie można zmieniać StripBar
							// możliwość zmiany jest w TabControl
							if (!this.IsEditTabControl())
								return;
							c.Focus();
							args.Cancel = true;
							return;
						}
						v = v.Parent;
					}
				}
			}
			// Before leaving a tab whose caption starts with "Punkt " and whose first grandchild
			// is a MyControlPanel, the rtf editor found in that panel gets CheckRTF when
			// FindBottomControl returns a RichTextBoxEx for "Editor".
			if (SelectedTab.Text.StartsWith("Punkt ") && SelectedTab.Controls.Count > 0
				&& SelectedTab.Controls[0].Controls.Count > 0
				&& SelectedTab.Controls[0].Controls[0] is MyControlPanel)
			{
				MyControlPanel pnl = (MyControlPanel)SelectedTab.Controls[0].Controls[0];
				if (DalvofenBuilder.FindBottomControl(SelectedTab, "Editor") is RichTextBoxEx)
				{
					Control ob = DalvofenBuilder.FindBottomControl(pnl, "rtf");
					// jeżeli zakładka opuszczana ma Rtf, to sprawdź pod Tekst
					if (ob is RichTextBoxEditorP)
					{
						((RichTextBoxEditorP)ob).CheckRTF(false, true);
					}
				}
			}
		}
		/// <summary>
		/// After the switch, the page's ControlPanel builds the page. Then RunAlgorAv is called
		/// with 32 on the MyControlPanel at Controls[0].Controls[0].
		/// </summary>
		void MyTabControlAdv_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (((MyTabPageAdv)SelectedTab).ControlPanel != null)
			{
				((MyTabPageAdv)SelectedTab).ControlPanel.MyTabPageBuild((MyTabPageAdv)SelectedTab);
				if (SelectedTab.Controls[0] != null
					&& SelectedTab.Controls[0].Controls[0] != null
					&& SelectedTab.Controls[0].Controls[0] is MyControlPanel)
				{
					((MyControlPanel)SelectedTab.Controls[0].Controls[0]).ControlPanelController.RunAlgorAv(32);
				}
			}
		}
		/// <summary>
		/// After a click on the strip, focus moves to the control that should own it inside the
		/// selected page.
		/// </summary>
		public void MyTabControlAdv_MouseUp(object sender, MouseEventArgs e)
		{
			if (!action)
			{
				action = true;
				return;
			}

			if (MyForm.NoValidMyControl) return;

			if (SelectedTab != null )
			{
				if (!(Parent is SplitterPanel))
				{
					if (((MyTabPageAdv)SelectedTab).FocusControl != null)
					{
						if (((MyTabPageAdv)SelectedTab).Controls[0] is MyControl && (((MyTabPageAdv)SelectedTab).Controls[0] as MyControl).Panel != null)
						{
							// obsluga Splitter - powoduje dopasowanie obu wierszy
							if ((((MyTabPageAdv)SelectedTab).Controls[0] as MyControl).Panel.Splitter < 4)
							{
								// While Splitter is below 4, shrinking and regrowing the parent by
								// one pixel forces a relayout. The counter limits this to four
								// nudges per panel.
								Parent.Width = Parent.Width - 1;
								Parent.Width = Parent.Width + 1;
								(((MyTabPageAdv)SelectedTab).Controls[0] as MyControl).Panel.Splitter++;
							}

							// With a child control present, focus goes to one of three places. It
							// goes to the MyControl of the grid in a nested tab control's selected
							// page, or to the visible half of a nested MyControlPanel, or else to
							// FocusControl.
							if ((((MyTabPageAdv)SelectedTab).Controls[0] as MyControl).Panel.MyControlChild != null)
							{
								if (SelectedTab.Controls[0].Controls[0] != null
									&& SelectedTab.Controls[0].Controls[0].Controls[0] != null
									&& SelectedTab.Controls[0].Controls[0].Controls[0] is MyTabControlAdv)
								{
									MyTabControlAdv pcn = (MyTabControlAdv)SelectedTab.Controls[0].Controls[0].Controls[0];
									var tb = pcn.SelectedTab as MyTabPageAdv;
									if (((MyGridDataBoundGrid)tb.FocusControl).Panel.MyControl != null)
									{
										((MyGridDataBoundGrid)tb.FocusControl).Panel.MyControl.Focus();
										return;
									}
								}
								else
								{
									if (SelectedTab.Controls[0].Controls[0] != null
										&& SelectedTab.Controls[0].Controls[0].Controls[0] != null
										&& SelectedTab.Controls[0].Controls[0].Controls[0] is MyControlPanel)
									{
										MyControlPanel pcn = (MyControlPanel)SelectedTab.Controls[0].Controls[0].Controls[0];
										if (pcn.Panel1.Visible)
										{
											pcn.Panel1.Focus();
											return;
										}
										else
										{
											pcn.Panel2.Focus();
											return;
										}
									}
									((MyTabPageAdv)SelectedTab).FocusControl.Focus();
								}
							}
							else
							{
								// Without a child, FocusControl is focused only if the panel has a
								// grid, and then any Editor rich text box takes focus.
								if ((((MyTabPageAdv)SelectedTab).Controls[0] as MyControl).Panel.Grid != null)
								{
									((MyTabPageAdv)SelectedTab).FocusControl.Focus();
								}

								// dla zakladki z Editor
								Control ctl = DalvofenBuilder.FindBottomControl(SelectedTab, "Editor");
								if (ctl is RichTextBoxEx)
								{
									((RichTextBoxEx)ctl).Focus();
									// DoEvents processes pending messages between the two Focus
									// calls, so the second call runs after them.
									Application.DoEvents();
									((RichTextBoxEx)ctl).Focus();
								}
							}
							// Returning here skips the generic FocusControl.Focus below.
							return;
						}
						((MyTabPageAdv)SelectedTab).FocusControl.Focus();
					}
				}
				else if (Parent.Parent is MyControlPanel && ((MyControlPanel)Parent.Parent).Grid != null)
				{
					// obsluga Splitter - powoduje dopasowanie obu wierszy
					if (((MyControlPanel)Parent.Parent).Splitter < 4)
					{
						// Same one-pixel nudge for a tab control inside a SplitterPanel of a
						// MyControlPanel that has a grid; that grid then gets focus.
						Parent.Width = Parent.Width - 1;
						Parent.Width = Parent.Width + 1;
						((MyControlPanel)Parent.Parent).Splitter++;
					}
					((MyControlPanel)Parent.Parent).Grid.Focus();
				}
			}
		}

		/// <summary>
		/// Draws one tab as a closed path of four corner arcs, filled and outlined by active state,
		/// then draws its caption, and returns true.
		/// </summary>
		public override bool OnDrawItem(DrawTabEventArgs e)
		{
			if (backBrush[0] != null)
				backBrush[0].Dispose();
			if (backBrush[1] != null)
				backBrush[1].Dispose();
			// Both gradients run vertically over the scaled tab height; only their starting colour
			// differs between inactive and active.
			backBrush[0] = new LinearGradientBrush(new Rectangle(0, 0, 200, (int)(21 * LayoutHelper.ScaleFactor.Height)),
												Color.White,
												Color.FromArgb(100, 220, 230, 240), // 21 - wysokość tabw
												LinearGradientMode.Vertical);
			backBrush[1] = new LinearGradientBrush(new Rectangle(0, 0, 200, (int)(21 * LayoutHelper.ScaleFactor.Height)),
												Color.FromArgb(250, 240, 210),
												Color.FromArgb(100, 220, 230, 240), // 21 - wysokość tabw
												LinearGradientMode.Vertical);

			arcWidth = (int)(20 * LayoutHelper.ScaleFactor.Width);
			arcHeight = (int)(20 * LayoutHelper.ScaleFactor.Height);

			var b = LayoutHelper.Scale(e.Bounds);
			Rectangle rc = GetTabRect(e.Index);
			// A tab whose rectangle starts at Y 0 counts as active. Inactive tabs get d = 1,
			// shifting the shape down and its lower arcs one more pixel.
			bool er = rc.Y == 0; // == true dla zakladki aktywnej
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			int d = er ? 0 : 1; // odsuniecie aktywnej zakladki w prawo o 1
			int TopLeftCornerX = rc.X;
			int TopLeftCornerY = d;
			int TopRightStartX = 0;
			// Example, width 100 and arcWidth 20. Inactive (d = 1): TopRightEndX is 79, the right
			// arcs start at rc.X + 80, the top arcs at Y 1 and the bottom arcs at Y 2. Active (d =
			// 0): 80, rc.X + 80, Y 0 and Y 0.
			int TopRightEndX = rc.Width - arcWidth - d;
			int EndYEnd = 0;  // wysokośc pionowa liniii obramowania
			int EndYStart = 0;  // wysokośc pionowa liniii obramowania
			GraphicsPath RoundedPath = new GraphicsPath();
			// Upper-left, upper-right, lower-right and lower-left arcs in turn, so the shape is
			// arcHeight + d pixels tall.
			RoundedPath.AddArc(TopRightStartX + TopLeftCornerX, EndYEnd + TopLeftCornerY, arcWidth, arcHeight, 180, 90);
			RoundedPath.AddArc(TopRightEndX + TopLeftCornerX + d, EndYEnd + TopLeftCornerY, arcWidth, arcHeight, 270, 90);
			RoundedPath.AddArc(TopRightEndX + TopLeftCornerX + d, EndYStart + TopLeftCornerY + d, arcWidth, arcHeight, 360, 90);
			RoundedPath.AddArc(TopRightStartX + TopLeftCornerX, EndYStart + TopLeftCornerY + d, arcWidth, arcHeight, 90, 90);
			RoundedPath.CloseAllFigures();

			if (er)
				e.Graphics.FillPath(backBrush[1], RoundedPath);
			else
				e.Graphics.FillPath(backBrush[0], RoundedPath);


			if (er)
				e.Graphics.DrawPath(borderPen[1], RoundedPath);
			else
				e.Graphics.DrawPath(borderPen[0], RoundedPath);

			// The caption sits 12 pixels in and 3 down for the active tab, 11 in and 4 down for
			// inactive ones, measured from rc.X and the top of the control.
			e.Graphics.DrawString(TabPages[e.Index].Text, fontCaption, fontBrush,
								new PointF(rc.X + 12 - d,
										   d + 2 + 1) //2+1 wysokość tabw
								);
			RoundedPath.Dispose();
			return true;
		}

		/// <summary>
		/// Unsubscribes first, then widens by one pixel, which raises a resize and, with
		/// ResizeRedraw, a repaint.
		/// </summary>
		void MyTabControlAdv_GetInstance_DalvofenCompleted(object sender, EventArgs e)
		{
			DalvofenBuilder.GetInstance.DalvofenCompleted -= MyTabControlAdv_GetInstance_DalvofenCompleted;
			Width += 1;
		}

		// VS12 - walka z niechcianymi zmianami appearance (i wbrew odpowiedziom w internecie)
		protected override void RendererChanged(TabPanelRenderer rendererNew)
		{
			// The offered renderer is ignored. Single-line controls get a FlatTabPanelRenderer,
			// multiline ones pass null to the base.
			FlatTabPanelRenderer newRenderer = null;
			if (!Multiline)
			{
				newRenderer = new FlatTabPanelRenderer(this);
			}
			base.RendererChanged(newRenderer);
		}
		/// <summary>
		/// These explicit IEdenControl members forward to the Control properties of the same name.
		/// </summary>
		string IEdenControl.Name { get => Name; set => Name = value; }
		bool IEdenControl.Enabled { get => Enabled; set => Enabled = value; }
		bool IEdenControl.Visible { get => Visible; set => Visible = value; }
	}
}
