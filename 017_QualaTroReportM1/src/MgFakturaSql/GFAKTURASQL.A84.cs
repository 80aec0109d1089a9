/*
 * Fills the invoice report's caption fields with label text picked by the language code in c_lang.
 * The ANZ and ANP branches mix English captions with Polish ones. ANG is English only, ANJ is
 * Polish with a euro suffix, and the default branch is Polish with further changes driven by
 * idfirm, a_wers and fields of TKlient. The method only assigns shared fields of the partial
 * class, so those inputs must be set before it runs, and code that prints the captions must run
 * after it.
 */
using System.Linq;
using QualaTro.Algor;
namespace QualaTro.Report.M1.MgFakturaSql
{   public partial class GFAKTURASQL : ReportBase
	{
		/// <summary>
		/// Reads c_lang, tytRaport, idfirm, a_wers and TKlient, and writes the caption fields; it
		/// returns nothing and keeps no state of its own.
		/// </summary>
		public void A84()
		{
			// Matching is exact and case-sensitive on the string value; a null or unmatched code
			// falls to the default branch, while GER and ITA do not.
			switch ((string)this.c_lang)
			{   case "ANJ":
                tytRaport = tytRaport;
				// Same Polish captions as the default branch, except c_odbiorca is "Odbiorca", the
				// signature text lacks Polish diacritics and c_pln is " EUR"; none of the idfirm
				// or TKlient adjustments apply here.
				c_data_wystawienia = " data wystawienia :";
				c_data_sprzedazy = "data sprzedaży :";
				c_data_vat = "data VAT :";
				c_sprzedawca = "Sprzedawca";
				c_sprzedawca_D = "";
				c_platnik = "Nabywca";
				c_platnik_D = "";    
				c_nabywca = "Nabywca";
				c_nabywca_D = "";   
				c_odbiorca = "Odbiorca";
				c_nip = "NIP";
				c_nr_ksiegowy ="Nr księgowy ";
				c_konto_bankowe = "Konto bankowe";
				c_forma_platnosci = "Forma płatności";
				c_numer_konta = "";
				c_termin_platnosci = "Termin płatności";
				c_lp = "Lp";
				c_indeks = "Indeks";
				c_nazwa_opis = "Nazwa - opis";
				c_nazwa_opis2 = "";
				c_jm = "Jm";
				c_ilosc = "Ilość";
				c_cena = "Cena jedn.";
				c_netto = "netto";
				c_rabat = "Rab.";
				c_cena_rabat= "Cena z rab.";
				c_kwota = "Wartość";
				c_kwota_vat = "kwota";
				c_brutto = "brutto";
				c_z_dnia = "z dnia";
				c_razem = "Razem";
				c_razem_j = "Razem PLN" ;
				c_podpis_sprzedawca1 = " imie nazwisko oraz podpis osoby";
				c_podpis_sprzedawca2 = " uprawnionej do wystawienia faktury VAT";
				c_podpis_sprzedawca3 = "";
				c_podpis_nabywca1 = " imie nazwisko oraz podpis osoby";
				c_podpis_nabywca2 = " uprawnionej do otrzymania faktury VAT";
				c_podpis_nabywca3 = "";  
				c_razem_do_zaplaty = "Należność ogółem z VAT ";
				c_kwota_do_zaplaty = "Kwota do zapłaty";
				c_slownie = " Słownie";
				c_pln = " EUR" ;
				c_dziekujemy = "";
      
				break;
			case "ANZ":
			{
				// Replaces the title rather than appending: a title containing "Proforma" becomes
				// "SIMPLE INVOICE VAT UE no. ", any other title becomes "INVOICE VAT UE no. ".
				tytRaport = (Contains(tytRaport, "Proforma") ? "SIMPLE " : "") + "INVOICE VAT UE no. " ;
				c_data_wystawienia = " Invoice date :"  ;
				c_data_sprzedazy = "date of sales :" ;
				c_data_vat = "date VAT :" ;
				c_sprzedawca = "Seller";
				// The _D fields and c_nazwa_opis2 hold Polish caption text in this mixed-language
				// branch; the English-only ANG branch sets them to empty.
				c_sprzedawca_D = "Sprzedawca";
				c_platnik = "Buyer";
				c_platnik_D = "Nabywca";
				c_nabywca = "Buyer";
				c_nabywca_D = "Nabywca";
				c_odbiorca = "Receiver";
				c_nip = "Tax ID No.";
				c_nr_ksiegowy = "Cust Ref.(Nr kięgowy) ";
				c_konto_bankowe = "Account(konto)";
				c_forma_platnosci = "Payment (Forma płatności)";
				c_numer_konta = "NRB/IBAN";
				c_termin_platnosci = "Payment is due (Termin pł.)";
				c_lp = "Lp";
				c_indeks = "Product ID";
				c_nazwa_opis = "Description ";
				c_nazwa_opis2 = "Nazwa - opis";
				c_jm = "Jm";
				c_ilosc = "Quantity";
				c_cena = "Unit net price";
				c_netto = "Unit net price";
				c_rabat = "Dis";
				c_cena_rabat ="Price discount" ;
				c_kwota = "Total net price";
				c_kwota_vat =" ";
				c_brutto = " ";
				c_z_dnia = "z dnia";
				c_razem = "Total(Razem)";
				c_razem_j = "Razem PLN";
				c_podpis_sprzedawca1 = "seller";
				// Signature captions are spread over three fields here, with the Polish wording in
				// lines two and three.
				c_podpis_sprzedawca2 = "(imie nazwisko oraz podpis osoby";
				c_podpis_sprzedawca3 = "uprawnionej do wystawienia faktury VAT)";
				c_podpis_nabywca1 = "buyer";
				c_podpis_nabywca2 = "(imie nazwisko oraz podpis osoby";
				c_podpis_nabywca3 = "uprawnionej do otrzymania faktury VAT)";

				c_razem_do_zaplaty = "Total to pay (Razem do zapłaty)" ;
				c_kwota_do_zaplaty = "Amount to pay" ;
				c_slownie = " Słownie:";
				// ANZ and ANP set the same captions apart from this currency suffix and the
				// c_nr_ksiegowy text.
				c_pln = " PLN" ;
				c_dziekujemy = "Thank you for your business!" ;
				break;
			}
			case "ANP":
			{
				// Same title rule as the ANZ branch.
				tytRaport = (Contains(tytRaport, "Proforma") ? "SIMPLE " : "") + "INVOICE VAT UE no. " ;
				c_data_wystawienia = " Invoice date :"  ;
				c_data_sprzedazy = "date of sales :" ;
				c_data_vat = "date VAT :" ;
				c_sprzedawca = "Seller";
				c_sprzedawca_D = "Sprzedawca";
				c_platnik = "Buyer";
				c_platnik_D = "Nabywca";
				c_nabywca = "Buyer";
				c_nabywca_D = "Nabywca";
				c_odbiorca = "Receiver";
				c_nip = "Tax ID No.";
				c_nr_ksiegowy = "Cust Ref.(Nr księgowy) ";
				c_konto_bankowe = "Account(konto)";
				c_forma_platnosci = "Payment (Forma płatności)";
				c_numer_konta = "NRB/IBAN";
				c_termin_platnosci = "Payment is due (Termin pł.)";
				c_lp = "Lp";
				c_indeks = "Product ID";
				c_nazwa_opis = "Description ";
				c_nazwa_opis2 = "Nazwa - opis";
				c_jm = "Jm";
				c_ilosc = "Quantity";
				c_cena = "Unit net price";
				c_netto = "Unit net price";
				c_rabat = "Dis";
				c_cena_rabat ="Price discount" ;
				c_kwota = "Total net price";
				c_kwota_vat =" ";
				c_brutto = " ";
				c_z_dnia = "z dnia";
				c_razem = "Total(Razem)";
				c_razem_j = "Razem PLN";
				c_podpis_sprzedawca1 = "seller";
				c_podpis_sprzedawca2 = "(imie nazwisko oraz podpis osoby";
				c_podpis_sprzedawca3 = "uprawnionej do wystawienia faktury VAT)";
				c_podpis_nabywca1 = "buyer";
				c_podpis_nabywca2 = "(imie nazwisko oraz podpis osoby";
				c_podpis_nabywca3 = "uprawnionej do otrzymania faktury VAT)";

				c_razem_do_zaplaty = "Total to pay (Razem do zapłaty)" ;
				c_kwota_do_zaplaty = "Amount to pay" ;
				c_slownie = " Słownie:";
				// Euro suffix; this is where ANP differs from ANZ.
				c_pln = " EUR" ;
				c_dziekujemy = "Thank you for your business!" ;
				break;
			}
			case "ANG":
			{
				// Same title rule as the ANZ and ANP branches.
				tytRaport = (Contains(tytRaport, "Proforma") ? "SIMPLE " : "") + "INVOICE VAT UE no. ";
				c_data_wystawienia = " Invoice date :"  ;
				c_data_sprzedazy = "date of sales :" ;
				c_data_vat = "date VAT :" ;
				c_sprzedawca = "Seller";
				// English only, so the Polish companion captions are set to empty.
				c_sprzedawca_D = "";
				c_platnik = "Buyer";
				c_platnik_D = "";     
				c_nabywca = "Buyer";
				c_nabywca_D = "";
				c_odbiorca = "Receiver";
				c_nip = "Tax ID No.";
				c_nr_ksiegowy = "Cust Ref. ";
				c_konto_bankowe = "Bank account";
				c_forma_platnosci = "Payment";
				c_numer_konta ="";
				c_termin_platnosci = "Payment is due";
				c_lp = "No";
				c_indeks = "Product ID";
				c_nazwa_opis = "Description ";
				c_nazwa_opis2 = "";
				// The unit column caption is left empty in this branch only.
				c_jm = "";
				c_ilosc = "Quantity";
				c_cena = "Price";
				c_netto = "unit net";
				c_rabat = "Discount";
				c_cena_rabat = "Price discount";
				c_kwota = "Amount";
				c_kwota_vat = "amount";
				c_brutto = "total";
				// Assigns both c_zdnia and c_z_dnia, so the date label is English in the
				// English-only case.
				c_zdnia = "from day";
				c_z_dnia = "from day";
				c_razem = "Total";
				c_razem_j = "Razem PLN";
   
				c_podpis_sprzedawca1 = "seller";
				// Only the first signature line is kept; the second and third are set to empty.
				c_podpis_sprzedawca2 = "";
				c_podpis_sprzedawca3 = "";
				c_podpis_nabywca1 = "buyer";
				c_podpis_nabywca2 = "";
				c_podpis_nabywca3 = "";
    
				c_razem_do_zaplaty = "Total to pay";
				c_kwota_do_zaplaty = "Amount to pay" ;
				c_slownie = " Words";
				c_pln = " EUR";
				c_dziekujemy = "Thank you for your business!" ;  
       
				break;
			}
			// Polish captions; the checks after the plain assignments overwrite some of them, so
			// their order decides the final text.
			default:
                tytRaport = tytRaport;
				c_data_wystawienia = " data wystawienia :";
				c_data_sprzedazy = "data sprzedaży :";
				c_data_vat = "data VAT :";
				c_sprzedawca = "Sprzedawca";
				c_sprzedawca_D = "";
				c_platnik = "Nabywca";
				c_platnik_D = "";
				c_nabywca = "Nabywca";
				c_nabywca_D = "";
				c_odbiorca = "Jednostka odbierająca";
				c_nip = "NIP";
				c_nr_ksiegowy = "Nr księgowy ";
				c_konto_bankowe = "Konto bankowe";
				c_forma_platnosci = "Forma płatności";
				c_numer_konta = " ";
				c_termin_platnosci = "Termin płatności";
				c_lp = "Lp";
				c_indeks = "Indeks";
				c_nazwa_opis = "Nazwa - opis";
				c_nazwa_opis2 = "";
				c_jm = "Jm";
				c_ilosc = "Ilość";
				c_cena = "Cena jedn.";
				c_netto = "netto";
				c_rabat = "Rab.";
				c_cena_rabat = "Cena z rab.";
				c_kwota = "Wartość";
				c_kwota_vat = "kwota";
				c_brutto = "brutto";
				c_z_dnia = "z dnia";
				c_razem = "Razem";
				c_razem_j = "Razem PLN";
				// For idfirm "ZUP" the seller signature caption drops "oraz podpis"; a later
				// rodzaj "N" check can still overwrite it.
				if (idfirm == "ZUP")
				{
					c_podpis_sprzedawca1 = " imię i nazwisko osoby";

				}
				else
				{
					c_podpis_sprzedawca1 = " imię i nazwisko oraz podpis osoby";
				}

				c_podpis_sprzedawca2 = " uprawnionej do wystawienia faktury VAT";
				c_podpis_sprzedawca3 = "";
				c_podpis_nabywca1 = " imię i nazwisko oraz podpis osoby";
				c_podpis_nabywca2 = " uprawnionej do otrzymania faktury VAT";
				c_podpis_nabywca3 = "";
                // For idfirm "ZGK" the total caption omits "z VAT"; the druk_vat check below can
                // replace it again.
                c_razem_do_zaplaty = idfirm == "ZGK" ? "Należność ogółem " : "Należność ogółem z VAT ";
				c_kwota_do_zaplaty = "Kwota do zapłaty";
				c_slownie = " Słownie";
                c_pln = " zł.";
                c_dziekujemy = "";
				// Runs after the idfirm choice, so when druk_vat is false both totals read "Razem
				// " for every company, ZGK included.
				if (TKlient["druk_vat"] == false)
				{
					c_razem_do_zaplaty = "Razem " ;
					c_kwota_do_zaplaty = "Razem " ;
				}
				// Overwrites the seller and buyer captions and copies them into the first
				// signature lines, clearing the second lines. For example, with idfirm "ZUP" and
				// rodzaj "N", c_podpis_sprzedawca1 ends as "Wykonawca", not " imię i nazwisko
				// osoby".
				if (TKlient["rodzaj"] == "N")
				{
					c_sprzedawca = "Wykonawca";
					c_nabywca = "Odbiorca ";
					c_podpis_sprzedawca1 = c_sprzedawca;
					c_podpis_sprzedawca2 = "";
					c_podpis_nabywca1 = c_nabywca;
					c_podpis_nabywca2 = "";
				}
				// Changes only the payer caption; c_nabywca and the signature fields keep their
				// values.
				if (TKlient["o_typ"] == "N") 
				{   c_platnik = "Płatnik"; 
				}
				// Applies only when both the company and the customer's rejestr match; the inner
				// a_wers check then renames the price and amount columns as well.
				if (idfirm == "PRK" && TKlient["rejestr"] == "F50")
				{
					c_nazwa_opis = "Nazwa robót" ;
					c_nazwa_opis2 = "inne wyszczególnienia";
					if (a_wers == "N_ZW") 
					{ 
						c_cena = "Wartość EURO" ; 
						c_kwota = "Wartość  ZŁ" ; 
					}
				}
                // Comes after the rodzaj "N" block, so for rodzaj "E" the buyer caption is
                // "Dostawca"; c_podpis_nabywca1 keeps the default signature text.
                if (TKlient["rodzaj"] == "E") c_nabywca = "Dostawca";
      			break;
			// No field is assigned for these codes, so every caption keeps whatever value it held
			// before the call, and tytRaport is not changed.
			case "GER":
			case "ITA":
				break;

			}//switch 


		}//a84()

	} //class
}//namesspace
