/*
 * Shows two net totals for one invoice, document value and invoice value, on a panel. Both are
 * first drawn as zero placeholders using the shared fonts, colours and mask. Then the invoice id
 * is read from panel field ZR01, the totals are queried, and the placeholders are overwritten when
 * either total is non-zero, before A20 runs.
 */
using System.Linq;
using QualaTro.Algor;
using System.Windows.Forms;

namespace QualaTro.Algor.F1.AvZakup
{
    public partial class ZR01PZ : AlgorBase
    {
        public void A03()
        {
            // The fonts and colours are assigned to shared fields first, because every DrawString
            // call below reads them.
            font = Tabl("Verdana", 9, 0); font1 = Tabl("Verdana", 11, 0);
            font2 = Tabl("Verdana", 10, 0);
            color0 = "64;0;64"; color1 = "0;32;128"; color2 = "48;128;16"; color3 = "0;0;0"; color_red = "255;0;0";
            color_blue = "0;0;255";
            color = color0;
            // The three sections, split by semicolons, format positive values with four decimals,
            // negative values with two, and zero as 0.00.
            maska = "####### ### ##0.0000;-####### ### ##0.00;0.00";
            DrawString("Wartość dokumentu:", "font", color0, 930, 30);
            DrawString(Format(0.0, maska), "font", color, 1180, 30, 1);
            DrawString("Wartość faktury:", "font", color0, 930, 60);
            DrawString(Format(0.0, maska), "font", color, 1180, 60, 1);
            // TSumy[0] is used as the :id_f invoice id in the query.
            TSumy = ReadFieldPanel("ZR01","id");
            // Both columns fall back to 0.0 through coalesce, so an invoice with no linked rows
            // still returns zeros. The first column sums netto_fz, or the rounded ilosc*cena0
            // total of the linked warehouse document when netto_fz is null.
            s1 = @"
            		    select coalesce(mgf.netto_fz,0.0),coalesce(fp.k_netto,0.0)
                   		from ks_faz fz
                   		left join ( select id_ks_faz, sum(k_netto) as k_netto from ks_faz_poz fp where roz_pz group by id_ks_faz ) fp on fp.id_ks_faz=fz.id
                   		left join (
                        	       select mgf.id_ks_faz, sum(coalesce(mgf.netto_fz,dp.netto_pz,0.0)) as netto_fz, sum(coalesce(mgf.netto_mg,dp.netto_pz,0.0)) as netto_pz, sum(coalesce(mgf.netto_mg3,dp.netto_pz3,0.0)) as netto_pz3
                         		      from dekret_mg_fz mgf
                             		  join mg_velsavik        dw on dw.id=mgf.id_mg_velsavik
                              		 join ( select id_mg_velsavik, sum(round(ilosc*cena0,2)) as netto_pz,
            							 		sum(round(ilosc*cena3,2)) as netto_pz3
            						    from mg_velsavik_pozycje
            							where id_mg_velsavik in (select id_mg_velsavik from dekret_mg_fz where id_ks_faz=:id_f )
            							group by id_mg_velsavik ) dp on dp.id_mg_velsavik=dw.id
                               			group by mgf.id_ks_faz
                             	) mgf on mgf.id_ks_faz=fz.id
                  		 where fz.id=:id_f
            	";
            SqlSetCommand(s1);
            SqlAddParameter("id_f", TSumy[0]);
            SqlOpenQuery(0);
            TSum = ReadSelect(0);
            // When both totals are zero, the placeholders stay as they are.
            if (TSum[0] != 0.0M || TSum[1] != 0.0M)
            {
                DrawStringPanel("ZR01PZ", Format(TSum[0], maska), "font", color, 1180, 30, 1, 0);
                DrawStringPanel("ZR01PZ", Format(TSum[1], maska), "font", color, 1180, 60, 1, 0);
            }
            A20();
        }
    }
}
