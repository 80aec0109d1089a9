/*
 * Shows the document value for the grid's current position by walking from the current row back to
 * row 1, multiplying each row's ilosc by cena0, rounding each product to two places and adding it
 * to the currency box.
 */
using System;
using Eden.Src.Gui.Dialogs;

namespace Eden.Src.Gui.Controls {
	public class PozDokMagStat : PozFakStat {
		public PozDokMagStat(MyGridDataBoundGrid grid) : base(grid) {
			label1.Text = "Wartość dokumentu";
		}

		protected override void CalculateSaldo(MyGridDataBoundGrid grid) {
			decimal cena_netto = 0;
			try {
				for (int wiersz = grid.CurrentCell.RowIndex; wiersz > 0; wiersz--) {
					decimal ilosc = 0;
					decimal cena0 = 0;
					int wiersz_data = grid.Binder.RowIndexToPosition(wiersz);
					object o_ilosc = grid.Panel.ControlPanelController.GetCellValue(wiersz_data, "ilosc");
					object o_cena0 = grid.Panel.ControlPanelController.GetCellValue(wiersz_data, "cena0");
					if (o_ilosc is decimal) {
						ilosc = (decimal)o_ilosc;
					}
					if (o_cena0 is decimal) {
						cena0 = (decimal)o_cena0;
					}
					// Rounding is per row before summing, so 3 × 1.005 = 3.015 adds 3.02; a cell
					// that is not a decimal counts as 0.
					decimal v_cena_netto = decimal.Round(ilosc * cena0, 2, MidpointRounding.AwayFromZero);
					cena_netto += v_cena_netto;
				}
			}
			catch (Exception exc) {
				// After the error is shown, the sum gathered so far still goes into the box.
				Messages.ShowError("Operacja nie mogła zostać wykonana", exc, true);
			}
			currencyTextBox1.DecimalValue = cena_netto;
		}
	}
}
