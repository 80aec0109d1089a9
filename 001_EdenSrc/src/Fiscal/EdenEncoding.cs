using System.Text;

namespace Eden.Src.Fiscal
{
    /// <summary>
    /// Klasa służy do "hermetyzacji" tyklko porstych funkcji konwersji tekstu
    /// </summary>
    /// <remarks>
    ///	CodePage	Name	Display Name
    ///	37	IBM037	IBM037 (DOS USA-Canada International)
    ///	437	IBM437	IBM437 (DOS USA)
    ///	500	IBM500	IBM500 (DOS Western-International)
    ///	708	ASMO-708	ASMO-708 (Arabic)
    ///	720	DOS-720	DOS-720 (Arabic (Transparent))
    ///	737	ibm737	ibm737 (DOS Greek 2)
    ///	775	ibm775	ibm775 (DOS Baltic Rim)
    ///	850	ibm850	ibm850 (DOS Western European)
    ///	852	ibm852	ibm852 (DOS Slavic 1)
    ///	855	IBM855	IBM855 (DOS Russian)
    ///	857	ibm857	ibm857 (DOS Turkish)
    ///	858	IBM00858	IBM00858 (DOS Western European - New)
    ///	860	IBM860	IBM860 (DOS Portuguese)
    ///	861	ibm861	ibm861 (DOS Iceland 2)
    ///	862	DOS-862	DOS-862 (DOS Hebrew)
    ///	863	IBM863	IBM863 (DOS French Canada)
    ///	864	IBM864	IBM864 (DOS Arabic)
    ///	865	IBM865	IBM865 (DOS Nordic)
    ///	866	cp866	cp866 (DOS Slavic Cyrillic)
    ///	869	ibm869	ibm869 (DOS Greek 1)
    ///	870	IBM870	IBM870 (DOS Slavic 2)
    ///	874	windows-874	Thai (Windows)
    ///	875	cp875	cp875 (IBM EBCDIC Greek Modern)
    ///	932	shift_jis	Japanese (Shift-JIS)
    ///	936	gb2312	Chinese Simplified (GB2312)
    ///	949	ks_c_5601-1987	Korean
    ///	950	big5	Chinese Traditional (Big5)
    ///	1026	IBM1026	IBM1026 (Turkish Latin 5)
    ///	1047	IBM01047	IBM01047 (IBM Latin 1)
    ///	1140	IBM01140	IBM01140 (USA-Canada with euro symbol)
    ///	1141	IBM01141	IBM01141 (Germany with euro symbol)
    ///	1142	IBM01142	IBM01141 (Denmark-Norway with euro symbol)
    ///	1143	IBM01143	IBM01143 (Finland-Sweden with euro symbol)
    ///	1144	IBM01144	IBM01144 (Italy with euro symbol)
    ///	1145	IBM01145	IBM01145 (Spain-Latin America with euro symbol)
    ///	1146	IBM01146	IBM01146 (UK with euro symbol)
    ///	1147	IBM01147	IBM01147 (France with euro symbol)
    ///	1148	IBM01148	IBM01148 (International (Latin 1) with euro symbol)
    ///	1149	IBM01149	IBM01149 (Iceland with euro symbol)
    ///	1200	utf-16	Unicode (UTF-16)
    ///	1201	unicodeFFFE	Unicode (UTF-16 Big endian)
    ///	1250	windows-1250	Central European (Windows)
    ///	1251	windows-1251	Cyrillic (Windows)
    ///	1252	windows-1252	Western European (Windows)
    ///	1253	windows-1253	Greek (Windows)
    ///	1254	windows-1254	Turkish (Windows)
    ///	1255	windows-1255	Hebrew (Windows)
    ///	1256	windows-1256	Arabic (Windows)
    ///	1257	windows-1257	Baltic (Windows)
    ///	1258	windows-1258	Vietnamese (Windows)
    ///	1361	Johab	Korean (Johab)
    ///	10000	macintosh	Western European (Mac)
    ///	10001	x-mac-japanese	Japanese (Mac)
    ///	10002	x-mac-chinesetrad	Chinese Traditional (Mac)
    ///	10003	x-mac-korean	Korean (Mac)
    ///	10004	x-mac-arabic	Arabic (Mac)
    ///	10005	x-mac-hebrew	Hebrew (Mac)
    ///	10006	x-mac-greek	Greek (Mac)
    ///	10007	x-mac-cyrillic	Cyrillic (Mac)
    ///	10008	x-mac-chinesesimp	Chinese Simplified (Mac)
    ///	10010	x-mac-romanian	Romanian (Mac)
    ///	10017	x-mac-ukrainian	Ukrainian (Mac)
    ///	10021	x-mac-thai	Thai (Mac)
    /// </remarks>
    public abstract class EdenEncoding : System.Text.Encoding
    {
        /// <summary>
        /// Zwraca enkoder do odpowiedniej konwersji stringa do bajtów
        /// </summary>
        /// <param name="lp">Id kodowania - 0 jest UTF-8</param>
        /// <returns>System.Text.Encoding</returns>
        /// <remarks>
        ///	0 UTF-8,
        ///	1 Windows-1250,
        ///	2 CP852
        ///	3 Mazovia
        ///	4 8859-2
        ///	domyślnie zwraca UTF-8
        /// 28592	iso-8859-2	Central European; Central European (ISO)
        ///	1250	windows-1250	Central European (Windows)
        ///	852		IBM852			CP852 DOS?
        /// </remarks>
        public static System.Text.Encoding GetEdenEncoding(int lp)
        {
            switch (lp)
            {
                // 0, and any number not listed, gives UTF-8.
                case 0: return System.Text.Encoding.UTF8;
                // 1 is code page 1250, Windows Central European.
                case 1: return System.Text.Encoding.GetEncoding( 1250 );
                // 2 is code page 852, the DOS Central European page.
                case 2: return System.Text.Encoding.GetEncoding( 852 ); //IBM852
                // 3 is Mazovia, the encoding DF301 uses for item names.
                case 3: return new MazoviaEncoding();
                // 4 is code page 28592, ISO-8859-2.
                case 4: return System.Text.Encoding.GetEncoding( 28592 );
                default: return System.Text.Encoding.UTF8;
            }
        }

        /// <summary>The encoding of a kind; Ascii is plain 7-bit ASCII, the others as GetEdenEncoding(int).</summary>
        public static System.Text.Encoding GetEdenEncoding(EncodingAlgorytmType type)
        {
            return type == EncodingAlgorytmType.Ascii ? System.Text.Encoding.ASCII : GetEdenEncoding((int)type);
        }

    }
}
