/*
 * Runs a filtered item search for the grid. A05 looks up the mg_aslin id of the magazine that the
 * selected velsavik record belongs to. It then reads three toolbar filter texts and turns each
 * usable one into a case-insensitive regex condition. The conditions are combined with fixed
 * filters, and the matching mg_slin rows are shown sorted by indek.
 */
using System;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKI_zas : AlgorBase
    {
        public void A05()
        {
            // TGrid[0] holds the master record's id_mg_velsavik and is bound to :idd below.
            TGrid = ReadFieldMaster(new string[] { "id_mg_velsavik" });
            s1 =
            	@"
            		SELECT mag.id_mg_aslin
            		FROM mg_velsavik velsavik
            		JOIN mg_magazyny mag ON velsavik.id_mg_magazyny = mag.id AND velsavik.id = :idd
            	";
            SqlSetCommand(s1);
            SqlAddParameter("idd", TGrid[0]);
            SqlOpenQuery(0);

            // TAslin[0] is the looked-up mg_aslin id, and every branch of the filter uses it.
            TAslin = ReadSelect(0);

            indeks = GetToolStripValue("MSLINKROPKI", "MSLINKROPKI_ind");
            nazwa = GetToolStripValue("MSLINKROPKI", "MSLINKROPKI_naz");
            zasto = GetToolStripValue("MSLINKROPKI", "MSLINKROPKI_zas");
            _indeks = true;
            _nazwa = true;
            _zasto = true;

            // A value starting with "+" is cleared, so it later counts as no filter.
            if (StartsWith(indeks, "+"))
            {
                indeks = "";
            }
            if (StartsWith(nazwa, "+"))
            {
                nazwa = "";
            }
            if (StartsWith(zasto, "+"))
            {
                zasto = "";
            }
            indeks = ReplaceAsci(indeks, 92, 0);
            nazwa = ReplaceAsci(nazwa, 92, 0);
            zasto = ReplaceAsci(zasto, 92, 0);
            // Doubling single quotes keeps an apostrophe inside the quoted literal, e.g. O'Neil
            // becomes O''Neil.
            if (indeks is string) indeks = indeks.Replace("'", "''");
            if (nazwa is string) nazwa = nazwa.Replace("'", "''");
            if (zasto is string) zasto = zasto.Replace("'", "''");

            // An empty value, or one equal to the item's own name, turns that filter off.
            if (indeks == "MSLINKROPKI_ind" || Length(indeks) == 0)
            {
                _indeks = false;
            }
            if (nazwa == "MSLINKROPKI_naz" || Length(nazwa) == 0)
            {
                _nazwa = false;
            }
            if (zasto == "MSLINKROPKI_zas" || Length(zasto) == 0)
            {
                _zasto = false;
            }
            
            #region Ustalenie parametrów wyszukiwania
            // Each enabled field adds an ~* match joined by and. For example, only nazwa "rura"
            // gives nazwa ~* 'rura' and statu = false and id_mg_aslin = <id>. The initial " true "
            // is always replaced.
            wh = " true ";
            if (_indeks && _nazwa && _zasto)
                wh = "indek ~* '" + indeks + "' and nazwa ~* '" + nazwa + "' and zastoso ~* '" + zasto +
                     "'  and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
            else if (_indeks && _nazwa)
                wh = "indek ~* '" + indeks + "' and nazwa ~* '" + nazwa + "' and statu = false and id_mg_aslin = " +
                     ToString(TAslin[0]);
            else if (_indeks && _zasto)
                wh = "indek ~* '" + indeks + "' and zastoso ~* '" + zasto + "'  and statu = false and id_mg_aslin = " +
                     ToString(TAslin[0]);
            else if (_nazwa && _zasto)
                wh = "nazwa ~* '" + nazwa + "' and zastoso ~* '" + zasto + "'  and statu = false and id_mg_aslin = " +
                     ToString(TAslin[0]);
            else if (_indeks)
                wh = "indek ~* '" + indeks + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
            else if (_nazwa)
                wh = "nazwa ~* '" + nazwa + "' and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
            else if (_zasto)
                wh = "zastoso ~* '" + zasto + "'  and statu = false and id_mg_aslin = " + ToString(TAslin[0]);
            else
                wh = "statu = false and id_mg_aslin = " + ToString(TAslin[0]);
            #endregion

            // This is appended after the branch is chosen, so it applies in every case.
            wh += " and  where_oddzial(oddzial::text,oddzial()::text) ";

            pola = " id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy,zastoso,id_mg_podgrupy,indek_eto,kod_gtu";

            GridSelect(pola, "mg_slin", wh, "", "", "", "indek");
            // Positions the grid on the first returned row.
            GridFirstRec();
        }
    }


}
