/*
 * Loads the header data of one external order and prepares the report's sort. The order id is read
 * from a panel field chosen by the panel's name, then bound into query s0. The single result row
 * is kept in TP, which A91 prints, and A91 also uses T[0] for the barcode. After that, A90 runs,
 * algorithm 91 runs with selekcja set, the header is printed and table t is sorted.
 */
using QualaTro.Algor;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.CompilerServices;

namespace QualaTro.Report.M1.ProdukcjaRap
{
    public partial class BPRO01ZC1_OUT : ReportBase
    {
        public void A00()
        {
            #region =====  ZMIENNE NA POTRZEBY GENERYCZNEJ obiektu SOurce  =====
            mpn = PanelName();
            // Panel OR02 keeps the order id in its id field, while every other panel supplies it
            // as id_mg_zam_obce.
            if ((mpn == "OR02"))
                T = ReadField(new string[] { "id" });
            else
                T = ReadField(new string[] { "id_mg_zam_obce" });
            #endregion
            #region ========= CONTROL STRING ( string query ) ==========
            #region  =====  wersja przedsiebiorstwa na jednym kliencie  =====
            // TP gets nine columns in this order: project, project lead's name, confirming person,
            // card number, order date and number, remarks, position name, and the two machine
            // names. The position name is the largest path-and-name text among the top-level cost
            // entries linked to the order's positions. Machine names come through left joins, so
            // an unknown code gives null. PostgreSQL's || yields null if any part is null.
            s0 = @"
            	select p.projekt,
            		  (select real_name from iksys.users where id=p.id_users),
            		  zam.os_potwierdzajaca,
            		  p.rok_kal||'/'||r.rejestr||'/'||p.nr_projekt||'.'||p.nr_projekt2,
            		  zam.data||'   '||rej.rejestr||'/'||zam.numer||'/'||zam.rok_kal,
            		  zam.opis,
               		  (select  max(k1.sciezka_t||'. '||replace(k1.nazwa,E'\n',' '))
            			 from mg_zam_obce_poz p
            			left join produkcja.kosztorys k on  p.id=any(k.id_mg_zam_obce_poz)
            			left join produkcja.kosztorys k1 on k1.sciezka[1]=k.sciezka[1] and array_upper(k1.sciezka,1)=1 and k1.id_table=k.id_table
            			where id_mg_zam_obce=zam.id) as nazwa_poz,
              		  sp.opis as maszyna,
            		  sp2.opis as maszyna2
            		from mg_zam_obce zam
            		left JOIN mg_zam_rejestry rej on rej.id=zam.id_mg_zam_rejestry
            		left join produkcja.projekt p on p.id=zam.id_projekt
            		left join produkcja.projekt_rejestr r on r.id=p.id_projekt_rejestr
            		left join  kontr_perso kp on kp.id=p.id_kontr_perso
            		left join kontr k on k.id=kp.id_kontr
            		left join firma_slownik_poz sp on zam.maszyna = sp.kods AND sp.id_firma_slownik = (SELECT id FROM firma_slownik fs WHERE fs.kods = 'PKPGRUPA')
            		left join firma_slownik_poz sp2 on zam.maszyna2 = sp2.kods AND sp2.id_firma_slownik = (SELECT id FROM firma_slownik fs WHERE fs.kods = 'PKPGRUPA')
            		where zam.id=:id
            		";
            #endregion

            SqlSetCommand(s0);
            SqlAddParameter("id",(T[0]));
            SqlOpenQuery(0, null);

            #region =====  odczytanie zapytania na zmiennych  =====
            TP = ReadSelect(0);
            #endregion
            #endregion
            #region ( pozostale operacje )  // tresc
            A90();
            // selekcja is true only while algorithm 91 runs and is reset before the header.
            selekcja = true;
            RunAlgor("BPRO01ZC1_OUT", 91);
            selekcja = false;
            #endregion
            Header("BPRO01ZC1_OUT", 91);
            #region ( pozostale operacje )  // tresc
            lp = 0;
            projekt = "XCC";
            // Both tables must be built before SqlSorti reads them below.
            TOrder = Tabl(new object[] { 0 });
            TKumul = Tabl(new object[] { 0 });

            #region ( OKREŚLENIE KIERUNKU SORTOWANIA )
            SqlSorti("t", TOrder, TKumul);
            #endregion
            #endregion
        }
    }
}
