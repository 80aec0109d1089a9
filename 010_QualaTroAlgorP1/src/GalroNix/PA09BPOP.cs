/*
 * Refuses a correction when the first value read from the "save" and "id" master fields is true,
 * showing a warning and setting result to false.
 */
using QualaTro.Algor;

namespace QualaTro.Algor.P1.GalroNix
    {
        public class PA09BPOP : AlgorBase
            {
                public void A06()
                    {
                                TGr = ReadFieldMaster("save","id");
                        // Only TGr[0] decides the outcome; when it is false, A06 shows nothing and
                        // leaves result unchanged.
                        if(TGr[0])
                            {
                                ShowM("Nie można poprawiać deklaracji, które są przygotowane do wysyłki, zapisamy xml.","Płace");
                                result = false;
                            }
                    }
                }
            }
