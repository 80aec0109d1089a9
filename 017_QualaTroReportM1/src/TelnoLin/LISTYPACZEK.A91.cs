/*
 * Fills the header of a grouped report page: it picks the order label from the group number, looks
 * up a contractor short name by tax number for group 4, picks a description from the version flag,
 * then draws the page-number field and the header row.
 */
using QualaTro.Algor;
namespace QualaTro.Report.M1.TelnoLin
{
    public partial class LISTYPACZEK : ReportBase
    {
        public void A91()
        {
            if (grupa == 1)
            {
                zlec = "JK";
            }
            else if (grupa == 2)
            {
                zlec = "SPRICH";
            }
            else if (grupa == 3)
            {
                zlec = "RESZTA ŚWIATA";
            }
            else if (grupa == 4)
            {
                s0 = @"
            			SELECT k.skrot
            			FROM kontr k
            			JOIN kontr_perso kp ON kp.id_kontr = k.id
            			WHERE k.nip = :_nip
            		";
                
                SqlSetCommand(s0);
                SqlAddParameterT<string>("_nip", nip);
                
                // The query is opened in slot 2, and ReadSelect(2) reads its row from that same
                // slot.
                SqlOpenQuery(2);
                
                
                TKlient = (object[])ReadSelect(2);
                // Only the first selected column, the contractor short name, is used.
                zlec = TKlient[0];
            }
            else
            {
                zlec = "";
            }

            
            // Any version other than "S", including null, gives "WYCIĘCIA".
            opis = (wersja == "S") ? "SCHODY" : "WYCIĘCIA";
            
            Draw("NRS", 
            	"Strona + | Strona +/ *", 
            	"Verdana", 
            	8, 
            	0, 
            	0, 
            	0, 
            	0, 
            	181, 
            	6, 
            	0);
            
            // The date is printed in the day.month.year form, for example 05.03.2024.
            DruP("p01", "", zlec, "", "", "", opis, this.Format(data, "dd.MM.yyyy"));

        }
    }

}
