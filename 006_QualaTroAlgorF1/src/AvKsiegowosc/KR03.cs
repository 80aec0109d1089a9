using System;
using System.Linq;
using System.Windows.Forms;
using QualaTro; 
 

namespace QualaTro.Algor.F1.AvKsiegowosc
{
	// CSC01 - Klasa przechowująca skrypty algorytmów w języku C#
	public class KR03 : AlgorBase
	{	
		// A00 - Ustawienie czcionki i koloru sygnalizacji
		public void A00()
		{
			font = Tabl("Courier New", 20, 1);
			color = "255;0;0";
			A03();
		}

		// A03 - Sygnalizacja jeżeli rozliczenie zablokowane
		public void A03() 
        {
			// Wczytuje pole 'bloka'
			TB = ReadField2("bloka");
			// A null 'bloka' is treated as not locked.
			TB[0] = Coalesce(TB[0], false);
			if (TB[0]) {
				DrawString("☻", "font", color, 1000, 70);
			} else {
				// A blank is drawn so the symbol from a previously locked record is cleared.
				DrawString(" ", "font", color, 1000, 70);
			}
			RefreshPcBox();
		}

		// A06 - Blokada poprawiania terminu płatności na fakturze powiązanej rozliczeniem
		public void A06()
		{
			// Wczytuje pole 'id'
			T = ReadField("id");
			// Locked if the 'bloka' flag is set or 'lp_dz' is filled; a null 'bloka' counts as not
			// locked.
			SqlSetCommand(" select coalesce(bloka,false) or lp_dz is not null from mg_sprzedaz where id = :_id");
			// Dodaje parametr (id)
			SqlAddParameterT<long>("_id", T[0]);
			SqlOpenQuery();
			T6 = ReadSelect();
			if (T6[0]) {
				ShowM("Faktura zablokowana - nie można poprawiać", "Komunikat", 0, 2);
				// Setting result to false rejects the edit of a locked invoice.
				result = false;
				return;
			}
		}

		// A09 - Blokada poprawiania usuwania zmiany daty VAT dokumentu sprzedaży z rejestrem VAT
		public void A09()
		{
			// Wczytuje pola 'd_vat','rok','id_sl_sd'
			T = ReadField("d_vat", "rok", "id_sl_sd");
			// A missing 'rej_vat' is read as 'T', so the empty VAT date check below is skipped.
			SqlSetCommand(" SELECT coalesce(rej_vat,'T') FROM sl_sd WHERE id = :_id_sl_sd and rok = :_rok ");
			// Dodaje parametr (rok)
			SqlAddParameter("_rok", T[1]);
			// Dodaje parametr (id_sl_sd)
			SqlAddParameterT<long>("_id_sl_sd", T[2]);
			SqlOpenQuery();
			TT = ReadSelect();
			// Istnienie daty VAT i rejestru VAT (T)
			if (TT[0] != "T") {
				if (IsEmpty(T[0])) {
					ShowM("Dokument należy do rejestru VAT - 'Data VAT' nie może być pusta", "Komunikat", 0, 2);
					PanelSetCurrentCell("d_vat");
					result = false;
					return;
				}
			}
			// Wczytuje pola 'id','d_vat','term_p','koszty'
			TOLD = ReadFieldOld("id","d_vat","term_p","koszty");
			// Wczytuje pola 'id','d_vat','term_p','koszty'
			TNEW = ReadField("id","d_vat","term_p","koszty");
			k = 0;
			a = Equals(TOLD[1], TNEW[1]);
			b = Equals(TOLD[2], TNEW[2]);
			c = Equals(TOLD[3], TNEW[3]);
			// Zmieniono dane
			if (!a) {
				// Only one change is offered per save: if the VAT date changed, a payment term
				// change is not offered to the ledger entries.
				k = ShowM("Zmieniono datę VAT dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
				// Wybór 
				if (k == 6) {
					SqlSetCommand(" Update ks_dekret set d_vat = :_d where id_mg_sprzedaz = :_id ");
					// Dodaje parametr (id)
					SqlAddParameterT<long>("_id", TNEW[0]);
					// Dodaje parametr (d)
					SqlAddParameterT<DateTime>("_d", TNEW[1]);
					SqlOpenDml();
					return;
				}
			// Zmieniono dane
			} else if (!b) {
				k = ShowM("Zmieniono termin płatności dokumentu, czy zmienić w dekrecie ?", "Komunikat", 4, 1);
				// Wybór 
				if (k == 6) {
					SqlSetCommand(" UPDATE ks_dekret SET term_p = :_d WHERE id_mg_sprzedaz = :_id ");
					// Dodaje parametr (id)
					SqlAddParameterT<long>("_id", TNEW[0]);
					// Dodaje parametr (d)
					SqlAddParameterT<DateTime>("_d", TNEW[2]);
					SqlOpenDml();
					return;
				}
			} else if (c) {
				// Reached only when the VAT date and payment term are unchanged and 'koszty' is
				// unchanged.
				Wynik = "Danych z faktury nie można poprawiać@d_vat";
			}
		}

	}
}
