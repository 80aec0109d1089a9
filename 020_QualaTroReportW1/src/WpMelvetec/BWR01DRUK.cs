using System;
using System.Linq;
using System.Drawing.Text;
using QualaTro.Algor;
namespace QualaTro.Report.W1.WpMelvetec
{
    public partial class BWR01DRUK : ReportBase
    {
        /// <summary>
        /// Makieta etykiety kodu szczegolowo z etap=='W'
        /// </summary>
        public void A90()  /*makieta etykiety kodu szczegolowo z etap=='W'*/
        {
            /*-*/
            s1 = @"SELECT kod_kreskowy,
            			  nr_inw,
            			  substring(coalesce(nazwa,'') for 50),
                          ddm.opis,
                          public.kody_qr_text(wp_ewidencja.id,'W'::text)  
            	   FROM wp_ewidencja
            	   left join (select distinct on(id_wp_ewidencja) id_wp_ewidencja,(select replace(zlew_nazwa,'Zlewnia','ZZ') from   public.wpx_zlew where  oddz||zlew=substring(nadzor for 2)) as opis
                              from wp_dokumenty
            		      left join wp_miejsca on wp_miejsca.id=wp_dokumenty.id_wp_miejsca
            		      order by id_wp_ewidencja,data DESC,wp_dokumenty.id desc) ddm  on ddm.id_wp_ewidencja=wp_ewidencja.id 
            	   WHERE kod_kreskowy is not null AND id in (" + st + @")
            	   ORDER BY nr_inw ";
            /*-*/ SqlSetCommand ( s1 );
            // Only items with a barcode are listed, sorted by nr_inw; the location text comes from
            // each item's newest document by date, then by highest id.
            SqlOpenQuery(  0,  null ); /*|.*/
        }
        /// <summary>
        /// Wysylanie etykiet kodów kreskowych z etapu 'W'
        /// </summary>
        /*@@Algoro
               Parametry   i    algorytmu "BWR01DRUK"                                050301 1131
        Definicja raportu:
        PAR: dx, #             Przesesunięcie etykiety w poziomie
        PAR: dy, #               Przesesunięcie etykiety w pionie
        PAR: szerokosc, #      Szerokość etykiety
        PAR: wysokosc, #       Wysokość etykiety
        PAR: napis1, *         Czy wstawiamy napis 1 mm dół, TRUE=wstaw
        PAR: napis_dy, #        Przesunięcie napisu 1
        PAR: napis2, *         Czy wstawiamy napis 2 mm dół, TRUE=wstaw
        PAR: napis2_dy, #       Przesunięcie napisu 2
        PAR: nagl,             Nagłówek wydruku
        PAR: przed_numerem,    Treść przed numerem ['',','/']
        PAR: qr, *             'Wstawić kod na etykiete?'
        ZmienneView:
        ***/
        public void A00()  /*Wysylanie etykiet kodów kreskowych z etapu 'W'*/
        {
            pn = PanelName ( );
            if ( (Boolean)(pn == "WP01") )  /* Z Ewidencji */
            {
                // The register panel keys rows by id_ewi, while search results use id.
                st = GridSelRowField ( "WP01", "id_ewi" );
                // With no grid selection, only the current row's id is printed.
                if ( (Boolean)(IsEmpty ( st )) )
                {
                    T = (Object[])( ReadField ( new string[] { "id_ewi" } ) );
                    st = ToString ( T[0] );
                }
            }
            else  /* Z Wyszukiwania */
            {
                st = GridSelRow ( );
                if ( (Boolean)(IsEmpty ( st )) )
                {
                    T = (Object[])( ReadField ( new string[] { "id" } ) );
                    st = ToString ( T[0] );
                }
            }
            // Nothing selected and no current row, so no label query is run.
            if ( (Boolean)(IsEmpty ( st )) )
            {
                return;
            }
            else
            {
                /*przypisz,*/ s2 = @"SELECT coalesce(dx,0),
                          coalesce(dy,0),
                          coalesce(szerokosc,0),
                          coalesce(wysokosc,0),
                          coalesce(napis1,true),
                          coalesce(napis_dy,0),
                          coalesce(napis2,true),
                          coalesce(napis2_dy,0),
                          nagl,
                          przed_numerem,
                          coalesce(qr,false) as qr  
                 FROM kody_kreskowe 
                 WHERE algorytm='BWR01DRUK' 
                 ORDER BY coalesce(user_name,'') = current_user desc limit 1";
                /*-*/ SqlSetCommand ( s2 );
                SqlOpenQuery(  0,  null ); /*|.*/
                // Reads the single settings row chosen above: the row whose user_name matches
                // current_user sorts first, otherwise any row for this algorithm is taken.
                PAR = (Object[])( ReadSelect ( 0 ) );
                if ( !IsSelect )
                {
                    // No settings row exists, so defaults are used in the same order as the query
                    // columns: offsets and sizes 0, both captions on, no header or prefix text, QR
                    // off.
                    PAR = Tabl ( 0, 0, 0, 0, true, 0, true, 0, "", "", false );
                }
                /*przypisz,*/ fl = false;
                /*przypisz,*/ raport = "BWR01DRUK";
                // A90 builds its IN list from st, so st must already hold the selected ids; it is
                // never called with an empty st because of the return above.
                A90 ( );
                /*przypisz,*/ TOrder = Tabl ( 0 );
                /*przypisz,*/ TKumul = Tabl ( 0 );
                /*-*/ SqlSorti ( "t", TOrder, TKumul );
            }
        }
    }
}
