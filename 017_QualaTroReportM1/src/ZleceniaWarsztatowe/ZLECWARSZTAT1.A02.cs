/*
 * Prints one workshop order's time entries per mechanic, selected by :ZLEC_id and sorted by
 * surname and first name. The query returns 31 columns as an array plus their sum, and each
 * mechanic is printed as two lines, n01 and n02, before a closing total line n03.
 */
using System.Linq;
using QualaTro.Algor;

namespace QualaTro.Report.M1.ZleceniaWarsztatowe
{
    public partial class ZLECWARSZTAT1 : ReportBase
    {
	public void A02()
	{
	    // Coalesce turns missing gNN values into 0, so g_razem stays non-null. The left join keeps
	    // time rows that have no matching mechanic, with null names.
	    var sql = @"
                             select nazwisko, imie, g, g[1]+g[2]+g[3]+g[4]+g[5]+g[6]+g[7]+g[8]+g[9]+g[10]+g[11]+g[12]+g[13]+g[14]+g[15]+g[16]+g[17]+g[18]+g[19]+g[20]+g[21]+g[22]+g[23]+g[24]+g[25]+g[26]+g[27]+g[28]+g[29]+g[30]+g[31] as g_razem
                             from (
                                    SELECT initcap(na.nazwisko) as nazwisko,initcap(na.imie) as imie,
                                           array[coalesce(g01,0),coalesce(g02,0),coalesce(g03,0),coalesce(g04,0),coalesce(g05,0),coalesce(g06,0),coalesce(g07,0),coalesce(g08,0),coalesce(g09,0),coalesce(g10,0),
                                                 coalesce(g11,0),coalesce(g12,0),coalesce(g13,0),coalesce(g14,0),coalesce(g15,0),coalesce(g16,0),coalesce(g17,0),coalesce(g18,0),coalesce(g19,0),coalesce(g20,0),
                                                 coalesce(g21,0),coalesce(g22,0),coalesce(g23,0),coalesce(g24,0),coalesce(g25,0),coalesce(g26,0),coalesce(g27,0),coalesce(g28,0),coalesce(g29,0),coalesce(g30,0),coalesce(g31,0)]::numeric[] as g
                                    FROM na_zlec_czas zc
                                    left join na_mechanicy na on na.id=zc.id_na_mechanicy
                                    WHERE zc.id_na_zlec_naprawy=:ZLEC_id
                                  ) x
                             ORDER BY nazwisko,imie
                           ";
	    SqlSetCommand(sql, 0);
	    SqlOpenQuery(0);

	    Header(raportShort, 12);
	    pozY = GetPosY();
	    NowaStrona();
            decimal g_suma = 0;

	    lp = 0; c = ",";
	    dynamic K;
	    while (SqlRead(out K))
            {
		lp += 1;
		// Indexes 0 to 30 cover the columns g01 to g31.
		var g = K[2];
		// First line: number, surname, columns 1 to 15, a blank cell and the row total K[3].
		DruP("n01",lp,K[0],g[0],g[1],g[2],g[3],g[4],g[5],g[6],g[7],g[8],g[9],g[10],g[11],g[12],g[13],g[14],"",K[3]);
		// Second line: first name and columns 16 to 31, with no total.
		DruP("n02","",K[1],g[15],g[16],g[17],g[18],g[19],g[20],g[21],g[22],g[23],g[24],g[25],g[26],g[27],g[28],g[29],g[30],"");
                g_suma += K[3];
	    }
	    // With no rows, g_suma prints as 0.
	    DruP("n03","","Razem","","","","","","","","","","","","","","","","",g_suma);
	}
    }
}
