/*
 * Shows a flat, owner-drawn drop-down for choosing a year together with a book number, built from
 * the record list that the host form keeps for the current module. The constructor copies the
 * form's shared year and book values into keys ending in the instance suffix, fills a two-column
 * table, and stores a default value; the first visibility change after that applies the default.
 * Each later selection writes the chosen year and book back under the suffixed keys. Instances
 * with suffix "c" and "d" keep each other in order through sibling controls named "rok_c" and
 * "rok_d". Paint and mouse overrides redraw the border and the arrow button.
 */
#region przestrzenie nazw

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Eden.Src.Utils;

#endregion

namespace Eden.Src.Gui.Controls
{
	public class MyComboBoxRok : ComboBox
	{
		private DataTable			dt;
		private List<int[]>			listRKM;
		private Object				defaultCB;
		private	string				interPost = "";
		private Color				backcolorNormal = Color.FromArgb(224, 222, 216), 
									backcolorSelect = Color.DarkGreen;
		private Pen					penNormal = new Pen(Color.FromArgb(224, 222, 216), 2f), 
									penSelect = new Pen(Color.DarkGreen, 2f);
		private SolidBrush			brush_font,
									brush_fontNormal = new SolidBrush(Color.DarkBlue),
									brush_fontSelect = new SolidBrush(Color.Green),
									brush_fontArchiw = new SolidBrush(Color.Black);
		private int					leftButton;
		private LinearGradientBrush brush_selectColor,
									brush_backColor1,
									brush_backColor2;
		private Rectangle			rectBorder,
									rectButton;
		private Font				fontButton_l = new System.Drawing.Font("Wingdings", 22F),
									fontButton_6 = new System.Drawing.Font("Webdings", 12F);
		private PointF				pointButton_l, 
									pointButton_6;
		private SolidBrush			enterBrush = new SolidBrush(Color.Green),
									selectBrush = new SolidBrush(Color.OrangeRed),
									pressedBrush = new SolidBrush(Color.Pink),
									leaveBrush = new SolidBrush(Color.Navy),
									brushButton = new SolidBrush(Color.Navy);
		private bool				bPaint = true;
		private const int			WM_SETFOCUS = 0x0007,
									WM_KILLFOCUS = 0x0008,
									WM_ERASEBKGND = 14,
									WM_PAINT = 0x000f,
									msg = 0x20A;

		public MyComboBoxRok(string name, string interPost, int varCtrl, int varView)
		{
			Name = name;
			this.interPost = interPost;
			// varView only picks the fixed position; any value other than 0, 1 or 2 uses (400,
			// 40).
			switch (varView)
			{
				case 0:
					Location = new Point(400, 200); 
					break;
				case 1:
					Location = new Point(300, 40); 
					break;
				case 2:
					Location = new Point(500, 40); 
					break;
				default:
					Location = new Point(400, 40); 
					break;
			}
			Size = new Size(180, 25);

			// The control has no parent yet, so these reads go through the fallback in the MyForm
			// property (the last opened form). The value under ":rok" is copied to ":rok" plus the
			// suffix, and the value under ":rokKal" to ":rokKal" plus the suffix.
			int		rokKal = (int)MyForm.ReadView(":rok"), 
					rok = (int)MyForm.ReadView(":rokKal"),
					ksiegi = (int)MyForm.ReadView(":ksiegi");
			
			MyForm.SaveView(":rok" + this.interPost, rokKal);
			MyForm.SaveView(":rokKal" + this.interPost, rok);
			MyForm.SaveView(":ksiegi" + this.interPost, ksiegi);

			string	modul = MyForm.ReadView(":modul").ToString();
			// listRKM is taken from TotalRKM only after RKM_KsiegiModul has run for the same
			// module key.
			MyForm.RKM_KsiegiModul(modul);
			listRKM = MyForm.TotalRKM[modul];

			SetItem(rok);
			InitColor();
			FlatStyle = FlatStyle.Flat;
			DropDownStyle = ComboBoxStyle.DropDownList;
			Font = new Font("Tahoma", 12, FontStyle.Regular);
			DrawMode = DrawMode.OwnerDrawFixed;
			DrawItem += new DrawItemEventHandler(MyComboBoxRok_DrawItem);
			this.SelectedIndexChanged += new EventHandler(MyComboBoxRok_SelectedIndexChanged);
			this.VisibleChanged += new EventHandler(MyComboBoxRok_VisibleChanged);
			DalvofenBuilder.GetInstance.DalvofenCompleted += new EventHandler(GetInstance_DalvofenCompleted);
		}

