/*
 * Adds a file picked in a dialog as a new crm_dokumenty row, then refreshes the matching grid. On
 * panel KS01CRM1D the row is linked to the master contact and its counterparty; on any other panel
 * it is linked to a notebook entry. The path is stored upper-cased.
 */
namespace QualaTro.Algor.F1.Ksiegowosc {
	public class BKS01CRM1DD:AlgorBase {
		public void A00() {	
			// Cleared so that if the dialog leaves it empty, no row is inserted.
			MyPathFile = "";
			if (PanelName() == "KS01CRM1D") {
				T = ReadFieldMaster("id","id_kontr");
				// page_nr is one above the contact's current highest, so a first document gets 0+1
				// = 1.
				s1=@"
            			insert into crm_dokumenty 
            			 (id_crm_kontakty,id_kontr,dok_sciezka,page_nr,osoba,data_czas)
            
            			select :_id_kontakt,:_id_kontr,upper(:_path),
            					(select coalesce(max(page_nr),0)+1
            				 from crm_dokumenty where id_crm_kontakty=:_id_kontakt),:osoba,now();
            			";
				// With no master row selected there is nothing to link to.
				if (IsEmpty(T[0])) return;
				a=OpenDialog("Wszystkie pliki (*.*)|*.*");
				if (MyPathFile != "") {
					SqlSetCommand(s1);
					SqlAddParameter("_path",MyPathFile);
					SqlAddParameter("_id_kontakt",T[0]);
					SqlAddParameter("_id_kontr",T[1]);
					SqlOpenDml();
					GridRefresh("KS01CRM1D");
				}
			} else {
				T = ReadFieldMaster("id");
				s1=@"
            			insert into crm_dokumenty
            			 (id_crm_notatnik,dok_sciezka,page_nr,osoba,data_czas)
            			select :_id_notatnik,upper(:_path),
            					(select coalesce(max(page_nr),0)+1
            				 from crm_dokumenty where id_crm_notatnik=:_id_notatnik),:osoba,now();
            			";
				if (IsEmpty(T[0])) return;
				a=OpenDialog("Wszystkie pliki (*.*)|*.*");
				if (MyPathFile != "") {
					SqlSetCommand(s1);
					SqlAddParameter("_path",MyPathFile);
					SqlAddParameter("_id_notatnik",T[0]);
					SqlOpenDml();
					// Refreshes KS01CRM4D, not the current panel's grid.
					GridRefresh("KS01CRM4D");
				}
			}
		}
	}
}
