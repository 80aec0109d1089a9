/*
 * Two routines on the ROZKOSZTPRK report each feed a fixed table of rows through inherited helper
 * calls. A08 and A09 follow the same shape: ProgressStart, a run of ZSINIT calls keyed by
 * "id_ks_oddzial", "sdowo" and "opis", then one ZSPBBPROC, ZSPBB or ZSP call per row, and
 * ProgressStop last. Every row passes its source pattern and target codes as string literals, so
 * the routines hold no logic of their own beyond the order of these calls. Init is overridden with
 * an empty body.
 */
namespace QualaTro.Algor.Koszty.Kosztyprk
{
    using System.Dynamic;


    public partial class ROZKOSZTPRK : ReportBase
    {

        /// <summary>
        /// Issues 56 ZSPBBPROC rows and 4 ZSPBB rows after setting "sdowo" to KO8, all with the
        /// source code 5388311 or the 538xxxx pattern.
        /// </summary>
        public void A08()
        {
          
	        // ProgressStart here and ProgressStop at the end bracket every call of the routine, so
	        // an early return added between them would skip ProgressStop.
	        ProgressStart();
	
            // All ZSINIT calls come before the first row call; the first passes aaa alone, and the
            // rest each pass a key and a value.
            ZSINIT(aaa);
	        ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO8");
            ZSINIT("opis", "BST Koszty ogólne 538");
            // Rows come in groups of four that share every argument except the two booleans, which
            // run false/false, false/true, true/false, true/true; the last digit of both target
            // codes (951 to 954) moves in step with that order. For the "11.." pattern the numeric
            // argument of the seven groups is 35, 15, 0, 0, 10, 20, 20, which adds up to 100.
            ZSPBBPROC("mw", "5388311", "11..", false, false, 35, 1, "5398311951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "11..", false,  true, 35, 1, "5398311952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "11..",  true, false, 35, 1, "5398311953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "11..",  true,  true, 35, 1, "5398311954", 2, "53883119954");
            ZSPBBPROC("mw", "5388311", "11..", false, false, 15, 1, "5398312951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "11..", false,  true, 15, 1, "5398312952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "11..",  true, false, 15, 1, "5398312953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "11..",  true,  true, 15, 1, "5398312954", 2, "53883119954");
            // Groups whose numeric argument is 0 are still listed; each group keeps its own first
            // target code, while the second target code cycles 53883119951 to 53883119954 in every
            // group.
            ZSPBBPROC("mw", "5388311", "11..", false, false,  0, 1, "5398321951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "11..", false,  true,  0, 1, "5398321952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "11..",  true, false,  0, 1, "5398321953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "11..",  true,  true,  0, 1, "5398321954", 2, "53883119954");
            ZSPBBPROC("mw", "5388311", "11..", false, false,  0, 1, "5398322951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "11..", false,  true,  0, 1, "5398322952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "11..",  true, false,  0, 1, "5398322953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "11..",  true,  true,  0, 1, "5398322954", 2, "53883119954");
            ZSPBBPROC("mw", "5388311", "11..", false, false, 10, 1, "5398323951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "11..", false,  true, 10, 1, "5398323952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "11..",  true, false, 10, 1, "5398323953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "11..",  true,  true, 10, 1, "5398323954", 2, "53883119954");
            ZSPBBPROC("mw", "5388311", "11..", false, false, 20, 1, "5398331951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "11..", false,  true, 20, 1, "5398331952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "11..",  true, false, 20, 1, "5398331953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "11..",  true,  true, 20, 1, "5398331954", 2, "53883119954");
            ZSPBBPROC("mw", "5388311", "11..", false, false, 20, 1, "5398332951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "11..", false,  true, 20, 1, "5398332952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "11..",  true, false, 20, 1, "5398332953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "11..",  true,  true, 20, 1, "5398332954", 2, "53883119954");
            // The same seven first-target groups repeat for the "2..." pattern with the values 15,
            // 20, 5, 5, 10, 25, 20, which also add up to 100; only the pattern string and these
            // values differ from the "11.." rows.
            ZSPBBPROC("mw", "5388311", "2...", false, false, 15, 1, "5398311951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "2...", false,  true, 15, 1, "5398311952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "2...",  true, false, 15, 1, "5398311953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "2...",  true,  true, 15, 1, "5398311954", 2, "53883119954");
            ZSPBBPROC("mw", "5388311", "2...", false, false, 20, 1, "5398312951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "2...", false,  true, 20, 1, "5398312952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "2...",  true, false, 20, 1, "5398312953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "2...",  true,  true, 20, 1, "5398312954", 2, "53883119954");
            ZSPBBPROC("mw", "5388311", "2...", false, false,  5, 1, "5398321951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "2...", false,  true,  5, 1, "5398321952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "2...",  true, false,  5, 1, "5398321953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "2...",  true,  true,  5, 1, "5398321954", 2, "53883119954");
            ZSPBBPROC("mw", "5388311", "2...", false, false,  5, 1, "5398322951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "2...", false,  true,  5, 1, "5398322952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "2...",  true, false,  5, 1, "5398322953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "2...",  true,  true,  5, 1, "5398322954", 2, "53883119954");
            ZSPBBPROC("mw", "5388311", "2...", false, false, 10, 1, "5398323951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "2...", false,  true, 10, 1, "5398323952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "2...",  true, false, 10, 1, "5398323953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "2...",  true,  true, 10, 1, "5398323954", 2, "53883119954");
            ZSPBBPROC("mw", "5388311", "2...", false, false, 25, 1, "5398331951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "2...", false,  true, 25, 1, "5398331952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "2...",  true, false, 25, 1, "5398331953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "2...",  true,  true, 25, 1, "5398331954", 2, "53883119954");
            ZSPBBPROC("mw", "5388311", "2...", false, false, 20, 1, "5398332951", 2, "53883119951");
            ZSPBBPROC("mw", "5388311", "2...", false,  true, 20, 1, "5398332952", 2, "53883119952");
            ZSPBBPROC("mw", "5388311", "2...",  true, false, 20, 1, "5398332953", 2, "53883119953");
            ZSPBBPROC("mw", "5388311", "2...",  true,  true, 20, 1, "5398332954", 2, "53883119954");
            // The last four rows use ZSPBB, which takes no numeric argument. The source 538xxxx
            // and the targets 539xxxx951 and 538xxxx9951, through the 954 variants, all keep the
            // same run of four x characters.
            ZSPBB("sw", "538xxxx",  "", false, false, 1, "539xxxx951", 2, "538xxxx9951");
            ZSPBB("sw", "538xxxx",  "", false,  true, 1, "539xxxx952", 2, "538xxxx9952");
            ZSPBB("sw", "538xxxx",  "",  true, false, 1, "539xxxx953", 2, "538xxxx9953");
            ZSPBB("sw", "538xxxx",  "",  true,  true, 1, "539xxxx954", 2, "538xxxx9954");
           
  	        ProgressStop();

        }

    /// <summary>
    /// Issues rows after setting "sdowo" to KO9: ZSPBB groups with the boolean pair and single ZSP
    /// rows for the 50x, 531, 535, 539 and 545 patterns. Then come six "mm" ZSP rows and one more,
    /// after "opis" is set again.
    /// </summary>
    public void A09()
    {


            ProgressStart();

            ZSINIT(aaa);
            ZSINIT("id_ks_oddzial", o);
            ZSINIT("sdowo", "KO9");
            ZSINIT("opis", "Przeniesienie kosztów KWS TKW");
            // Each source pattern maps to a 7xx target with an x run of the same length; for
            // example, 501 followed by nine x characters goes to 711 with nine x characters and a
            // trailing 1. The second target keeps the source pattern and appends 991 to 994 in
            // step with the boolean pair.
            ZSPBB("sw", "501xxxxxxxxx",  "", false, false, 1, "711xxxxxxxxx1", 2, "501xxxxxxxxx991");
            ZSPBB("sw", "501xxxxxxxxx",  "", false,  true, 1, "711xxxxxxxxx1", 2, "501xxxxxxxxx992");
            ZSPBB("sw", "501xxxxxxxxx",  "",  true, false, 1, "711xxxxxxxxx1", 2, "501xxxxxxxxx993");
            ZSPBB("sw", "501xxxxxxxxx",  "",  true,  true, 1, "711xxxxxxxxx1", 2, "501xxxxxxxxx994");
            ZSPBB("sw", "502xxxxxxxxx",  "", false, false, 1, "712xxxxxxxxx1", 2, "502xxxxxxxxx991");
            ZSPBB("sw", "502xxxxxxxxx",  "", false,  true, 1, "712xxxxxxxxx1", 2, "502xxxxxxxxx992");
            ZSPBB("sw", "502xxxxxxxxx",  "",  true, false, 1, "712xxxxxxxxx1", 2, "502xxxxxxxxx993");
            ZSPBB("sw", "502xxxxxxxxx",  "",  true,  true, 1, "712xxxxxxxxx1", 2, "502xxxxxxxxx994");
            ZSPBB("sw", "503xxxxxxxxx",  "", false, false, 1, "713xxxxxxxxx1", 2, "503xxxxxxxxx991");
            ZSPBB("sw", "503xxxxxxxxx",  "", false,  true, 1, "713xxxxxxxxx1", 2, "503xxxxxxxxx992");
            ZSPBB("sw", "503xxxxxxxxx",  "",  true, false, 1, "713xxxxxxxxx1", 2, "503xxxxxxxxx993");
            ZSPBB("sw", "503xxxxxxxxx",  "",  true,  true, 1, "713xxxxxxxxx1", 2, "503xxxxxxxxx994");
            // ZSP takes no boolean pair, so 504, 505, 508 and 506 each get one row, and their
            // second target is the source pattern unchanged.
            ZSP  ("sw", "504xxxxxxxxx",  "", 1, "714xxxxxxxxx1", 2, "504xxxxxxxxx");
            ZSP  ("sw", "505xxxxxxxxx",  "", 1, "710xxxxxxxxx1", 2, "505xxxxxxxxx");
            ZSP  ("sw", "508xxxxxxxxx",  "", 1, "718xxxxxxxxx1", 2, "508xxxxxxxxx");
            ZSP  ("sw", "506xxxxxxxxx",  "", 1, "726xxxxxxxxx", 2, "506xxxxxxxxx");
            ZSPBB("sw", "531xxxxxx",     "", false, false, 1, "716xxxxxx1", 2, "531xxxxxx991");
            ZSPBB("sw", "531xxxxxx",     "", false,  true, 1, "716xxxxxx1", 2, "531xxxxxx992");
            ZSPBB("sw", "531xxxxxx",     "",  true, false, 1, "716xxxxxx1", 2, "531xxxxxx993");
            ZSPBB("sw", "531xxxxxx",     "",  true,  true, 1, "716xxxxxx1", 2, "531xxxxxx994");
            ZSPBB("sw", "535xxxxx",      "", false, false, 1, "717xxxxx1", 2, "535xxxxx991");
            ZSPBB("sw", "535xxxxx",      "", false,  true, 1, "717xxxxx1", 2, "535xxxxx992");
            ZSPBB("sw", "535xxxxx",      "",  true, false, 1, "717xxxxx1", 2, "535xxxxx993");
            ZSPBB("sw", "535xxxxx",      "",  true,  true, 1, "717xxxxx1", 2, "535xxxxx994");
            ZSPBB("sw", "539xxxx",       "", false, false, 1, "719xxxx1",  2, "539xxxx991");
            ZSPBB("sw", "539xxxx",       "", false,  true, 1, "719xxxx1",  2, "539xxxx992");
            ZSPBB("sw", "539xxxx",       "",  true, false, 1, "719xxxx1",  2, "539xxxx993");
            ZSPBB("sw", "539xxxx",       "",  true,  true, 1, "719xxxx1",  2, "539xxxx994");
            ZSPBB("sw", "545xxxxxxxxx",  "", false, false, 1, "745xxxxxxxxx1", 2, "545xxxxxxxxx991");
            ZSPBB("sw", "545xxxxxxxxx",  "", false,  true, 1, "745xxxxxxxxx1", 2, "545xxxxxxxxx992");
            ZSPBB("sw", "545xxxxxxxxx",  "",  true, false, 1, "745xxxxxxxxx1", 2, "545xxxxxxxxx993");
            ZSPBB("sw", "545xxxxxxxxx",  "",  true,  true, 1, "745xxxxxxxxx1", 2, "545xxxxxxxxx994");
            // This second "opis" value is set after every "sw" row and before every "mm" row, so
            // moving a row across this call changes which "opis" setting precedes it.
            ZSINIT("opis", "KWS  Obroty wewnętrzne");
	        // The "mm" rows pass 3 instead of 2 before the last code. That last code equals the
	        // first target of a matching "sw" row above; for example, 711xxxxxxxxx1 comes from the
	        // 501 group and 719xxxx1 from the 539 group.
	        ZSP  ("mm", "781xxxxxxxxx", "", 1, "791xxxxxxxxx", 3, "711xxxxxxxxx1");
            ZSP  ("mm", "782xxxxxxxxx", "", 1, "792xxxxxxxxx", 3, "712xxxxxxxxx1");
	        ZSP  ("mm", "783xxxxxxxxx", "", 1, "793xxxxxxxxx", 3, "713xxxxxxxxx1");
            ZSP  ("mm", "786xxxxxx",    "", 1, "796xxxxxx",    3, "716xxxxxx1");
            ZSP  ("mm", "787xxxxx",     "", 1, "797xxxxx",     3, "717xxxxx1");
            ZSP  ("mm", "789xxxx",      "", 1, "799xxxx",      3, "719xxxx1");
	        // Unlike the other "mm" rows, this one uses a fixed source code with no x characters,
	        // passes 2, and repeats 790614330 as both targets.
	        ZSP  ("mm", "5316143",      "", 1, "790614330",    2, "790614330");
   
            ProgressStop();

        }

        /// <summary>
        /// Overrides the base Init with an empty body and no base call, so calling Init on this
        /// report runs nothing.
        /// </summary>
        public override void Init()
        {
        }
 }
}
