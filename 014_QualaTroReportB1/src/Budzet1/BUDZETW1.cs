/*
 * Builds and runs a PostgreSQL query over nonzero ks_planobroty postings that fall inside a
 * year/month/ledger range, ordered by up to five levels of subaccount codes. A90 first runs a
 * database drop function, then fills in a query template: an optional caller filter goes into the
 * WHERE clause, and the placeholder words sely and suby are replaced with generated column lists.
 * The shared fields nn, n0, selx, sely, suby, kony and hely carry state between these steps. The
 * range fields roka, mca, ksiegia, rokb, mcb and ksiegib are bound before the query is opened.
 */
using System.Windows.Forms;
using QualaTro.Algor;
using QualaTro.Report.B1.Budzet1;

namespace QualaTro.Report.B1.Budzet1
{
  public partial class BUDZETW1 : ReportBase
  {
    /// <summary>
    /// The placeholders must be replaced before SqlSetCommand(s1); otherwise the literal words sely
    /// and suby would reach the server as column names.
    /// </summary>
    public void A90()
    {
      // Runs modulf1.nazwa_konta_temp_drop as its own statement through SqlOpenDml, before the
      // main query, which calls modulf1.nazwa_konta_temp for every level name.
      SqlSetCommand("select modulf1.nazwa_konta_temp_drop()");
      SqlOpenDml();
        // The inner query coalesces opis, konto and sub1..sub8 to '' because in PostgreSQL a null
        // joined with || gives null and would blank the built code and name columns. The row-value
        // BETWEEN compares (rok_kal, mc_kal, ksiegi) in order: with bounds (2023,11,1) and
        // (2024,2,1), a row at 2024-01 passes whatever its ksiegi, so ksiegi only narrows the
        // boundary months.
        s1 = @"
                  SELECT kods,     nr_rap,       pozrap,
                         sd,       ndowo,        lporz,
                         to_char(d_dowodu,'yyyy-MM-dd'), nr_dowodu,    konto||'  '||opis,
                         kwota,    p123,         konto,
                         sely
                         suby
                  FROM (
                      SELECT  s.kods,     b.nr_rap,       p.pozrap,
                              o.sd,       o.ndowo,        o.lporz,
                              o.d_dowodu, o.nr_dowodu,    coalesce(o.opis,'') as opis,
                              o.kwota,    p.p123,         coalesce(o.konto,'') as konto,
                              coalesce(o.sub1,'') as sub1,coalesce(o.sub2,'') as sub2,coalesce(o.sub3,'') as sub3,coalesce(o.sub4,'') as sub4,coalesce(o.sub5,'') as sub5,coalesce(o.sub6,'') as sub6,coalesce(o.sub7,'') as sub7,coalesce(o.sub8,'') as sub8,
                              o.rok,o.ksiegi
                       FROM ks_planobroty  o
                       left join ( select id,id_ks_bank,pozrap,sub4 as p123
                                   from ks_bank_poz
                                 ) p on p.id=o.id_ks_bank_poz
                       left join ks_bank b on b.id=p.id_ks_bank
                       left join sl_bank s on s.id=b.id_sl_bank
                       WHERE o.kwota<>0.00 and (o.rok_kal,o.mc_kal,o.ksiegi) between ( :arok::smallint, :amc::smallint, :aksiegi::smallint) and ( :brok::smallint, :bmc::smallint, :bksiegi::smallint)
                       ) x
                  ORDER BY suby,d_dowodu, ndowo
            	";

        // A non-empty WarSelekt goes right after the template's single WHERE, so it is ANDed with
        // the amount and range tests and can use the inner aliases o, p, b and s.
        if (WarSelekt != "")
        {
            s1 = Replace(s1, "WHERE", "WHERE" + " " + WarSelekt + " AND ");
        }

        // nn is the number of subaccount levels shown. With n0 = 9 - aa and nn = 5, the loop
        // visits cases 8, 7, 6, 5 and 4, one for each depth from sub1 alone to sub1..sub5.
        nn = 5;
        hely = "";
        kony = "";
        suby = "";
        sely = "";
        for (int aa = 1; aa <= nn; aa++)
        {
            n0 = 9 - aa;
            // Each case emits the dash-joined code for its depth and its name, looked up with
            // '990' prefixed to the joined codes. Every piece ends in a comma, so the last one
            // separates sely from suby in the select list.
            switch ((int)n0)
            {
                case 8:
                    selx = @"sub1||'    ', modulf1.nazwa_konta_temp('990'||sub1,rok,ksiegi) as naz1,";
                    break;
                case 7:
                    selx = @"sub1||'-'||sub2||'    ', modulf1.nazwa_konta_temp('990'||sub1||sub2,rok,ksiegi),";
                    break;
                case 6:
                    selx = @"sub1||'-'||sub2||'-'||sub3||'      ', modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3,rok,ksiegi),";
                    break;
                case 5:
                    selx = @"sub1||'-'||sub2||'-'||sub3||'-'||sub4||'     ', modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4,rok,ksiegi),";
                    break;
                case 4:
                    selx = @"sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||coalesce(sub5,'')||'        ', modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5,rok,ksiegi),";
                    break;
                case 3:
                    selx = @"sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'        ', modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5||sub6,rok,ksiegi),";
                    break;
                case 2:
                    selx = @"sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7, modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7,rok,ksiegi),";
                    break;
                case 1:
                    selx = @"sub1||'-'||sub2||'-'||sub3||'-'||sub4||'-'||sub5||'-'||sub6||'-'||sub7||'-'||sub8, modulf1.nazwa_konta_temp('990'||sub1||sub2||sub3||sub4||sub5||sub6||sub7||sub8,rok,ksiegi),";
                    break;
                default:
                    selx = @"sub1||'      ',modulf1.nazwa_konta_temp('990'||sub1,rok,ksiegi) as naz1,";
                    break;
            }
            sely = sely + selx;
        }

        // The same formula gives n0 = 9 - 5 = 4, which picks case 4. suby then lists sub1..sub5,
        // kony holds the matching dash-joined abbreviations, and hely spells out each
        // abbreviation.
        n0 = 9 - nn;
        switch ((int)n0)
        {
            case 8:
                suby = @"sub1 ";
                kony = @"RD";
                hely = @"RD = Rodzaj działalności ";
                break;
            case 7:
                suby = @"sub1,sub2 ";
                kony = @"RD-Par$";
                hely = @"RD = Rodzaj działalności   Par$ = Paragraf wydatków ";
                break;
            case 6:
                suby = @"sub1,sub2,sub3 ";
                kony = @"RD-Par$-IN";
                hely = @"RD = Rodzaj działalności   Par$ = Paragraf wydatków   IN = Inspektorat ";
                break;
            case 5:
                suby = @"sub1,sub2,sub3,sub4 ";
                kony = @"RD-Par$-IN-OB";
                hely = @"RD = Rodzaj działalności   Par$ = Paragraf wydatków   IN = Inspektorat  OB = Obiekt księgowy ";
                break;
            case 4:
                suby = @"sub1,sub2,sub3,sub4,sub5 ";
                kony = @"RD-Par$-IN-OB-GTem";
                hely = @"RD = Rodzaj działalności   Par$ = Paragraf wydatków   IN = Inspektorat  OB = Obiekt księgowy   GTem = Temat ";
                break;
            case 3:
                suby = @"sub1,sub2,sub3,sub4,sub5,sub6 ";
                break;
            case 2:
                suby = @"sub1,sub2,sub3,sub4,sub5,sub6,sub7 ";
                break;
            case 1:
                suby = @"sub1,sub2,sub3,sub4,sub5,sub6,sub7,sub8 ";
                break;
            default:
                suby = @"sub1,";
                break;
        }

        // suby appears both at the end of the select list and in ORDER BY, so rows sort by
        // sub1..sub5, then d_dowodu and ndowo.
        s1 = Replace(s1, "sely", sely);
        s1 = Replace(s1, "suby", suby);


        // An empty wersja defaults to "1" before binding.
        wersja = IsEmpty(wersja) ? "1" : wersja;


        SqlSetCommand(s1);

        // The six range values bind to the :arok..:bksiegi markers, each cast to smallint in the
        // SQL.
        SqlAddParameter("arok", roka);
        SqlAddParameter("amc", mca);
        SqlAddParameter("aksiegi", ksiegia);
        SqlAddParameter("brok", rokb);
        SqlAddParameter("bmc", mcb);
        SqlAddParameter("bksiegi", ksiegib);
        SqlAddParameter("wersja", wersja);

        SqlOpenQuery();
    }
  }
}
