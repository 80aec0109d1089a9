/*
 * Exports one month's settlement entries to a text file. It reads the export folder for the
 * algorithm chosen in the toolbar combo and stops with a message if that folder is empty. After
 * the user confirms the period, it queries matching ks_rozrachunki rows and writes each one as a
 * semicolon-separated line.
 */
using System.Runtime.InteropServices;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Win32;


using System.Runtime.CompilerServices;
using System.Dynamic;
using QualaTro.Algor;
using QualaTro.Algor.F1;


namespace QualaTro.Algor.F1.KsExport
{ 
public class EXPRZGW : AlgorBase
{
public void A00()
{
	id_alg = GetToolStripValue("KF10I", "KF10I_combo");
	SqlSetCommand(" SELECT path FROM ks_excel_imp WHERE id=:alg ", 0);
	SqlAddParameterT<long>("alg", id_alg);
	SqlOpenQuery(0, null);
	TAlgorytm = ReadSelect(0);
	
	if (IsEmpty(TAlgorytm[0]))
		{ ShowM("Brak deklaracji ścieżki eksportu !!! Eksport zatrzymany.", "Księgowość", 0); return;}

	// mcKal is left-padded to two digits, so month 3 gives "EK-03-" followed by the year.
	plik = "EK-"+PadLeft(ToString(mcKal,null),2,"0")+"-"+rokKal.ToString();
	opis = "Czy wykonać eksport transakcji za okres: "+rokKal.ToString()+PadLeft(ToString(mcKal,null),2,"0")+" ?";
	k = ShowM(opis, "Księgowość", 4);

	// The export runs only when ShowM returns 6. Any other answer ends the method without writing
	// anything.
	if (k == 6)
	{
			// Colons and semicolons are stripped from the description and short name so that, once
			// every colon becomes a semicolon, each line keeps exactly five fields.
			s1 = @"
            		select r.nr_dowodu||':'
            			||replace(replace(r.opis,':',''),';','')||':'
            			||replace(r.kwota::text,'.',',')||':'
            			||k.nip||'_'||replace(replace(k.skrot,':',''),';','')||':'
            			||to_char(r.d_dowodu,'dd-mm-yyyy')
            		from ks_rozrachunki r
            		left join kontr_perso kp on kp.id=r.id_kontr_perso
            		left join kontr k on k.id=kp.id_kontr
            		where (konto like '221%' or konto like '24007%')
            		and rok_kal=:_rok_kal and mc_kal=:_mc_kal and nal_zob='N' and (opera='2' or opera='4');
                  ";
			SqlSetCommand(s1);
			SqlAddParameter("_rok_kal", rokKal);
			SqlAddParameter("_mc_kal", mcKal);
			SqlOpenQuery(1, null);
				TxtOpen();
				dynamic row;
                while (SqlRead(1, out row)) {
					row[0] = Replace(row[0], ":", ";");
					TxtWriteLn(row[0]);
                }
				// The buffered lines are saved to the folder read from ks_excel_imp, using the
				// file name built above.
				TxtSave(0, TAlgorytm[0], plik, "TXT", 4);
			ShowM("Eksport zakończony.", "Księgowość", 0); return;
		}
	}



}
}
