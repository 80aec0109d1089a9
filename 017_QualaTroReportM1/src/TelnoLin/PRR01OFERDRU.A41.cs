/*
 * Prints the header rows for a table of counterpart positions, choosing captions by the document
 * kind in rodzaj, by the language version in wersja and, for kind "I", by the flag in OFER[11].
 * Each branch passes its rows to DruP and returns at once, so exactly one layout is emitted per
 * call. Layouts take two shapes: a five-column drawing and quantity list tagged with "d" codes,
 * and an eight-column priced list tagged with "p" codes. Nothing is printed unless
 * POZ_KONTR_DRU_N[0] is positive.
 */
using QualaTro.Algor;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

namespace QualaTro.Report.M1.TelnoLin
{
    public partial class PRR01OFERDRU: ReportBase
    {

		/// <summary>
		/// Within each layout the language checks run in a fixed order: DE, EN and GE emit a
		/// translated row first and then the Polish row tagged "23". RU and FR emit only that
		/// Polish row. Any other wersja emits a single Polish row tagged "21".
		/// </summary>
		public void A41()
		{
			// A zero or negative count skips the whole header, so an empty position table gets no
			// captions.
			if (POZ_KONTR_DRU_N[0] > 0)
			{
				// Kind "D" always uses the quantity layout, without prices.
				if (rodzaj == "D")
				{
					if (wersja == "RU")
					{
						this.DruP(new string[5]
						{
							"d23",
							"Lp.",
							"Poz.kontrah.",
							"Nr rysunku / pozycja ",
							"Ilość"
						});
						return;
					}
					if (wersja == "DE")
					{
						this.DruP(new string[5]
						{
							"d22",
							"Idf. Nr.",
							"Position",
							"Zeichnung/Position",
							"Menge"
						});
						this.DruP(new string[5]
						{
							"d23",
							"Lp.",
							"Poz.kontrah.",
							"Nr rysunku / pozycja ",
							"Ilość"
						});
						return;
					}
					if (wersja == "FR")
					{
						this.DruP(new string[5]
						{
							"d23",
							"Lp.",
							"Poz.kontrah.",
							"Nr rysunku / pozycja ",
							"Ilość"
						});
						return;
					}
					// EN and GE produce identical rows, but each branch builds its own arrays, so
					// editing one caption set leaves the other unchanged.
					if (wersja == "EN")
					{
						this.DruP(new string[5]
						{
							"d22",
							"Item",
							"Position.",
							"Drawing/Position",
							"Quantity"
						});
						this.DruP(new string[5]
						{
							"d23",
							"Lp.",
							"Poz.kontrah.",
							"Nr rysunku / pozycja ",
							"Ilość"
						});
						return;
					}
					if (wersja == "GE")
					{
						this.DruP(new string[5]
						{
							"d22",
							"Item",
							"Position.",
							"Drawing/Position",
							"Quantity"
						});
						this.DruP(new string[5]
						{
							"d23",
							"Lp.",
							"Poz.kontrah.",
							"Nr rysunku / pozycja ",
							"Ilość"
						});
						return;
					}
					// This fallback covers any wersja matching none of the five codes, including
					// null, because string == returns false when compared with null.
					this.DruP(new string[5]
					{
						"d21",
						"Lp.",
						"Poz.kontrah.",
						"Nr rysunku / pozycja ",
						"Ilość"
					});
					return;
				}
				// Kind "I" chooses between the priced and quantity layouts on OFER[11].
				if (rodzaj == "I")
				{
					// An empty OFER[11] is replaced with false and written back, so the test below
					// and any later reader of OFER[11] see false rather than an empty value.
					OFER[11] = IsEmpty(OFER[11]) ? false : OFER[11];
					if (OFER[11])
					{
						if (wersja == "RU")
						{
							// ZLECE[3] is appended after a space, so ZLECE[3] = "EUR" gives the
							// captions "Cena EUR" and "Wartość EUR".
							this.DruP("p23", "Lp.", "Poz.kontrah.", "Nazwa", "Jedn.", "Ilość", "Cena " + ZLECE[3], "Wartość " + ZLECE[3]);
							return;
						}
						if (wersja == "DE")
						{
							this.DruP(new string[8]
							{
								"p22",
								"Idf. Nr.",
								"Position",
								"Beschreibung",
								"Einheit",
								"Menge",
								"Einzelpreis",
								"Wert"
							});
							this.DruP("p23", "Lp.", "Poz.kontrah.", "Nazwa", "Jedn.", "Ilość", "Cena " + ZLECE[3], "Wartość " + ZLECE[3]);
							return;
						}
						if (wersja == "FR")
						{
							this.DruP("p23", "Lp.", "Poz.kontrah.", "Nazwa", "Jedn.", "Ilość", "Cena " + ZLECE[3], "Wartość " + ZLECE[3]);
							return;
						}
						if (wersja == "EN")
						{
							this.DruP(new string[8]
							{
								"p22",
								"Item",
								"Position.",
								"Description",
								"Unit",
								"Quantity",
								"Unit Price",
								"Net Price"
							});
							this.DruP("p23", "Lp.", "Poz.kontrah.", "Nazwa", "Jedn.", "Ilość", "Cena " + ZLECE[3], "Wartość " + ZLECE[3]);
							return;
						}
						if (wersja == "GE")
						{
							this.DruP(new string[8]
							{
								"p22",
								"Item",
								"Position.",
								"Description",
								"Unit",
								"Quantity",
								"Unit Price",
								"Net Price"
							});
							this.DruP("p23", "Lp.", "Poz.kontrah.", "Nazwa", "Jedn.", "Ilość", "Cena " + ZLECE[3], "Wartość " + ZLECE[3]);
							return;
						}
						// In this fallback the price and value captions carry no ZLECE[3] suffix.
						this.DruP(new string[8]
						{
							"p21",
							"Lp.",
							"Poz.kontrah.",
							"Nazwa",
							"Jedn.",
							"Ilość",
							"Cena",
							"Wartość"
						});
						return;
					}
					// With OFER[11] false the rows match kind "D", except that the translated rows
					// for DE, EN and GE are tagged "p22" rather than "d22".
					if (wersja == "RU")
					{
						this.DruP(new string[5]
						{
							"d23",
							"Lp.",
							"Poz.kontrah.",
							"Nr rysunku / pozycja ",
							"Ilość"
						});
						return;
					}
					if (wersja == "DE")
					{
						this.DruP(new string[5]
						{
							"p22",
							"Idf. Nr.",
							"Position",
							"Zeichnung/Position",
							"Menge"
						});
						this.DruP(new string[5]
						{
							"d23",
							"Lp.",
							"Poz.kontrah.",
							"Nr rysunku / pozycja ",
							"Ilość"
						});
						return;
					}
					if (wersja == "FR")
					{
						this.DruP(new string[5]
						{
							"d23",
							"Lp.",
							"Poz.kontrah.",
							"Nr rysunku / pozycja ",
							"Ilość"
						});
						return;
					}
					if (wersja == "EN")
					{
						this.DruP(new string[5]
						{
							"p22",
							"Item",
							"Position.",
							"Drawing/Position",
							"Quantity"
						});
						this.DruP(new string[5]
						{
							"d23",
							"Lp.",
							"Poz.kontrah.",
							"Nr rysunku / pozycja ",
							"Ilość"
						});
						return;
					}
					if (wersja == "GE")
					{
						this.DruP(new string[5]
						{
							"p22",
							"Item",
							"Position.",
							"Drawing/Position",
							"Quantity"
						});
						this.DruP(new string[5]
						{
							"d23",
							"Lp.",
							"Poz.kontrah.",
							"Nr rysunku / pozycja ",
							"Ilość"
						});
						return;
					}
					this.DruP(new string[5]
					{
						"d21",
						"Lp.",
						"Poz.kontrah.",
						"Nr rysunku / pozycja ",
						"Ilość"
					});
					return;
				}
				// Any rodzaj other than "D" or "I" gets the priced layout, with row sets like
				// those of kind "I" when OFER[11] is set.
				if (wersja == "RU")
				{
					this.DruP("p23", "Lp.", "Poz.kontrah.", "Nazwa", "Jedn.", "Ilość", "Cena " + ZLECE[3], "Wartość " + ZLECE[3]);
					return;
				}
				if (wersja == "DE")
				{
					this.DruP(new string[8]
					{
						"p22",
						"Idf. Nr",
						"Position",
						"Beschreibung",
						"Einheit",
						"Menge",
						"Einzelpreis",
						"Wert"
					});
					this.DruP("p23", "Lp.", "Poz.kontrah.", "Nazwa", "Jedn.", "Ilość", "Cena " + ZLECE[3], "Wartość " + ZLECE[3]);
					return;
				}
				if (wersja == "FR")
				{
					this.DruP("p23", "Lp.", "Poz.kontrah.", "Nazwa", "Jedn.", "Ilość", "Cena " + ZLECE[3], "Wartość " + ZLECE[3]);
					return;
				}
				if (wersja == "EN")
				{
					this.DruP(new string[8]
					{
						"p22",
						"Item",
						"Position.",
						"Description",
						"Unit",
						"Quantity",
						"Unit Price",
						"Net Price"
					});
					this.DruP("p23", "Lp.", "Poz.kontrah.", "Nazwa", "Jedn.", "Ilość", "Cena " + ZLECE[3], "Wartość " + ZLECE[3]);
					return;
				}
				if (wersja == "GE")
				{
					this.DruP(new string[8]
					{
						"p22",
						"Item",
						"Position.",
						"Description",
						"Unit",
						"Quantity",
						"Unit Price",
						"Net Price"
					});
					this.DruP("p23", "Lp.", "Poz.kontrah.", "Nazwa", "Jedn.", "Ilość", "Cena " + ZLECE[3], "Wartość " + ZLECE[3]);
					return;
				}
				// Unlike the kind "I" fallback, this single Polish row appends ZLECE[3] to the
				// price and value captions.
				this.DruP("p21", "Lp.", "Poz.kontrah.", "Nazwa", "Jedn.", "Ilość", "Cena " + ZLECE[3], "Wartość " + ZLECE[3]);
			}
		}
    }
}