		/// <summary>
		/// Setting SelectedValue is tried again on every visibility change while defaultCB is set.
		/// Once it reads back as the default, defaultCB is cleared so this runs once, and the
		/// change handler is called directly so the suffixed keys are saved.
		/// </summary>
		void MyComboBoxRok_VisibleChanged(object sender, EventArgs e)
		{
			if( defaultCB != null)
			{
				this.SelectedValue = defaultCB;
				if( this.SelectedValue == defaultCB)
				{
					defaultCB = null;
					MyComboBoxRok_SelectedIndexChanged(sender, e);
				}
			}

		}

		void GetInstance_DalvofenCompleted(object sender, EventArgs e)
		{
			DalvofenBuilder.GetInstance.DalvofenCompleted -= new EventHandler(GetInstance_DalvofenCompleted);
		}

		/// <summary>
		/// The value has the form "year:book". For "2023:1", both ":rokKal" and ":rok" plus the
		/// suffix get 2023, and ":ksiegi" plus the suffix gets 1. A value without a colon would
		/// fail when tab[1] is parsed.
		/// </summary>
		private void MyComboBoxRok_SelectedIndexChanged(object sender, EventArgs e)
		{
			if( this.SelectedValue == null)
				return;

			int			mcRok = (int)MyForm.ReadView(":i_mc_rok");
			string[]	tab = this.SelectedValue.ToString().Split(new char[]{':'});

			MyForm.SaveView(":rokKal" + this.interPost, Int32.Parse(tab[0]));
			MyForm.SaveView(":ksiegi" + this.interPost, Int32.Parse(tab[1]));
			MyForm.SaveView(":rok" + this.interPost, Int32.Parse(tab[0]));
			DrugieComboRok();
		}

		/// <summary>
		/// Keeps the selected index of "rok_c" at or above that of "rok_d" whenever the other one
		/// is visible. Setting the sibling's SelectedIndex raises its own change handler, which
		/// saves its keys; after that the indexes are equal, so no further move follows. The
		/// explicit SaveView calls then copy this control's year values onto the sibling's keys.
		/// </summary>
		private void DrugieComboRok()
		{
			if( this.interPost == "c" && Parent.Controls["rok_d"] != null)
			{
				MyComboBoxRok	mycb = (MyComboBoxRok)Parent.Controls["rok_d"];
				if( mycb.Visible)
					if( this.SelectedIndex < mycb.SelectedIndex)
					{
						mycb.SelectedIndex = this.SelectedIndex;
						MyForm.SaveView(":rokKald", MyForm.Interview[":rokKalc"]);
						MyForm.SaveView(":rokd", MyForm.Interview[":rokc"]);
					}
			}
			if( this.interPost == "d" && Parent.Controls["rok_c"] != null)
			{
				MyComboBoxRok	mycb = (MyComboBoxRok)Parent.Controls["rok_c"];
				if( mycb.Visible)
					if( this.SelectedIndex > mycb.SelectedIndex)
					{
						mycb.SelectedIndex = this.SelectedIndex;
						MyForm.SaveView(":rokKalc", MyForm.Interview[":rokKald"]);
						MyForm.SaveView(":rokc", MyForm.Interview[":rokd"]);
					}
			}
		}

