/*
 * Runs only when DTVCount for "Q" plus t1[0] is positive. It fills temporary table R through
 * DTVDruQ, reads R into tx, folds tx into ty, prints line p02, then prints p05 with the net of
 * tx[13] and tx[14], and removes R.
 */
namespace QualaTro.Report.F1.KsZlZois2
{
    public partial class ZOISZL2 : QualaTro.Algor.ReportBase   // Výpočet zůstatku účtu
    {
        public void A41()                   // Oprava XL
        {
           // fl_r is true only while DTVDruQ runs and is reset right after it.
           if (DTVCount ("Q" + t1[0]) > 0) { fl_r = true;
                                DTVDruQ ("Q" + t1[0], "p01?p04", TQ, "R,-1,17,18,4,5,6,7,8,9,10,11,12,13,14,15,16");
                                fl_r = false;  tx = DTVTabl ("R", "_");
                                // ty is reassigned from TablSum of its old value and tx.
                                ty = TablSum (ty, tx);
                                DruP ("p02",               tx[2],  "", "", tx[5],  tx[6],  tx[7],  tx[8],  tx[9],  tx[10], tx[11],
                                                  tx[12], tx[13], tx[14], tx[15], tx[16]);
                                // The difference is printed only if both values are nonzero. It
                                // goes in the larger one's column: 500 and 200 give 300 under
                                // tx[13]. Otherwise both columns stay blank.
                                if (tx[13] != 0m && tx[14] != 0m)
                                  { if (tx[13] >= tx[14])
                                      { LineMove (-1, 1);
                                        DruP ("p05", t1[1], "", "", "", "", "", "", "", "", "", "", tx[13] - tx[14], "");
                                      }
                                    else
                                      { LineMove (-1, 1);
                                        DruP ("p05", t1[1], "", "", "", "", "", "", "", "", "", "", "", tx[14] - tx[13]);
                                      }
                                  }
                                else
                                  DruP ("p05", t1[1], "", "", "", "", "", "", "", "", "", "", "", "");
                                // R is removed only within this branch, once tx holds its values.
                                DTVRemove ("R");                              // odstranění přec. tab.
                              }
        } 

    }
}
