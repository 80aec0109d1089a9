/*
 * Prints one invoice position line. Unless t[4] is "U", it adds a date or period suffix built from
 * t[25] and t[26] according to indeks. It then lists the serial number ranges stored in mg_serie
 * for position t[1]. A "U" row gets only the bare description.
 */
namespace QualaTro.Report.M1.MgFaktura9 {
    using QualaTro.Algor;
    public partial class GFAKTURA9 : ReportBase {
        public void A61() {
            if (t[4] != "U")
                {  //   Formatki indywidualne   
                    z1 = "";
                    // With an empty t[25], z1 stays "" and the description is printed alone.
                    if (!IsEmpty(t[25]))
                        {
                            if (Trim(indeks) == "1D")
                                {
                                    z1 = " na dzień "+t[25];
                                }
                            else if (Trim(indeks) == "1T")
                                {
                                    z1 = " na okres od "+t[25]+" do "+t[26];
                                }
                            else
                                {
                                    // The first seven characters hold year and month when the
                                    // value is yyyy-mm-dd, which the substrings below assume.
                                    a = Equals(Substring(t[25],0,7), Substring(t[26],0,7));
                                    if (a) // ten sam miesiąc
                                        {
                                            // Positions 5–6 give the month and positions 0–3 give
                                            // the year.
                                            z1 = " na m-c "+Substring(t[25],5,2)+" - "+Substring(t[26],0,4);
                                        }
                                    else
                                        {
                                            z1 = " na m-ce "+Substring(t[25],5,2)+" - "+Substring(t[25],0,4)+" do "+Substring(t[26],5,2)+" - "+Substring(t[26],0,4);
                                        }
                                }
                        }
                    DruY("w11","",
                            t[8]+z1);
                    SqlSetCommand(" SELECT nr_seryjny_od, nr_seryjny_do, nr_rejestracyjny FROM mg_serie WHERE id_mg_velsavik_pozycje = :id_p ", 0);
                    SqlAddParameter("id_p",t[1]);
                    SqlOpenQuery(5, null);
                    // Only the first series row gets the "Serie: " label. Later rows are indented
                    // by seven spaces, the width of that label.
                    lp_w = 0;
                    dynamic e;
                    while (SqlRead(5, out e))  // serie 
                        {  
                            z2 = IsEmpty(e[2]) ? "" : " Nr rejestracji "+e[2];
                            nn = Equals(e[0], e[1]);
                            // When the from and to numbers are equal, a single number is printed
                            // instead of a range.
                            z3 = nn ? e[0] : e[0]+" - "+e[1];
                            serie = (lp_w == 0  ? "Serie: " : "       ")+z3+z2;
                            DruY("w11","",serie);
                            lp_w = lp_w + 1;
                        }         
                    // Returns early so the bare print below is skipped.
                    return;
                }
            DruY("w11","",t[8]);
        }
    }
}
