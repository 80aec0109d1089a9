/*
 * Asks the user to confirm unlocking selected sales invoices for the calendar month, then passes
 * the filters, blanks turned into NULL, with year and month to the database function fas_blokada.
 */
using System;
using QualaTro;

namespace QualaTro.Algor.F1.Ksiegowosc
{
	public class BKA24O : AlgorBase
	{

	public void A00()
	{
		b = Haslo2();
		// Nothing is read or changed unless Haslo2 returns true.
		if (!b) { return; }
		sd_o = GetValueC("sdn_r");
		d_w_od = GetValue("d_wyst_od_r");
		d_w_do = GetValue("d_wyst_do_r");
		n1 = GetValue("nfaktury1_r");
		n2 = GetValue("nfaktury2_r");
		// Empty filters are replaced with NULL so the SQL call receives NULL for them.
		if (IsEmpty(sd_o)) { sd_o = NULL; }
		if (IsEmpty(n1)) { n1 = NULL; }
		if (IsEmpty(n2)) { n2 = NULL; }
		if (IsEmpty(d_w_od)) { d_w_od = NULL; }
		if (IsEmpty(d_w_do)) { d_w_do = NULL; }
		r = rokKal;
		m = mcKal;
		opis = "Czy odblokować wybrane faktury sprzedaży w " + MiesiacRok(m,r) + " ?";
		y=ShowM(opis, "Komunikat", 4, 1);
		// Only a return of 6 from ShowM runs the update; any other answer leaves the data
		// untouched.
		if (y == 6)
		{
			ProgressStart();
			SqlSetCommand("Select modulf1.fas_blokada(:_sd_o::text,:_d_w_od::date,:_d_w_do::date,:_n1::integer,:_n2::integer,:_r::integer,:_m::integer,2::integer)", 0);
			SqlAddParameterT<string>("_sd_o", sd_o);
			SqlAddParameterT<DateTime>("_d_w_od", d_w_od);
			SqlAddParameterT<DateTime>("_d_w_do", d_w_do);
			SqlAddParameterT<int>("_n1", n1);
			SqlAddParameterT<int>("_n2", n2);
			SqlAddParameterT<short>("_r", r);
			SqlAddParameterT<short>("_m", m);
			SqlOpenDml();
			ProgressStop();
			ShowM("Odblokowanie zakończone", "Komunikat", 0, 0);
		}
	}
}
}
