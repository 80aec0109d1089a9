/*
 * Fills transport fields of the current record from other panels, choosing the branch by the value
 * of KropkiField. The price comes from a toolbar control, the address block from one panel and the
 * phone from a contact panel, and each is written back through SaveField.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using QualaTro.Algor;

namespace QualaTro.Algor.M1.CalleMex
{
     public partial class PRR01: AlgorBase 
    {
        public void A17()	//transport_cena
        {
            if (KropkiField == "transport_cena")
            {
               cena = GetToolStripValue("PRR01CENNIK", "PRR01CENNIK_cena");
               SaveField("transport_cena", cena);
            }
            if (KropkiField == "ulica")
            {
                TR = (object[])ReadFieldPanel("PRR06KPOZA1","ulica","kod","poczta","miejsce","kraj",
                                       "transport_osoba","transport_telefon");
                // All seven values are saved together only when the street is filled, so an empty
                // selection leaves the existing address untouched.
                if (!IsEmpty(TR[0]))
                {
                    SaveField("ulica", TR[0],
                              "kod", TR[1],
                              "poczta", TR[2],
                              "miejsce", TR[3],
                              "kraj", TR[4],
                              "transport_osoba", TR[5],
                              "transport_telefon", TR[6]);
                }
            }
            if (KropkiField == "transport_osoba")
            {
                T = (object[])ReadFieldPanel("KSOSKONTAKTT", "tel_praca", "tel_kom", "tel_dom");
                // Phone choice: only home set gives home; only mobile, or work plus mobile, gives
                // mobile; only work gives work; any other mix, such as all three, gives an empty
                // string.
                if (IsEmpty(T[0]) && IsEmpty(T[1]) && !IsEmpty(T[2]))
                {
                   tel = T[2];
                }
                else if (IsEmpty(T[0]) && !IsEmpty(T[1]) && IsEmpty(T[2]))
                {
                   tel = T[1];
                }
                else if (!IsEmpty(T[0]) && !IsEmpty(T[1]) && IsEmpty(T[2]))
                {
                   tel = T[1];
                }
                else if (!IsEmpty(T[0]) && IsEmpty(T[1]) && IsEmpty(T[2]))
                {
                   tel = T[0];
                }
                 else { tel = ""; }
                TT = (object[])ReadField("transport_telefon");
                if (IsEmpty(TT[0]))      // jeszcze nie ma numeru
                {
                    // An empty choice saves nothing, and a phone already present is never
                    // overwritten.
                    if (tel != "")
                    {
                        SaveField("transport_telefon", tel);   // ustaw
                        PanelSetCurrentCell("transport_telefon");
                    }
                    // tel is reset on both paths so no number is left over for a later call.
                    tel = "";
                }                
                else                     // bylo
                {
                    tel = "";
                }
            }
        }
    }
}