		private void SetItem(int rok, int rok_show)
		{
			dt = new DataTable(this.Name);
			dt.Columns.Add(new DataColumn("v", typeof(string)));
			dt.Columns.Add(new DataColumn("k", typeof(string)));
			int rokKal = (int)MyForm.ReadView(":rokKal"), 
				ksiegi = (int)MyForm.ReadView(":ksiegi"),
				ile = 0;
			DataRow	newrow = null;
			for(int i = 0; i < rok_show; i++)
			{
				newrow = dt.NewRow();
				newrow[0] = rok.ToString();
				newrow[1] = "       " + rok.ToString() + " r.";
				dt.Rows.Add(newrow);

				if( ile == 0)
					defaultCB = newrow[0];
				if( newrow[0].ToString() == rokKal.ToString() + ":" + ksiegi.ToString())
					defaultCB = newrow[0];

				ile++;
				rok--;
			}
			if( defaultCB == null)
				if( newrow != null)
					defaultCB = newrow[0];

			DataSource = dt;
			this.DisplayMember = "k";
			this.ValueMember = "v";
		}
		/// <summary>
		/// Adds a row only when year (tab[0]) or book (tab[6]) differs from the previous entry, so
		/// only repeats that sit next to each other collapse. For example, [2023..1], [2023..1],
		/// [2022..1] give the rows "2023:1" and "2022:1". The default is the first row, replaced by
		/// the row equal to the shared ":rokKal" and ":ksiegi" values. If those are 2022 and 1, the
		/// default is "2022:1".
		/// </summary>
		private void SetItem(int rok)
		{
			dt = new DataTable(this.Name);
			dt.Columns.Add(new DataColumn("v", typeof(string)));
			dt.Columns.Add(new DataColumn("k", typeof(string)));
			int ile = 0;
			DataRow	newrow = null;
			int rokStart = -1,
				numerKsiegi = -1;

			int rokKal = (int)MyForm.ReadView(":rokKal"),
				ksiegi = (int)MyForm.ReadView(":ksiegi");

			for(int i = 0; i < listRKM.Count; i++)
			{
				int[]	tab = listRKM[i];

				if(tab[0] != rokStart || tab[6] != numerKsiegi)
				{
					rokStart = tab[0];
					numerKsiegi = tab[6];
					newrow = dt.NewRow();
					newrow[0] = tab[0].ToString() + ":" + tab[6].ToString();
					newrow[1] = tab[0].ToString() + " r.   Księgi " + tab[6].ToString();
					dt.Rows.Add(newrow);

					if( ile == 0)
						defaultCB = newrow[0];
					if( newrow[0].ToString() == rokKal.ToString() + ":" + ksiegi.ToString())
						defaultCB = newrow[0];

					ile++;
				}
			}
			if( defaultCB == null)
				if( newrow != null)
					defaultCB = newrow[0];

			// DataSource is set before DisplayMember and ValueMember; column "k" is shown and
			// column "v" is the value.
			DataSource = dt;
			this.DisplayMember = "k";
			this.ValueMember = "v";
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				// brushButton usually points at one of the four state brushes disposed below. It
				// is disposed on its own only when it is a separate instance, so no brush is
				// disposed twice.
				if ((object)brushButton != (object)enterBrush && (object)brushButton != (object)selectBrush
					&& (object)brushButton != (object)pressedBrush && (object)brushButton != (object)leaveBrush)
					brushButton.Dispose();
				penNormal.Dispose();
				penSelect.Dispose();
				brush_fontNormal.Dispose();
				brush_fontSelect.Dispose();
				brush_fontArchiw.Dispose();
				if (brush_selectColor != null) brush_selectColor.Dispose();
				if (brush_backColor1 != null) brush_backColor1.Dispose();
				if (brush_backColor2 != null) brush_backColor2.Dispose();
				fontButton_l.Dispose();
				fontButton_6.Dispose();
				enterBrush.Dispose();
				selectBrush.Dispose();
				pressedBrush.Dispose();
				leaveBrush.Dispose();
			}
		}

