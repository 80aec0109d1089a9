/*
 * Builds a transport-cost report for one shipment, splitting the shipment's transport cost across
 * its orders in proportion to their weight. Init sets up the formats of the header, detail and
 * total rows. A00 starts a run: through the selection flag it triggers A90, which loads the
 * shipment's header data and the per-order query, and A91, which draws the title block. A01 then
 * prints each detail row and adds it to the running totals in t2. A02 prints those totals as the
 * closing row.
 */
namespace QualaTro.Report.M1.KratyWysylki {
    // *** Raport KratyWysylki.Plik:BPRR06DRUK6.cs obiekt:BPRR06DRUK6 ***

    using System.Linq;
    using System.Drawing;
    using QualaTro.Algor;

    public class BPRR06DRUK6 : ReportBase {
    /// <summary>
    /// Runs the two queries, both keyed by the shipment id PRR06.id: the header query into query
    /// slot 2, then the main detail query.
    /// </summary>
    public void A90() {
        s1 = @"	SELECT	skrot,
            			to_char(datawys,'DD.mm.YYYY')
            		FROM kraty.kr_wysylki w
            		JOIN kontr k on k.id = w.id_kontr
            		WHERE w.id = :PRR06.id";
        this.SqlSetCommand(s1);
        this.SqlOpenQuery(2);
        // TWysylka keeps the contractor short name in [0] and the dd.mm.yyyy ship date in [1]; A91
        // prints both.
        TWysylka = ReadSelect(2);
        // The query returns one row per order and type code. Its columns are: [0] the number of
        // result rows, the same on every row, which A01 uses to spot the last row; [1] the order
        // number, built as year/register/five-digit zero-padded number.sub-order; [2] one of three
        // type codes, chosen from the second letter of zs.rodzaj and the ocynk flag; [3] the row
        // weight; [4] its percent of the shipment weight, to 8 decimals; [5] the cost share, to 2
        // decimals; [6] the whole shipment weight; [7] k_transport, with 0 when it is null.
        s0 = @"	select 	count(*) over (partition by null),
            				z.rok_kal||'/'||r.rejestr||'/'||lpad(z.nr_zlec::text,5,'0')||'.'||z.nr_podzlec,
            				case when substring(zs.rodzaj  from 2 for 1)='Z' and p.ocynk then '503'
            					 when substring(zs.rodzaj  from 2 for 1)='W' and p.ocynk then '501'
            					 when substring(zs.rodzaj  from 2 for 1)='Z' and p.ocynk=false then '525'
            					 when substring(zs.rodzaj  from 2 for 1)='W' and p.ocynk=false then '525'
            					 else '501' end as rodzaj,
            				coalesce(sum(round(coalesce(ps.ciezar,ps.waga1),2)),0),
            				coalesce(round((100*sum(round(coalesce(ps.ciezar,ps.waga1),2)))/
            						(select sum(round(coalesce(ps.ciezar,ps.waga1),2))
            								from kraty.kr_wysylki w
            								join kraty.kr_wysylki_kontr wk on wk.id_kr_wysylki=w.id
            								join kraty.kr_wysylki_palety wp on wp.id_kr_wysylki_kontr = wk.id
            								join kraty.kr_wysylki_spec ws on ws.id_kr_wysylki_palety = wp.id
            								join kraty.kr_paczki p on p.id = ws.id_kr_paczki
            								join kraty.kr_paczki_spec ps on ps.id_kr_paczki = ws.id_kr_paczki
            						where w.id = :PRR06.id ),8),0),
            				coalesce(round((round((100*sum(round(coalesce(ps.ciezar,ps.waga1),2)))/
            						(select sum(round(coalesce(ps.ciezar,ps.waga1),2))
            								from kraty.kr_wysylki w
            								join kraty.kr_wysylki_kontr wk on wk.id_kr_wysylki=w.id
            								join kraty.kr_wysylki_palety wp on wp.id_kr_wysylki_kontr = wk.id
            								join kraty.kr_wysylki_spec ws on ws.id_kr_wysylki_palety = wp.id
            								join kraty.kr_paczki p on p.id = ws.id_kr_paczki
            								join kraty.kr_paczki_spec ps on ps.id_kr_paczki = ws.id_kr_paczki
            						where w.id = :PRR06.id ),8))*k_transport/100,2),0),
            				(select sum(round(coalesce(ps.ciezar,ps.waga1),2))
            								from kraty.kr_wysylki w
            								join kraty.kr_wysylki_kontr wk on wk.id_kr_wysylki=w.id
            								join kraty.kr_wysylki_palety wp on wp.id_kr_wysylki_kontr = wk.id
            								join kraty.kr_wysylki_spec ws on ws.id_kr_wysylki_palety = wp.id
            								join kraty.kr_paczki p on p.id = ws.id_kr_paczki
            								join kraty.kr_paczki_spec ps on ps.id_kr_paczki = ws.id_kr_paczki
            						where w.id = :PRR06.id ),
            				coalesce(k_transport,0)
            		from kraty.kr_wysylki w
            		join kraty.kr_wysylki_kontr wk on wk.id_kr_wysylki = w.id
            		join kraty.kr_wysylki_palety wp on wp.id_kr_wysylki_kontr = wk.id
            		join kraty.kr_wysylki_spec ws on ws.id_kr_wysylki_palety = wp.id
            		join kraty.kr_paczki p on p.id = ws.id_kr_paczki
            		join kraty.kr_paczki_spec ps on ps.id_kr_paczki = ws.id_kr_paczki
            		join kraty.kr_zlec_spec zs on zs.id = ps.id_kr_zlec_spec
            		join kraty.kr_zlec z on z.id = p.id_kr_zlec
            		join kraty.kr_rejestry_zlec r on r.id = z.id_kr_rejestry_zlec
            		where w.id = :PRR06.id
            		group by nr_zlec, z.nr_podzlec, z.rok_kal, r.rejestr,case when substring(zs.rodzaj  from 2 for 1)='Z' and p.ocynk then '503'
            					 when substring(zs.rodzaj from 2 for 1)='W' and p.ocynk then '501'
            					 when substring(zs.rodzaj from 2 for 1)='Z' and p.ocynk=false then '525'
            					 when substring(zs.rodzaj from 2 for 1)='W' and p.ocynk=false then '525'
            					 else '501' end, w.waga, w.k_transport
            		order by nr_zlec, z.nr_podzlec";
        this.SqlSetCommand(s0);
        this.SqlOpenQuery();
    }
    /// <summary>
    /// Draws the report heading. The two titles are centred around x = 105 at y = 33 and y = 40,
    /// and the column header rows start at y = 45.
    /// </summary>
    public void A91() {
        this.RunAlgor("NAGLOWEKKRA");
    opis = "Koszty transportu";
        // The text width is truncated to an integer before it is halved, so a width of 41.7 gives
        // x = 105 - 41/2 = 84.5.
        x = 105 - ToInt(LengthText(opis,"Verdana",14,1))/2.0;
    this.Draw("STR",opis,"Verdana",14,1,0,0,0,x,33,0);
    opis = TWysylka[0] + " z dnia "+TWysylka[1] +" r.";
    x = 105 - ToInt(LengthText(opis,"Verdana",14,1))/2.0;
    this.Draw("STR",opis,"Verdana",14,1,0,0,0,x,40,0);
    this.LineMove(1,45);
        // The second header row carries the word that wraps from the last column of the first row,
        // so the two rows must keep the same six-column layout.
        this.DruP("p21","Lp.","Zlecenie","Rodzaj","Waga","Procent","Koszt     ");
        this.DruP("p22","   ","        ","      ","    ","       ","transportu");

    }
    /// <summary>
    /// Starts a run: it marks the six columns as hidden, loads the data and header, then resets the
    /// accumulators.
    /// </summary>
    public void A00() {

        this.ColumnHide("p00","Lp",true);
        this.ColumnHide("p01","Zlecenie",true);
        this.ColumnHide("p02","Rodzaj",true);
        this.ColumnHide("p03","Waga",true);
        this.ColumnHide("p04","Procent",true);
        this.ColumnHide("p05","Koszt transportu",true);
        // The selection flag is raised only while the data query (90) and the header (91) run, and
        // it is cleared before the rows print.
        selekcja = true;
        this.RunAlgor(raportShort,90);
        this.Header(raportShort,91);
        selekcja = false;
        // t2 is the eight-slot accumulator that A01 adds each printed row into, column by column.
        // Slots 3 to 5 hold the running weight, percent and cost.
        t2 = Tabl(0,"","",0,0,0,0,0);
            lp = 0;
            TOrder = Tabl(0);
            TKumul = Tabl(0);
            // Empty order and cumulation tables leave the rows in the query's own order, by order
            // number and sub-order.
            this.SqlSorti("t",TOrder,TKumul);
    }
    /// <summary>
    /// Prints one detail row. lp counts the rows, so lp equals t[0] only on the last one.
    /// </summary>
    public void A01() {
        lp += 1;
        // On the last row, weight, percent and cost are worked out as whatever is left after the
        // rows before it. This lets the rounded cost shares add up exactly to k_transport.
        // Example: with three equal rows and k_transport = 100, the first two print 33.33 each,
        // and the last prints 100 - 66.66 = 33.34 and 33.33333334 %.
        if(lp == t[0]) {
                this.DruP("p01",lp,t[1],t[2],t[6]-t2[3],ToString(100-t2[4])+" %",t[7]-t2[5]);
                // The remainders are written back into t before TablSum adds it to t2. The totals
                // then reach the full weight, 100 % and k_transport.
                t[4] = 100-t2[4];
                t[5] = t[7]-t2[5];
                t[3] = t[6]-t2[3];
                t2 = this.TablSum(t2,t);
            } else {
                    // Rows before the last are printed with the values the query computed for
                    // them.
                    this.DruP("p01",lp,t[1],t[2],t[3],ToString(t[4])+" %",t[5]);
                    t2 = this.TablSum(t2,t);
            }
    }
    /// <summary>
    /// Prints the total row from the t2 accumulator. With no detail rows, every sum stays at 0.
    /// </summary>
    public void A02() {
this.DruP("p02","","","RAZEM",t2[3],ToString(t2[4])+" %",t2[5]);
    }
        /// <summary>
        /// Each row type gets six column formats, one for each value passed to DruP. p21 and p22
        /// are the header rows, p00 is the hidden row with red formats, p01 is the detail row, and
        /// p02 is the total row.
        /// </summary>
        public override void Init() {
    this.Rtf("p21","3X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p21","17X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p21","6X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p21","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p21","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p21","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);


    this.Rtf("p22","3X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p22","17X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p22","6X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p22","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p22","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p22","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

    this.Rtf("p00","3X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
    this.Rtf("p00","17X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
    this.Rtf("p00","6X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
    this.Rtf("p00","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
    this.Rtf("p00","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);
    this.Rtf("p00","15X",Fonts.CourierNew10,Alignment.Left,true,KnownColor.Red,KnownColor.Red,KnownColor.White);

    this.Rtf("p01","3X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p01","17X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p01","6X",Fonts.CourierNew10,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    // Weight and cost use a grouped two-decimal number format. The percent column is text, because
    // A01 passes it with " %" already added.
    this.Rtf("p01","## ### ##0.00",Fonts.Tahoma9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p01","12X",Fonts.Tahoma9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p01","## ### ##0.00",Fonts.Tahoma9,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

    // This is the only column passed false where every other column gets true; it is the first
    // column of the total row, which A02 leaves empty.
    this.Rtf("p02","3X",Fonts.CourierNew10,Alignment.Center,false,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p02","17X",Fonts.CourierNew10Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p02","6X",Fonts.CourierNew10Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p02","## ### ##0.00",Fonts.Tahoma9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p02","12X",Fonts.Tahoma9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);
    this.Rtf("p02","## ### ##0.00",Fonts.Tahoma9Bold,Alignment.Center,true,KnownColor.Black,KnownColor.Black,KnownColor.White);

        // The size, margins and scale are set after all the column formats are in place and before
        // the row layouts and borders.
        this.Rozmiar();        this.MarginesInit(0,5,5,2);
        this.Skala();
        this.SeparatorBeforeFirstColumn("p02",false);
        this.FormatRow("p21",2,0,6,2,2,Fonts.CourierNew12);
        this.FormatRow("p22",1,0,6,2,2,Fonts.CourierNew12);
        this.FormatRow("p01",4,0,6,3,3,Fonts.CourierNew12);
        this.FormatRow("p02",4,0,6,3,3,Fonts.CourierNew12);
        this.TopBorder("p21",0,6,1,2);
        this.BottomBorder("p21",0,6,1,2);
        this.TopBorder("p22",0,6,1,2);
        this.BottomBorder("p22",0,6,1,2);
        this.TopBorder("p01",0,6,1,3);
        this.BottomBorder("p01",0,6,1,3);
        this.TopBorder("p02",0,6,1,3);
        // The bottom border of the total row starts at column 2 instead of 0, while its top border
        // starts at 0.
        this.BottomBorder("p02",2,6,1,3);
        }
    }
}
