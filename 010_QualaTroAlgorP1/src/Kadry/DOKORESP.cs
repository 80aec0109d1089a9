/*
 * Copies one stored address into a new correspondence address (rodzaj 3) for the same person. A00
 * takes the id of the current row and loads that address. It stops with a message if the address
 * has no start date, or if the person already has a correspondence address with that start date.
 * Otherwise it inserts the copy, reports success and moves focus to a panel. Each query is
 * prepared with SqlSetCommand, given its parameters, and then opened, in that order.
 */
using System;
using System.Windows.Forms;
using QualaTro.Algor;

namespace QualaTro.Algor.P1.Kadry
{
    public class DOKORESP : AlgorBase // Przepisać adres do korespondencji
    {
        public void A00()
        {
            // When there are no rows, the method does nothing and shows no message.
            this.il = RecCount();

            if (Convert.ToBoolean(this.il > 0))
            {

                // TT[0] is the id of the current row, and it picks the address to copy.
                this.TT = ReadField("id");
                this.s1 =

                @"
            			SELECT d_od, ulica, nr_domu, nr_lokalu, kod_pocztowy, poczta, miejscowosc, gmina,
            			kod_gus, powiat, wojewodztwo, telefon, komorka, email, id_ka_perso,kraj
            			FROM ka_adresy
            			WHERE id = :_id
            		";
                this.SqlSetCommand(this.s1);
                this.SqlAddParameter("_id", this.TT[0]);
                SqlOpenQuery();
                this.TGrid = ReadSelect();
                // TGrid follows the SELECT column order, so index 0 is d_od and index 14 is
                // id_ka_perso. The duplicate check and the insert below depend on these positions.
                if (Convert.ToBoolean(IsEmpty(this.TGrid[0])))
                {
                    ShowM("Brak daty obowiązywania od - przepisanie nie nastąpi", "Komunikat", 0, 2);
                    return;
                }

                this.SqlSetCommand(
                    " SELECT id FROM ka_adresy WHERE id_ka_perso=:id_perso AND d_od=:d_od AND rodzaj='3' "); //3-adres korespondencyjny
                this.SqlAddParameter("id_perso", this.TGrid[14]);
                this.SqlAddParameter("d_od", this.TGrid[0]);
                SqlOpenQuery();
                this.TCheck = ReadSelect();
                // A match means that this person already has a correspondence address starting on
                // the same date, so a second one is not created.
                if (this.IsSelect)
                {
                    ShowM("W adresie korespondencji jest już wpis z taką datą - przepisanie nie nastąpi", "Komunikat", 0, 2);
                    return;
                }

                this.s2 =
                    @"
            				INSERT INTO ka_adresy (rodzaj,d_od, ulica, nr_domu, nr_lokalu, kod_pocztowy, poczta, miejscowosc,
            				                      gmina, kod_gus, powiat, wojewodztwo, telefon, komorka, email, id_ka_perso,kraj)
            				VALUES(3,:d_od, :ulica, :nr_domu, :nr_lokalu, :kod_pocztowy, :poczta, :miejscowosc,
            						 :gmina, :kod_gus, :powiat, :wojewodztwo, :telefon, :komorka, :email, :id_ka_perso,:kraj);
            					     ";
                this.SqlSetCommand(this.s2);
                // TGrid positions 0 to 15 map onto the listed columns. Because rodzaj is fixed at
                // 3 in the SQL, the copy is always a correspondence address.
                this.SqlAddParameter("d_od", this.TGrid[0]);
                this.SqlAddParameterT<string>("ulica", this.TGrid[1]);
                this.SqlAddParameter("nr_domu", this.TGrid[2]);
                this.SqlAddParameterT<string>("nr_lokalu", this.TGrid[3]);
                this.SqlAddParameterT<string>("kod_pocztowy", this.TGrid[4]);
                this.SqlAddParameterT<string>("poczta", this.TGrid[5]);
                this.SqlAddParameterT<string>("miejscowosc", this.TGrid[6]);
                this.SqlAddParameterT<string>("gmina", this.TGrid[7]);
                this.SqlAddParameterT<string>("kod_gus", this.TGrid[8]);
                this.SqlAddParameterT<string>("powiat", this.TGrid[9]);
                this.SqlAddParameterT<string>("wojewodztwo", this.TGrid[10]);
                this.SqlAddParameterT<string>("telefon", this.TGrid[11]);
                this.SqlAddParameterT<string>("komorka", this.TGrid[12]);
                this.SqlAddParameterT<string>("email", this.TGrid[13]);
                this.SqlAddParameter("id_ka_perso", this.TGrid[14]);
                this.SqlAddParameterT<string>("kraj", this.TGrid[15]);
                SqlOpenDml();
                ShowM("Przepisanie zakończone", "Komunikat", 0, 0);
                PanelFocus("HR01D2C");
            }
        }
    }
}
