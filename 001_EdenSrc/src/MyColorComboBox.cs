/*
 * Provides a drop-down list that shows calendar colour choices as a small filled swatch followed
 * by a text label, and keeps the chosen colour number in sync with the selected entry. Each entry
 * is a ColorItem holding a colour number, a Color and a palette variant (1, 2 or any other value)
 * that selects its label table. ColorOf maps a colour number and variant to a Color, so callers
 * can build matching items from it. Selecting a row updates the stored number through
 * OnSelectedIndexChanged, and assigning ColorIndex searches the items and selects the first match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Eden.Src
{
	/// <summary>
	/// Podklasa ComoBoxa właściwa dla pracy z paletą kolorów dla kalendarza.
	/// </summary>
	public class MyColorComboBox: ComboBox
	{
		/// <summary>
		/// Comparer for ArrayList-style sorting that orders ColorItem entries by ascending colour
		/// number; both arguments are cast to ColorItem, so any other object type throws
		/// InvalidCastException.
		/// </summary>
		public class ColorItemSorter: System.Collections.IComparer
		{
			public int Compare(Object x, Object y)
			{
				return ((ColorItem)x).ColorIndex - ((ColorItem)y).ColorIndex;
			}
		}

        /// <summary>
        /// Immutable list entry; its variant number fixes which label table ToString uses and
        /// cannot change after construction.
        /// </summary>
        public class ColorItem
        {
            readonly int wersja;
            /// <summary>
            /// Numer indeksu koloru
            /// </summary>
            public int ColorIndex { get; }

            /// <summary>
            /// Faktyczny kolor
            /// </summary>
            public Color Color { get; }

            public ColorItem(int colorIndex, Color color, int wersja)
            {
                ColorIndex = colorIndex;
                Color = color;
                this.wersja = wersja;
            }

            /// <summary>
            /// Konwersja indeksu koloru do zestawu opisów, które dodanie do listy w trakcie tworzenia listy dostępnych kolorów.
            /// </summary>
            /// <returns>Łańcuch właściwy dla poszczególnego indeksu koloru</returns>
            public override string ToString()
            {
                // The variant picks the table: 1 and 2 have their own labels, and every other
                // value, including 0 or negative numbers, uses the last table. A number missing
                // from the chosen table falls back to its plain digits, e.g. number 12 with
                // variant 2 gives "12".
                int colorIndex = ColorIndex;
                if (wersja == 1)
                    switch (colorIndex)
                    {
                        case 0:
                            return "0   Inny";
                        case 1:
                            return "1   Ważny, istotny";
                        case 2:
                            return "2   Biznes, kasa";
                        case 3:
                            return "3   Osobisty, rodzina";
                        case 4:
                            return "4   Urlop, wakacje";
                        case 5:
                            return "5   Zadzwonić, spotkanie";
                        case 6:
                            return "6   Podróż, hotel";
                        case 7:
                            return "7   Przygotowania";
                        case 8:
                            return "8 - Urodziny, rocznice";
                        default:
                            return colorIndex.ToString();
                    }
                else if (wersja == 2)
                    switch (colorIndex)
                    {
                        case 0:
                            return "Wolny";
                        case 1:
                            return "Niepweny";
                        case 2:
                            return "Zajęty";
                        case 3:
                            return "Poza buiurem";
                        default:
                            return colorIndex.ToString();
                    }

                else
                    switch (colorIndex)
                    {
                        case 0:
                            return "0 - Red";
                        case 1:
                            return "1 - Yellow";
                        case 2:
                            return "2 - Green";
                        case 3:
                            return "3 - Cyan";
                        case 4:
                            return "4 - Blue";
                        case 5:
                            return "5 - Magenta";
                        case 6:
                            return "6 - White";
                        case 7:
                            return "7 - Grey";
                        default:
                            return colorIndex.ToString();
                    }
            }
        }


        /// <summary>
        /// Last known colour number; it keeps its previous value when nothing is selected, and it
        /// defaults to 0 before any selection or assignment.
        /// </summary>
        int colorIndex;
		/// <summary>
		/// Konstruktor comboboxa - ustawienia własności.
		/// </summary>
		public MyColorComboBox() : base()
		{
			// Owner-draw fixed mode makes the control call OnDrawItem for every row at one fixed
			// height, and the drop-down-list style blocks typed text so the value always comes
			// from an item.
			this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		}

		/// <summary>
		/// Główna metoda rysowania komboboxa
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			// An index of -1 arrives when there is no item to draw, so nothing is painted then.
			if(e.Index>=0)
			{
				e.DrawBackground();   
				e.DrawFocusRectangle();

                // Swatch rectangle: shrink by one pixel on each side, fix the width at 20, then
                // move one pixel right. For bounds (0,0,120,16) this gives (1,1,118,14), then
                // (1,1,20,14), then (2,1,20,14).
                Rectangle bounds = e.Bounds;
                bounds.Inflate(-1, -1);
                bounds.Width = 20;
                bounds.Offset(1, 0);

                // Every entry in Items must be a ColorItem; anything else makes this cast throw
                // while painting.
                ColorItem item = (ColorItem) this.Items[e.Index];
				using(SolidBrush bsh=new SolidBrush(item.Color))
				{
					using(Pen pen = new Pen(Color.Black))
					{
						using(SolidBrush bsh2 = new SolidBrush(e.ForeColor))
						{
					
							e.Graphics.FillRectangle(bsh, bounds);
							e.Graphics.DrawRectangle(pen, bounds);
							// The label starts 4 pixels after the 20-pixel swatch width measured
							// from the row's left edge, so with X = 0 it is drawn at x = 24, using
							// the foreground colour that reflects the row's selection state.
							e.Graphics.DrawString(item.ToString(), e.Font, 
								bsh2, (float)(e.Bounds.X + bounds.Width+4), (float)(e.Bounds.Y));

						}
					}
				}
			}
		}

		/// <summary>
		/// Procedura OnSelectedIndexChanged do pozycjonowania indeksu koloru
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			// Clearing the selection (index -1) leaves the stored number untouched; the base call
			// is made afterwards, so SelectedIndexChanged handlers already read the new
			// ColorIndex.
			if (this.SelectedIndex >= 0)
				colorIndex = ((ColorItem)this.Items[this.SelectedIndex]).ColorIndex;
			base.OnSelectedIndexChanged (e);
		}


		public int ColorIndex
		{
			get
			{
				return colorIndex;
			}
			set
			{
				// The number is stored even when no item carries it, so the getter can report a
				// value that matches no visible row while the previous selection stays.
				colorIndex = value;
				foreach(ColorItem item in this.Items)
				{
					if(item.ColorIndex == value)
					{
						// Assigning SelectedItem fires OnSelectedIndexChanged, which writes the
						// same number again; the loop stops at the first item with that number if
						// several share it.
						this.SelectedItem = item;
						break;
					}
				}
			}
		}


		/// <summary>
		/// Procedura zwraca faktyczny kolor na podstawie indeksu pomocniczego.
		/// </summary>
		/// <param name="colorIndex">Liczbowy indeks koloru</param>
		/// <param name="wersja">Określenie wersji kolorów do zwrócenia</param>
		/// <returns></returns>
		public static Color ColorOf(int colorIndex, int wersja)
		{
			// Variants 1 and 2 have their own tables and any other variant uses the third; an
			// unknown number returns white for variants 1 and 2 and black otherwise. For example,
			// ColorOf(3, 1) gives (64,196,64) and ColorOf(25, 0) gives (0,0,0).
			if(wersja==1)
				switch (colorIndex)
				{
					case 0:
						return Color.FromArgb(255,255,255);
					case 1:
						return Color.FromArgb(255,0,0);
					case 2:
						return Color.FromArgb(0,0,255);
					case 3:
						return Color.FromArgb(64,196,64);
					case 4:
						return Color.FromArgb(192,192,192);
					case 5:
						return Color.FromArgb(255,110,55);
					case 6:
						return Color.FromArgb(0,255,255);
					case 7:
						return Color.FromArgb(182,192,0);
					case 8:
						return Color.FromArgb(196,127,255);
					case 9:
						return Color.FromArgb(192,192,192);
					default:
						return Color.FromArgb(255,255,255);
				}
				else if (wersja==2)
					switch (colorIndex)
					{
						case 0:
							return Color.FromArgb(96,192,255);
						case 1:
							return Color.FromArgb(255,96,192);
						case 2:
							return Color.FromArgb(0,0,255);
						case 3:
							return Color.FromArgb(148,64,64);
						default:
							return Color.FromArgb(255,255,255);
					}

				else
					switch (colorIndex)
					{
						case 0:
							return Color.FromArgb(255,0,0);
						case 1:
							return Color.FromArgb(255,255,0);
						case 2:
							return Color.FromArgb(0,255,0);
						case 3:
							return Color.FromArgb(0,255,255);
						case 4:
							return Color.FromArgb(0,0,255);
						case 5:
							return Color.FromArgb(255,0,255);
						case 6:
							return Color.FromArgb(255,255,255);
						case 7:
							return Color.FromArgb(128,128,128);
						case 8:
							return Color.FromArgb(128,128,128);
						case 9:
							return Color.FromArgb(192,192,192);
						case 10:
							return Color.FromArgb(255,0,0);
						case 11:
							return Color.FromArgb(255,127,127);
						case 12:
							return Color.FromArgb(204,0,0);
						case 13:
							return Color.FromArgb(204,102,102);
						case 14:
							return Color.FromArgb(153,0,0);
						case 15:
							return Color.FromArgb(153,76,76);
						case 16:
							return Color.FromArgb(127,0,0);
						case 17:
							return Color.FromArgb(127,63,63);
						case 18:
							return Color.FromArgb(76,0,0);
						case 19:
							return Color.FromArgb(76,38,38);
						case 20:
							return Color.FromArgb(255,63,0);
						default:
							return Color.FromArgb(0,0,0);
					}
		}
	}
}