		public void AddChild(IEdenControl child, int tryb)
		{
		}
		public MyForm MyForm
		{
			get
			{
				// FindForm returns null until the control sits on a form, which is the case during
				// the constructor. In that case the last entry of OpenedForms is used.
				var parentForm = this.FindForm() as MyForm;
				if (parentForm == null)
				{
					parentForm = MyForm.OpenedForms[MyForm.OpenedForms.Count - 1];
				}
				return parentForm;
			}
		}
		private void InitColor()
		{
			ForeColor = Color.Black;
			BackColor = backcolorNormal;
			// All geometry is computed once from the 180x25 size set in the constructor, and a
			// later resize does not move it. rectButton starts at x = 180-25+1 = 156, and
			// leftButton = 155 splits the text area from the button area for OnMouseMove.
			rectBorder = new Rectangle(2, 2, this.Width - 3, this.Height + 3);
			rectButton = new Rectangle(this.Width - this.Height + 1, 3, this.Height - 2, this.Height + 1);
			pointButton_l = new PointF(this.Width - this.Height - 5, -2);
			pointButton_6 = new PointF(this.Width - this.Height + 2 - 2, 2);
			Rectangle	rectColor = new Rectangle(0, 0, this.Width, this.Height);
			brush_selectColor = new LinearGradientBrush(rectColor, Color.FromArgb(224, 222, 216), Color.FromArgb(234, 232, 226), LinearGradientMode.Horizontal);
			brush_backColor1 = new LinearGradientBrush(rectColor, Color.FromArgb(244, 242, 236), Color.FromArgb(254, 252, 246), LinearGradientMode.Horizontal);
			brush_backColor2 = new LinearGradientBrush(rectColor, Color.FromArgb(234, 232, 226), Color.FromArgb(244, 242, 236), LinearGradientMode.Horizontal);
			leftButton = this.Width - this.Height;
		}
		/// <summary>
		/// Returning true while the list is closed marks command keys as handled, so they never
		/// reach the combo box. Keyboard changes only work with the list open.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (!DroppedDown)
				return true;
			return base.ProcessCmdKey(ref msg, keyData);
		}
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)

			{
				// This message is dropped unless the list is open.
				case msg:		// 522
					if (!DroppedDown)
						return;
					base.WndProc(ref m);
					break;
				// Both focus messages force a repaint before the default handling, so the border
				// switches between the focus pen and the normal pen.
				case WM_SETFOCUS:	// 0x0007 WM_SETFOCUS
					NativeMethods.SendMessage(this.Handle, WM_PAINT, IntPtr.Zero, IntPtr.Zero);
					base.WndProc(ref m);
					break;
				case WM_KILLFOCUS:	// 0x0008 WM_KILLFOCUS
					NativeMethods.SendMessage(this.Handle, WM_PAINT, IntPtr.Zero, IntPtr.Zero);
					base.WndProc(ref m);
					break;
				case WM_PAINT:		// 0x000f WM_PAINT
					if (bPaint)
					{
						base.WndProc(ref m);
						// The border and button are drawn over the result after the default paint,
						// so they stay on top of it.
						NativeMethods.PaintWindow(this, graphics => PaintFlatControlBorder(this, graphics));
					}
					bPaint = true;
					break;
				case 0x0020: // WM_SETCURSOR
					base.WndProc(ref m);
					NativeMethods.PaintWindow(this, graphics => PaintFlatControlBorder(this, graphics));
					break;
				default:
					base.WndProc(ref m);
					break;
			}
		}
		/// <summary>
		/// Does nothing until InitColor has created the gradient brushes. The button glyph uses
		/// pressedBrush while the list is open; otherwise it uses whichever hover brush the mouse
		/// handlers last picked.
		/// </summary>
		private void PaintFlatControlBorder(Control ctrl, Graphics g)
		{
			if (brush_selectColor == null)
				return;

			g.FillRectangle(Focused ? brush_selectColor : brush_backColor1, rectButton);
			g.DrawString("6", fontButton_6, DroppedDown ? pressedBrush : brushButton, pointButton_6);
			g.DrawRectangle(Focused ? penSelect : penNormal, rectBorder);
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			// The reference check skips Refresh when the brush is already selected, so a moving
			// mouse does not repaint on every event.
			if (e.X > leftButton && Focused)
				if ((object)selectBrush != (object)brushButton)
				{
					brushButton = selectBrush;
					this.Refresh();
				}
		}
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			if (Focused)
				if ((object)brushButton != (object)enterBrush)
				{
					brushButton = enterBrush;
					this.Refresh();
				}
		}
		/// <summary>
		/// When focused, leaving restores the enter colour. Without focus, the button returns to
		/// the leave colour.
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			if (Focused)
			{
				if ((object)brushButton != (object)enterBrush)
				{
					brushButton = enterBrush;
					this.Refresh();
				}
			}
			else
				if ((object)brushButton != (object)leaveBrush)
				{
					brushButton = leaveBrush;
					this.Refresh();
				}
		}
		private void MyComboBoxRok_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Index -1 comes with an empty list, and nothing is drawn for it.
			if (e.Index == -1) return;

			brush_font = brush_fontNormal;

			// The display text (column "k") is measured so it can be right-aligned. WM_PAINT (15)
			// serves here as a pixel margin: with a bounds width of 180 and a text width of 80, x
			// = 180-80-15 = 85.
			int	szer = (int)e.Graphics.MeasureString(dt.Rows[e.Index].ItemArray[1].ToString(), e.Font).Width;

			if ((e.State & DrawItemState.Selected) != 0)	// Draw highlighted selection
			{
				e.Graphics.FillRectangle(brush_selectColor, e.Bounds);
				ControlPaint.DrawBorder3D(e.Graphics, e.Bounds);
				e.Graphics.DrawString(dt.Rows[e.Index].ItemArray[1].ToString(), e.Font, brush_font, e.Bounds.X + e.Bounds.Width - szer - WM_PAINT, e.Bounds.Y);
			}
			else
			{
				// Unselected rows use alternating gradients by index parity, so even and odd rows
				// differ.
				if( e.Index % 2 == 0)
					e.Graphics.FillRectangle(brush_backColor1, e.Bounds);
				else
					e.Graphics.FillRectangle(brush_backColor2, e.Bounds);
				e.Graphics.DrawString(dt.Rows[e.Index].ItemArray[1].ToString(), e.Font, brush_font, e.Bounds.X + e.Bounds.Width - szer - WM_PAINT, e.Bounds.Y);
			}
		}
	}
}
