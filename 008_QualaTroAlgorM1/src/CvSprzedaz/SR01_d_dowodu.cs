/*
 * Validates a sales document's issue date and fills dependent dates from its register. A02 reads
 * the date, register id and invoice number, then checks them against the calculation period.
 * Depending on idfirm, it checks the register's b_uslugowa flag, the user's RECEPCJA group
 * membership, or the dates of neighbouring invoice numbers. It warns through ShowM and blocks by
 * setting result to false. A03 copies the issue date into d_sprzedazy or d_vat when the register's
 * settings ask for it.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
	public class SR01_d_dowodu : AlgorBase
	{
		public void A02()
		{
			TGr = ReadField("d_dowodu", "id_mg_rejestry", "nr_faktury");
			r = rokKal;
			m = mcKal;

			// rg and mg hold the year and month of the issue date TGr[0], so they can be compared
			// with the calculation period r and m.
			rg = Year(ToString(TGr[0]));
			mg = Month(ToString(TGr[0]));

			SqlSetCommand(" SELECT coalesce(b_uslugowa,false) FROM mg_rejestry WHERE id = :id_r ");
			SqlAddParameter("id_r", TGr[1]);

			SqlOpenQuery();
			TU = ReadSelect();

			// A null b_uslugowa is read as false by coalesce. A mismatch is only a warning, except
			// for AST, where it also fails the check.
			if (!TU[0])
			{
				if (r != rg || m != mg)
				{
					ShowM("Data wystawienia jest niezgodna z miesiącem obliczeniowym!", "Sprzedaż");
					if (idfirm == "AST")
					{
						ShowM("Sprawdź czy faktura jest wystawiana we właściwym miesiącu obliczeniowym!", "Sprzedaż");
						result = false;
					}
				}
			}

			if (idfirm == "PAR")
			{
				s1 = @"	select true
            			from iksys.users u
            			join firma_grupy_upr_osoby guo on guo.user_name = u.user_name
            			join firma_grupy_upr gu on gu.id = guo.id_firma_grupy_upr
            			where gu.nazwa = 'RECEPCJA' and osoba = :osoba";

				SqlSetCommand(s1);

				SqlOpenQuery();
				OS = ReadSelect();
				// IsSelect means the person belongs to the RECEPCJA group; only then does a month
				// mismatch block saving.
				if (IsSelect)
				{
					if (r != rg || m != mg)
					{
						ShowM("Data wystawienia jest niezgodna z miesiącem obliczeniowym! \n Zmień miesiąc na właściwy", "Sprzedaż");
						result = false;
					}
				}
			}

			if (idfirm == "WPK" || idfirm == "DEM")
			{
				// For invoice number 15, this finds number 14 in the same register and period; its
				// date must not be later than this one.
				s2 = @" SELECT d_dowodu 
                        FROM mg_sprzedaz 
                        WHERE id_mg_rejestry = :id_r AND rok_kal = :_rok_kal and mc_kal = :_mc_kal and nr_faktury = :_nr - 1 
                      ";
				SqlSetCommand(s2);
				SqlAddParameter("id_r", TGr[1]);
				SqlAddParameter("_rok_kal", r);
				SqlAddParameter("_mc_kal", m);
				SqlAddParameter("_nr", TGr[2]);
				SqlOpenQuery();

				D = ReadSelect();

				if (IsSelect)
				{
					if (!IsEmpty(D[0]) && D[0] > TGr[0])
					{
						ShowM("Data wystawienia faktury nie jest chronologiczna! \n Popraw datę wystawienia", "Sprzedaż");
						result = false;
					}
				}

				// For invoice 15, this reads invoice 16, whose date must not be earlier.
				s3 = @" SELECT d_dowodu 
                        FROM mg_sprzedaz 
                        WHERE id_mg_rejestry = :id_r AND rok_kal = :_rok_kal and mc_kal = :_mc_kal and nr_faktury = :_nr + 1
                      ";
				SqlSetCommand(s3);
				SqlAddParameter("id_r", TGr[1]);
				SqlAddParameter("_rok_kal", r);
				SqlAddParameter("_mc_kal", m);
				SqlAddParameter("_nr", TGr[2]);
				SqlOpenQuery();

				D = ReadSelect();

				if (IsSelect)
				{
					if (!IsEmpty(D[0]) && TGr[0] > D[0])
					{
						ShowM("Data wystawienia faktury nie jest chronologiczna! \n Popraw datę wystawienia", "Sprzedaż");
						result = false;
					}
				}
			}
		}

		public void A03()
		{
			TGr = ReadField("d_dowodu", "term_p", "d_sprzedazy", "d_vat");

			SqlSetCommand(" SELECT d_dowodu, d_termin, coalesce(d_sprzedazy,''), coalesce(d_vat,'') FROM mg_rejestry WHERE id = :SR01.id_mg_rejestry ");
			SqlOpenQuery();

			TD = ReadSelect();
			// TD[2] and TD[3] are the register's d_sprzedazy and d_vat settings; the value "1"
			// copies the issue date into that field.
			if(TD[2] == "1")
			{
				SaveField("d_sprzedazy", TGr[0]);
			}
			if(TD[3] == "1")
			{
				SaveField("d_vat", TGr[0]);
			}

		}
	}
}
