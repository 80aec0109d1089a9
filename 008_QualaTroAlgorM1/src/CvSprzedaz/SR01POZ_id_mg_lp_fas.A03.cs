/*
 * Creates a correction for the selected invoice-line record and fills the panel from the document
 * line it corrects. A03 reads three fields from the record and stops on a zero id or when a
 * correction already exists. It then calls a database function: mg.mg_korekta_poz_multi when the
 * line is shared by several invoices, otherwise mg.mg_korekta_poz. The new ids it returns go to
 * RefreshRecordKorekta. After that the linked mg_velsavik_pozycje row is found through TPozId and
 * copied into the panel fields with SaveField.
 */
#define AFTER_A03_BR00
#define SR01POZ
#define DCLIST
#define ODTAB
#define NUMERIC
#define MGDOW
#define SR01POZ_INDEX_CLASS
#define NOW_TIME

using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CvSprzedaz
{
    /// <summary>
    /// !_SR01POZ_id_mg_lp_fas
    /// </summary>
    public partial class SR01POZ_id_mg_lp_fas : AlgorBase
    {
        /// <summary>
        /// Holds the one-column result of the id_mg_velsavik_pozycje lookup. Both branches fill it
        /// before TPozId[0] is used as the :id_d_p parameter.
        /// </summary>
        private dynamic TPozId;

        public void A03()
        {
            // k[0] is the mg_lp_fas id, k[1] the id_mg_velsavik document id and k[2] the line
            // number lporz. An id of 0 means there is no record to correct, so nothing runs.
            dynamic[] k = ReadField2(new string[] {"id_mg_lp_fas","id_mg_velsavik","lporz"});if (k[0] == 0) return;
	/// Czy pozycja ma już korektę
	SqlSetCommand(" SELECT count(*) FROM mg_velsavik_pozycje " +
	"WHERE id_mg_velsavik = :id_d AND lporz = -:lp "
	);
	SqlAddParameter("id_d",k[1]);
	SqlAddParameter("lp",k[2]);
	SqlOpenQuery();
	TQ = ReadSelect(); // bez negacji pozycja ujemna
	// A correction is stored under the same id_mg_velsavik with the negated lporz (line 3 is corrected
	// as -3). If one already exists, stop so nothing is created or copied twice.
	if(TQ[0] != 0) return;

	/// Czy korekta dotyczy wielu faktur - np Kupujący jest płatnikiem dla wielu odbiorców
	/// W tym przypadku tworzymy fakturę korektującą dla każdego odbiorcy
            SqlSetCommand(
		" SELECT id,(select count(*) FROM mg_lp_fas where (id_mg_velsavik,lporz) = " + 
		"(select id_mg_velsavik,lporz from mg_lp_fas where id= :id_fas)  ) " +
		" FROM mg_lp_fas where (id_mg_velsavik,lporz) = (select id_mg_velsavik,lporz from mg_lp_fas where id= :id_fas) "
	      );
	      SqlAddParameter("id_fas",k[0]);
	      SqlAddParameter("lp",k[2]);
	      // The query is opened on slot 11 and read back from the same slot. TC[1] comes from the
	      // count subquery, which has the same value on every returned row.
	      SqlOpenQuery(11);
	      TC = ReadSelect(11);
	      // TC[1] counts the mg_lp_fas rows that share this line's id_mg_velsavik and lporz. More than
	      // one means the line is shared across invoices, so each buyer gets its own correction.
	      if(TC[1] > 1)
	      { //KOREKTUJ WIELE FAKTUR
            	// The multi function returns a set of records, so PostgreSQL needs the column
            	// definition list x (id_new bigint). The casts match the bigint, bigint and
            	// integer parameter types.
            	SqlSetCommand(" SELECT * from mg.mg_korekta_poz_multi(:id_f::bigint, :id_d::bigint, :lp::integer) x (id_new bigint)");
		SqlAddParameter("id_f",k[0]);
		SqlAddParameter("id_d",k[1]);
		SqlAddParameter("lp",k[2]);
		SqlOpenQuery(12);
		dynamic dn;
		while( SqlRead(12,out dn) ) RefreshRecordKorekta(dn[0]);
		SqlSetCommand(" SELECT id_mg_velsavik_pozycje FROM mg_lp_fas WHERE id = :id_f ");
		SqlAddParameter("id_f",k[0]);
		SqlOpenQuery();
		TPozId = ReadSelect();
		
		s1 =  @"
            		SELECT ilosc, cena0, id_mg_slin, id_mg_kpr, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_serie,
            		cena1, cena2, cena3, 	pr_rabatu, nazwa, nazwa2, nr_seryjny, d_waznosci, id_mg_lokalizacja,
            		id_mg_przeliczniki, ilosc_przel, il_mc, um_cyw, drugi_sam, kurs, nr_tabeli, data_kurs, kwotaw,
            		id_ks_waluta, cena0w,cena1w,cena2w, konto, ldekr,sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8,d_od,d_do,
            		k_cena1,k_vat,k_cena2
            		FROM mg_velsavik_pozycje WHERE id = :id_d_p
            	";
		SqlSetCommand(s1);
		SqlAddParameter("id_d_p",TPozId[0]);
		SqlOpenQuery();
		TP = ReadSelect();

		// Positions must follow the SELECT list in s1: TP[0] is ilosc, TP[22] is kurs and TP[41]
		// is d_do. Inserting a column earlier in the query shifts every later index.
		SaveField("ilosc", TP[0], "cena0",TP[1], "id_mg_slin",TP[2], "id_mg_kpr",TP[3],
		"id_mg_jmiar",TP[4],"id_sl_vat",TP[5],"pkwiu",TP[6],"id_mg_serie",TP[7],
		"cena1",TP[8],"cena2",TP[9],"cena3",TP[10],"pr_rabatu",TP[11],"nazwa", TP[12], 
		"nazwa2",TP[13],"nr_seryjny",TP[14],"d_waznosci",TP[15],"id_mg_lokalizacja",TP[16], 
		"id_mg_przeliczniki",TP[17],"ilosc_przel",TP[18],"il_mc",TP[19],"um_cyw",TP[20],
		"drugi_sam",TP[21],"kurs",TP[22],"nr_tabeli",TP[23],"data_kurs",TP[24],"kwotaw",TP[25],"id_ks_waluta",TP[26],
		"cena0w",TP[27],"cena1w",TP[28],"cena2w",TP[29],"konto",TP[30],"ldekr",TP[31],
		"sub1",TP[32],"sub2",TP[33],"sub3",TP[34],"sub4",TP[35],"sub5",TP[36],"sub6",TP[37],
		"sub7",TP[38],"sub8",TP[39],"d_od",TP[40],"d_do",TP[41]
		);
		
		// Persists the copied values before returning, so the single-invoice path below is
		// skipped.
		PanelSave();
		return; // koniec obróbki
	      }
	
        // Single-invoice case: the function returns one scalar id, which is read as
        // ReadSelect()[0] and refreshed.
        SqlSetCommand(" SELECT mg.mg_korekta_poz(:id_f::bigint, :id_d::bigint, :lp::integer) ");
	SqlAddParameter("id_f",k[0]);
	SqlAddParameter("id_d",k[1]);
	SqlAddParameter("lp",k[2]);
	SqlOpenQuery();
	RefreshRecordKorekta(ReadSelect()[0]);
	// Same lookup as in the multi branch. It finds the source document line behind the current
	// mg_lp_fas row, whose values are then copied by index into the panel.
	SqlSetCommand(" SELECT id_mg_velsavik_pozycje FROM mg_lp_fas WHERE id = :id_f ");
	SqlAddParameter("id_f",k[0]);
	SqlOpenQuery();
	TPozId = ReadSelect();
	
	s1 =  @"
            		SELECT ilosc, cena0, id_mg_slin, id_mg_kpr, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_serie,
            		cena1, cena2, cena3, 	pr_rabatu, nazwa, nazwa2, nr_seryjny, d_waznosci, id_mg_lokalizacja,
            		id_mg_przeliczniki, ilosc_przel, il_mc, um_cyw, drugi_sam, kurs, nr_tabeli, data_kurs, kwotaw,
            		id_ks_waluta, cena0w,cena1w,cena2w, konto, ldekr,sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8,d_od,d_do,
            		k_cena1,k_vat,k_cena2
            		FROM mg_velsavik_pozycje WHERE id = :id_d_p
            	";
	SqlSetCommand(s1);
	SqlAddParameter("id_d_p",TPozId[0]);
	SqlOpenQuery();
	TP = ReadSelect();

        SaveField("ilosc", TP[0], "cena0",TP[1], "id_mg_slin",TP[2], "id_mg_kpr",TP[3],
		"id_mg_jmiar",TP[4],"id_sl_vat",TP[5],"pkwiu",TP[6],"id_mg_serie",TP[7],
		"cena1",TP[8],"cena2",TP[9],"cena3",TP[10],"pr_rabatu",TP[11],"nazwa", TP[12], 
		"nazwa2",TP[13],"nr_seryjny",TP[14],"d_waznosci",TP[15],"id_mg_lokalizacja",TP[16], 
		"id_mg_przeliczniki",TP[17],"ilosc_przel",TP[18],"il_mc",TP[19],"um_cyw",TP[20],
		"drugi_sam",TP[21],"kurs",TP[22],"nr_tabeli",TP[23],"data_kurs",TP[24],"kwotaw",TP[25],"id_ks_waluta",TP[26],
		"cena0w",TP[27],"cena1w",TP[28],"cena2w",TP[29],"konto",TP[30],"ldekr",TP[31],
		"sub1",TP[32],"sub2",TP[33],"sub3",TP[34],"sub4",TP[35],"sub5",TP[36],"sub6",TP[37],
		"sub7",TP[38],"sub8",TP[39],"d_od",TP[40],"d_do",TP[41]
		);
	return; // koniec obróbki
    }}
}
