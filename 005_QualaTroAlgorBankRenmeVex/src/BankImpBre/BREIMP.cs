/*
 * Imports a bank statement for the bank account p. It reads the firm code, clears that account's
 * rows from ks_bank_temp and loads the statement file with BankImportTxt. If the load succeeds, it
 * calls the database function modulf1.mt940 with the period and ledger settings, showing a
 * progress indicator; if not, it shows a message. The firm code only changes how BankImportTxt is
 * called.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Algor.BankRenmeVex.BankImpBre
{
  public class BREIMP : AlgorBase
  {
   
//------------------ALGOR---------------------------
     public void A00() // Wykonaj #011300 1 Import wyciągu bankowego (BRE) (BREIMP)
{SqlSetCommand("SELECT idfirm FROM iksys.v_firma ");
SqlOpenQuery();
TFirma=(object[])(ReadSelect());
// Clearing first means ks_bank_temp holds only this import's rows for account p when mt940 runs.
SqlSetCommand(" DELETE FROM ks_bank_temp WHERE id_sl_bank = :p ");
SqlAddParameter("p", p);
SqlOpenDml();
SqlSetCommand(" SELECT coalesce(osoba,'') from iksys.users where user_name=:_login");
SqlAddParameter("_login", TUs[0]);
SqlOpenQuery();
TOsoba=(object[])(ReadSelect());
// Firm "CHM" calls BankImportTxt without the third argument. The file path is TBank[5] joined with
// TBank[8]; an empty TBank[5] passes an empty path.
if ((TFirma[0] == "CHM"))
	{if (((TBank[5]) != ""))
		{b = BankImportTxt((TBank[5]) + "" + TBank[8], p);
		}
	else
		{b = BankImportTxt("", p);
		}
	if (b)
		{ProgressStart();
		// Accounting year and month, calendar year and month, and the ledger are each cast to
		// smallint.
		SqlSetCommand(" SELECT modulf1.mt940(:r::smallint, :m::smallint, :r_kal::smallint, :m_kal::smallint, :_ksiegi::smallint, :_id_sl_bank)");
		SqlAddParameter("r", rok);
		SqlAddParameter("m", mc);
		SqlAddParameter("r_kal", rokKal);
		SqlAddParameter("m_kal", mcKal);
		SqlAddParameter("_ksiegi", ksiegi);
		SqlAddParameter("_id_sl_bank", p);
		SqlOpenDml();
		ProgressStop();
		}
	else
		{ShowM("Nie wczytano pliku. Skontaktuj się z serwisem.", "Import wyciagów bankowych");
		}
	// Returning here keeps the shared import at the end from running again.
	return;
	}
// "TOR" passes 4 and returns inside its own branch; any other firm also passes 4 but falls through
// to the import below.
if ((TFirma[0] == "TOR"))
	{if (((TBank[5]) != ""))
		{b = BankImportTxt((TBank[5]) + "" + TBank[8], p, 4);
		}
	else
		{b = BankImportTxt("", p, 4);
		}
	if (b)
		{ProgressStart();
		SqlSetCommand(" SELECT modulf1.mt940(:r::smallint, :m::smallint, :r_kal::smallint, :m_kal::smallint, :_ksiegi::smallint, :_id_sl_bank)");
		SqlAddParameter("r", rok);
		SqlAddParameter("m", mc);
		SqlAddParameter("r_kal", rokKal);
		SqlAddParameter("m_kal", mcKal);
		SqlAddParameter("_ksiegi", ksiegi);
		SqlAddParameter("_id_sl_bank", p);
		SqlOpenDml();
		ProgressStop();
		}
	else
		{ShowM("Nie wczytano pliku. Skontaktuj się z serwisem.", "Import wyciagów bankowych");
		}
	return;
	}
else
	{if (((TBank[5]) != ""))
		{b = BankImportTxt((TBank[5]) + "" + TBank[8], p, 4);
		}
	else
		{b = BankImportTxt("", p, 4);
		}
	}
if (b)
	{ProgressStart();
	SqlSetCommand(" SELECT modulf1.mt940(:r::smallint, :m::smallint, :r_kal::smallint, :m_kal::smallint, :_ksiegi::smallint, :_id_sl_bank)");
	SqlAddParameter("r", rok);
	SqlAddParameter("m", mc);
	SqlAddParameter("r_kal", rokKal);
	SqlAddParameter("m_kal", mcKal);
	SqlAddParameter("_ksiegi", ksiegi);
	SqlAddParameter("_id_sl_bank", p);
	SqlOpenDml();
	ProgressStop();
	}
else
	{ShowM("Nie wczytano pliku. Skontaktuj się z serwisem.", "Import wyciagów bankowych");
	}
}
}
}
