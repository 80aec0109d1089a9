/*
 * Fills the grid with mg_slin rows for the assortment line of the warehouse chosen in panel
 * OR01PZ1, filtered by index and name text from two toolbar fields. A05 first looks up that
 * warehouse's id_mg_aslin, then builds a WHERE clause from the filters, runs GridSelect ordered by
 * indek and moves to the first record.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using Microsoft.CSharp.RuntimeBinder;
using System.Data.SqlClient;

namespace QualaTro.Algor.M1.CvMagazyn
{
    public class MSLINKROPKIZAM_naz : AlgorBase
    {                       
        public void A05()
        {
            this.TGrid = this.ReadFieldPanel("OR01PZ1", "id_mg_magazyny");
            this.SqlSetCommand(" SELECT id_mg_aslin FROM mg_magazyny WHERE id = :idd ");
            this.SqlAddParameter("idd", this.TGrid[0]);
            this.SqlOpenQuery();
            // TAslin[0] supplies id_mg_aslin in every branch of the filter below.
            this.TAslin = this.ReadSelect();            
            this.indeks = GetToolStripValue("MSLINKROPKIZAM", "MSLINKROPKIZAM_ind");
            this.nazwa = GetToolStripValue("MSLINKROPKIZAM", "MSLINKROPKIZAM_naz");
            // A filter value starting with "+" is treated as no filter and cleared.
            if(StartsWith(this.indeks, "+"))
            {
                indeks = "";
            }
            if(StartsWith(this.nazwa, "+"))
            {
                nazwa = "";
            }
            this.indeks = this.ReplaceAsci(this.indeks, 92, 0);
            this.nazwa = this.ReplaceAsci(this.nazwa, 92, 0);
            // Single quotes are doubled so the text stays inside the quoted SQL literals built
            // below.
            this.indeks = this.indeks.Replace("'", "''");
            this.nazwa = this.nazwa.Replace("'", "''");
            this.wh = " true ";
            // Each branch applies a case-insensitive regex match (~*) only to the non-empty
            // filters and always requires statu = false and the warehouse's id_mg_aslin.
            if (Length(this.indeks) > 0)
            {
                if (Length(this.nazwa) > 0)
                {
                    this.wh = "indek ~* '" + this.indeks + "' and nazwa ~* '" + this.nazwa + "' and statu = false and id_mg_aslin = " + ToString(this.TAslin[0]);
                }
                else
                {
                    // Example: indeks "AB" with nazwa empty gives "indek ~* 'AB' and statu = false
                    // and id_mg_aslin = " plus the looked-up id.
                    this.wh = "indek ~* '" + this.indeks + "' and statu = false and id_mg_aslin = " + ToString(this.TAslin[0]);
                }
            }
            else
            {
                if (Length(this.nazwa) > 0)
                {
                    this.wh = "nazwa ~* '" + this.nazwa + "' and statu = false and id_mg_aslin = " + ToString(this.TAslin[0]);
                }
                else
                {
                    this.wh = "statu = false and id_mg_aslin = " + ToString(this.TAslin[0]);
                }
            }
            // Every branch also gets the where_oddzial condition on oddzial.
            this.wh = this.wh + " and  where_oddzial(oddzial::text,oddzial()::text) ";
            this.pola = "id, indek, nazwa, id_mg_jmiar, id_sl_vat, pkwiu, id_mg_aslin, statu, id_mg_grupy";
            this.GridSelect(this.pola, "mg_slin", this.wh, "", "", "", "indek");                       
            this.GridFirstRec();            
        }
    }
}
