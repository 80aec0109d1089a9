/*
 * Guards and header drawing for a panel of rows that belong to a ks_faz record. A00 sets the font,
 * colours and a number mask, then draws labels and a separator line at fixed coordinates. A01 and
 * A03 only refresh counters. A04, A06 and A11 work the same way. Each first checks that the
 * master's master panel is SEK01P. It then reads that ks_faz row and blocks the action by setting
 * result to false. The handlers share fields such as panel, a, TBlok and result.
 */
using Microsoft.CSharp;
using QualaTro.Algor;


namespace QualaTro.Algor.A1.TortaLix
{
    public class SEKPFZSPEC : AlgorBase
    {




        public void A00()
        {
            font = Tabl("Verdana",10,0);
            color = "0;0;0";
            colorR = "125;0;0";
            maska = "#### ### ### ##0.00;-#### ### ### ##0.00;0.00";
            DrawString("Netto: ","font",color,5,20);
            DrawString("Vat:   ","font",color,5,40);
            DrawString("Brutto:","font",color,5,60);
            DrawString("Pozycja:       ","font",color,80,5);
            DrawString("Suma pozycji:  ","font",color,190,5);
            DrawString("Faktura:       ","font",color,345,5);
            // Separator runs horizontally at y 85 from x 10 to x 950, below all the label rows.
            DrawLine(color,2,10,85,950,85);
        }


        public void A01()
        {
            RefreshCounters();
        }




        public void A03()
        {
            RefreshCounters();
        }






        /// <summary>
        /// The row is located by the master record's id, and a is a flag that is 1 only when
        /// d_ksieg is non-empty and bloka_dekr is true.
        /// </summary>
        public void A04()
        {
            panel = MasterMasterPanelName();
            if (panel == "SEK01P")
            {
                DN2 = ReadFieldMaster("id");
                SqlSetCommand(" SELECT bloka_dekr, d_ksieg, anul FROM ks_faz WHERE id = :_id",0);
                SqlAddParameter("_id",DN2[0]);
                SqlOpenQuery(0);
                // TBlok indexes follow the SELECT column order: 0 bloka_dekr, 1 d_ksieg, 2 anul.
                TBlok = ReadSelect();
                // For example, bloka_dekr true with an empty d_ksieg gives a = 0, so this check
                // does not block.
                if (!IsEmpty(TBlok[1]) && TBlok[0] == true)
                {
                    a = 1;
                }
                else
                {
                    a = 0;
                }
                // This branch sets result false without returning, so when a is also 1 both
                // messages are shown.
                if (TBlok[2] == true)
                {
                    ShowM("Nie można dodawać pozycji do faktur anulowanych !","Zakup",0,2);
                    result = false;
                }
                if (a == 1)
                {
                    ShowM("Nie można dodawać pozycji do faktur zadekretowanych !","Zakup",0,2);
                    result = false;
                    return;
                }

            }
            else 
            {
                ShowM("W dziennikach podawczych nie można dodawać !","Komunikat",0,2);
                result = false;
            }




        }


        public void A06()
        {
            panel = MasterMasterPanelName();
            if (panel == "SEK01P")
            {
                // Unlike A04 and A11, the key comes from the current row's id_ks_faz, which the
                // query casts to int8.
                T = ReadField("id_ks_faz");
                // Coalesce turns a null bloka_dekr into false, so a null never blocks.
                SqlSetCommand(" SELECT coalesce(bloka_dekr, false), d_ksieg FROM ks_faz WHERE id = :_id::int8 ",0);
                SqlAddParameter("_id",T[0]);
                SqlOpenQuery(0);
                FAZ = ReadSelect();
                // Blocks only when d_ksieg is set and bloka_dekr is true.
                if (!IsEmpty(FAZ[1]))
                {
                    if (FAZ[0] == true)
                    {
                        ShowM("Dekretowanych faktur nie można poprawiać !","Zakup",0,2);
                        result = false;
                        return;
                    }
                }

            }
            else 
            {
                ShowM("W dziennikach podawczych nie można poprawiać","Komunikat",0,2);
                result = false;
            }



        }


        /// <summary>
        /// Same rule as in A04 but without the anul check, keyed by the master record's id.
        /// </summary>
        public void A11()
        {
            panel = MasterMasterPanelName();
            if (panel == "SEK01P")
            {
                DN3 = ReadFieldMaster("id");
                SqlSetCommand(" SELECT coalesce(bloka_dekr,false), d_ksieg FROM ks_faz WHERE id = :_id_ks_faz",0);
                SqlAddParameter("_id_ks_faz",DN3[0]);
                SqlOpenQuery(0);
                TBlok = ReadSelect();
                if (!IsEmpty(TBlok[1]) && TBlok[0] == true)
                {
                    a = 1;
                }
                else
                {
                    a = 0;
                }
                if (a == 1)
                {
                    ShowM("Nie można usuwać pozycji faktur zadekretowanych !","Zakup",0,2);
                    result = false;
                    return;
                }

            }
            else
            {
                ShowM("W dziennikach podawczych nie można usuwać !","Komunikat",0,2);
                result = false;
            }



        }

    }
}
