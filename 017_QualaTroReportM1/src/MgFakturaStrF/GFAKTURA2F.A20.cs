/*
 * Prints the closing section of an invoice. When j is 0, it totals the VAT and invoice tables and
 * turns the payable amount R into a formatted figure and a worded form. It then reads one account
 * value from the database. A loop prints the summary block twice: the tables, then either the
 * payment lines or A27, then signatures between two A71 calls, then the supplier and order
 * numbers.
 */
using QualaTro.Algor;
using System.Text;



namespace QualaTro.Report.M1.MgFakturaStrF {
public partial class GFAKTURA2F  : ReportBase
{

public void A20()
{
TZamOK=false;

		// f is set for invoice numbers containing "KR". Together with c_lang "ANJ", it appends
		// symbw to c_razem and prints the FAK_J table.
		f = Contains(((dynamic)TKlient)["nr_faktury"], "KR");
		if ((j == 0))
		{
			if ((c_lang == "ANJ") && f)
			{
				c_razem = c_razem + " " + symbw;
			}
			DTVSum("VAT", "FAK", c_razem);
			DTVSum("VAT_J", "FAK_J", c_razem_j);
			if (((dynamic)TKlient)["netto_brutto"] == "N")
			{
				// Net invoices take column 5 of the FAK row as the payable amount and gross
				// invoices take column 2. Any other flag leaves R unchanged.
				R = DTVRead("FAK", c_razem, 5);
				if ((a_wers == "N_ZW"))
				{
					R_netto_wal = DTVRead("FAK", c_razem, 6);
					R_netto_zl = DTVRead("FAK", c_razem, 2);
					R_vat_zl = DTVRead("FAK", c_razem, 4);
					slownie_netto_wal = this.SlownieW(R_netto_wal, " euro ", "cent");
					slownie_netto_zl = Slownie(R_netto_zl);
					slownie_vat_zl = Slownie(R_vat_zl);
				}
			}
			if (((dynamic)TKlient)["netto_brutto"] == "B")
			{
					R = DTVRead("FAK", c_razem, 2);
			}
				// The mask has positive, negative and zero sections, so a zero amount prints as
				// "0.00".
				maska="####### ### ##0.00;-####### ### ##0.00;0.00";
				format = Format(R, maska) + c_pln;
				if ((c_zwal == "Z")) {
					slownie=Slownie(R);
				} else {
					slownie=this.SlownieW(R, symbw, "/100");
				}

			}


			StringBuilder	sQuery = new StringBuilder();
			// Returns konto from the mg_sprzedaz row whose id is TKlient[0]. It returns 'NIE' when
			// konto is blank or null, or when the latest nf_cnf idfirm is not 'VIN'.
			sQuery.Append(" select case when (select idfirm from iksys.nf_cnf order by id desc limit 1 ) = 'VIN' then (SELECT coalesce(case when length(trim(konto)) > 0 then konto else null end ,'NIE') FROM mg_sprzedaz WHERE id=:idd) ELSE 'NIE' END ");
			SqlSetCommand(sQuery.ToString(), 0);
			SqlAddParameter("idd", ((dynamic)TKlient)[0]);
			SqlOpenQuery(0);

		TZam = (dynamic[])ReadSelect(0);
		TZamOK = IsSelect;




		// The loop makes two passes, i = 0 and i = 1, and prints the same block each time.
		for (int i = 0; i <= 1; i++)
		{
			AutoMin(i);
				 if (((dynamic)TKlient)["druk_vat"]){
		  	if(!(((dynamic)TKlient)["druk_rab"])){
				DTVDru("VAT", "p15", "tpv");
		  	}else{
				DTVDru("VAT", "p16", "tpv");
		  	}
		}else{
				LineMove((int)(1), (int)(1));
		}



			DTVDru("FAK", p34, "tpr");

		if ((c_lang == "ANJ") && f)
		{
			DTVDru("FAK_J", p34, "tpo");
		}

		if (((dynamic)bTermp))
		{
			A27();
		}
		else
		{
			LineMove(1, "e02");
				DruP("e02", c_razem_do_zaplaty, format);
				DruY("e03", c_slownie + " :", slownie);
		if ((a_wers == "N_ZW")){
				DruY("e03", "");
				DruY("e03", "Do zapłaty");
				DruY("e03", "Netto w EUR :", slownie_netto_wal);
				DruY("e03", "Netto w PLN :", slownie_netto_zl);
				DruY("e03", "Vat w PLN   :", slownie_vat_zl);


		}


		}



				abcNADRUK = "B";
				A71();



			// A10 runs only on the second pass, and only when il_rek_poza_vat is positive.
			if (i == 1 && (((dynamic)il_rek_poza_vat) > 0))
			{
				A10();
			}
		LineMove(4, "p11");
		DruP("e04","", "                                       ", sporz_name, TKlient["nazwisko"]);
		DruP("e04", "", "._____________________________________.", sporz_kres, ".______________________________________.");
		DruP("e04", "", c_podpis_nabywca1, sporz_opis, c_podpis_sprzedawca1);
		DruP("e04", "", c_podpis_nabywca2, "", c_podpis_sprzedawca2);
		DruP("e04", "", c_podpis_nabywca3, "", c_podpis_sprzedawca3);

				abcNADRUK = "C";
				A71();


			LineMove(2, "e01");
// The value "NIE", whether in n_opis or from the query, means there is no number to print.
if((((dynamic)TKlient)["n_opis"] !=  "NIE" )){
			DruP("e01","Nr dostawcy:", ((dynamic)TKlient)["n_opis"]);
}
			if ((TZamOK))
			{
			if ((TZam[0] !=  "NIE" ))
			{
			DruP("e01","Nr zamówienia:", TZam[0]);
			}
			}

	}
}
}
}
