namespace Eden.Src.MyGraphics
{
   using System;
   using System.Drawing.Imaging;
   using System.Windows.Forms;
   //

    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   My diagnostic. </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public struct MyDiagWeryf
    {
        public string raport;        // raport na ekranie (Ctrl)
        public string typ;           // rodzaj obiaktu graficznego (diag,txt,pole tesktowe)
        public int numer;            // numer obiektu graficznego
        public string name;
        public int x1;               // współrzędne obiektu
        public int y1;
        public int x2;
        public int y2;

        /// <summary>
        /// Reads a semicolon record by position: 0 raport, 1 typ, 2 numer. Fields past index 2 are
        /// ignored. The record is accepted only when typ is DIAG, LINK, TEXT, LINE or ROMB and
        /// numer is greater than 0.
        /// </summary>
        public bool TryDiag(string s)
        {
            int o = 0;
            string[] b = s.Split(new char[] { ';' });
            for (int i = 0; i < b.Length; o++, i++) {
                string sub = b[i];
                // This call's result is not assigned, so sub keeps any backtick as it was.
                sub.Replace('`', ';');
                switch (o)
                {
                    case 0:     // raport
                        this.raport = sub;
                        break;
                    case 1:     // typ
                        this.typ = sub;
                        // Comparison is exact and case sensitive, and typ is not trimmed. "DIAG "
                        // with a trailing space is rejected.
                        if ((sub.Equals("DIAG")) || (sub.Equals("LINK")) || (sub.Equals("TEXT")) || (sub.Equals("LINE")) || (sub.Equals("ROMB")))
                        { }
                        else {
                          // Returns early with raport and typ already overwritten. Callers should
                          // not reuse the struct after a false result.
                          return false;
                        }
                        break;
                    case 2:     // numer
                        // A missing or unparsable number becomes 0, which makes the final check
                        // return false.
                        if (!int.TryParse(sub.Trim(), out this.numer))
                            this.numer = 0;
                        break;
                }
            }
            // If s has a single field, typ keeps its previous value. On a default struct that
            // value is null and the record is rejected.
            return ((!string.IsNullOrEmpty(this.typ)) && (this.numer > 0));
        }
        /// <summary>
        /// Accepts only records whose second field is exactly LINK. numer is never read, so a link
        /// record passes without a positive number.
        /// </summary>
        public bool TryLink(string s)
        {
            int o = 0;
            string[] b = s.Split(new char[] { ';' });
            for (int i = 0; i < b.Length; o++, i++) {
                string sub = b[i];
                sub.Replace('`', ';');
                switch (o)
                {
                    case 0:     // raport
                        this.raport = sub;
                        break;
                    case 1:     // typ
                        this.typ = sub;
                        if (!sub.Equals("LINK")) return false;
                        break;
                }
            }
            return (!string.IsNullOrEmpty(this.typ));
        }
        /// <summary>
        /// Same positional layout as MyDiag fields 0 to 7, which also fills name and the corner
        /// points x1, y1, x2, y2. LINK is not accepted here, unlike TryDiag, because links have a
        /// different layout.
        /// </summary>
        public bool TryDiagRect(string s)   // sprawdzenie czy w tym prostokacie zawiera się diagnostyka
        {
            int o = 0;
            string[] b = s.Split(new char[] { ';' });
            for (int i = 0; i < b.Length; o++, i++)
            {
                string sub = b[i];
                sub.Replace('`', ';');
                switch (o)
                {
                    case 0:     // raport
                        this.raport = sub;
                        break;
                    case 1:     // typ
                        this.typ = sub;
                        if ((sub.Equals("DIAG")) || (sub.Equals("TEXT")) || (sub.Equals("LINE")) || (sub.Equals("ROMB")))
                        { }
                        else
                          return false;
                        break;
                    case 2:     // numer
                        if (!int.TryParse(sub.Trim(), out this.numer))
                            this.numer = 0;
                        break;
                    case 3:     // name
                        this.name = sub.Trim();
                        break;
                    case 4:     // x1
                        // Unparsable coordinates fall back to 0, so a damaged record still passes
                        // as long as typ and numer are valid.
                        if (!int.TryParse(sub.Trim(), out this.x1))
                            this.x1 = 0;
                        break;
                    case 5:     // y1
                        if (!int.TryParse(sub.Trim(), out this.y1))
                            this.y1 = 0;
                        break;
                    case 6:     // x2
                        if (!int.TryParse(sub.Trim(), out this.x2))
                            this.x2 = 0;
                        break;
                    case 7:     // y2
                        if (!int.TryParse(sub.Trim(), out this.y2))
                            this.y2 = 0;
                        break;
                }
            }
            // Acceptance depends only on typ and numer. The coordinates are filled but never
            // checked.
            return ((!string.IsNullOrEmpty(this.typ)) && (this.numer > 0));
        }
    }
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   My diagnostic. </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    public struct MyDiag
    {
        /// <summary>
        /// Field order here defines the record layout used by ToString, LoadDraw and Load. Changing
        /// it breaks records already written.
        /// </summary>
        public string raport;        // raport na ekranie (Ctrl)
        public string typ;           // rodzaj obiaktu graficznego (diag,txt,pole tesktowe)
        public int numer;            // numer obiektu graficznego
        public string name;
        public int x1;               // współrzędne obiektu
        public int y1;
        public int x2;
        public int y2;
        //
        public string caption;      // podpis przyporządkowany diag i link
        public int blendF;          // przezroczystość tła 
        public int redF;            // kolory tła
        public int greenF;
        public int blueF;
        public int width;           // szerokość linii
        public int redR;            // kolory linii
        public int greenR;
        public int blueR;
        public int cien;            // liczba pixeli cienia

        public string nameCtrl;     // Ctrl z którego wywołano diag
        public string nameSelect;   // nazwa przechowywania rysunku granpficznego w stuktorze danych
        /// <summary>
        /// The values match the iText switch in MyImageDiagram.addSpoolStreamCtrl: 0 grid, 1 text,
        /// 2 rich text, 9 other.
        /// </summary>
        public int iText;           //  0-> grid, 1 - tekstowy, 9 - inne

        /// <summary>
        /// Sets the defaults of a new DIAG: opaque background (blendF 255) and every colour
        /// component 0. LoadDraw uses 0 for an unreadable blendF, which is a different value.
        /// </summary>
        public void Init()
        {
            this.raport = "";        // raport na ekranie (Ctrl)
            this.typ = "DIAG";           // rodzaj obiaktu graficznego (diag,txt,pole tesktowe)
            this.numer = 0;            // numer obiektu graficznego
            this.name = "";
            this.x1 = 0;               // współrzędne obiektu
            this.y1 = 0;
            this.x2 = 0;
            this.y2 = 0;
            //
            this.caption = "";      // podpis przyporządkowany diag i link
            this.blendF = 255;          // przezroczystość tła 
            this.redF = 0;            // kolory tła
            this.greenF = 0;
            this.blueF = 0;
            this.width = 0;           // szerokość linii
            this.redR = 0;            // kolory linii
            this.greenR = 0;
            this.blueR = 0;
            this.cien = 0;            // liczba pixeli cienia

            this.nameCtrl = "";     // Ctrl z którego wywołano diag
            this.nameSelect = "";   // nazwa przechowywania rysunku granpficznego w stuktorze danych
            this.iText = 0;           //  0-> grid, 1 - tekstowy, 9 - inne
        }
        /// <summary>
        /// Writes 21 fields, 0 to 20, each followed by a semicolon. Splitting the result gives 22
        /// parts, and the final empty part falls outside the switch. Text fields containing a
        /// semicolon shift every later field by one position when read back.
        /// </summary>
        public override string ToString() // konwersja do serializacji struktury
        {
            return (this.raport + ";" +          // 0
               this.typ + ";" +                 // 1
               this.numer.ToString() + ";" +    // 2
               this.name + ";" +                // 3
               this.x1.ToString() + ";" +       // 4
               this.y1.ToString() + ";" +       // 5
               this.x2.ToString() + ";" +       // 6
               this.y2.ToString() + ";" +       // 7
               this.caption + ";" +             // 8
               this.blendF.ToString() + ";" +   // 9
               this.redF.ToString() + ";" +     // 10
               this.greenF.ToString() + ";" +   // 11
               this.blueF.ToString() + ";" +    // 12
               this.width.ToString() + ";" +      // 13
               this.redR.ToString() + ";" +     // 14
               this.greenR.ToString() + ";" +   // 15
               this.blueR.ToString() + ";" +    // 16
               this.cien.ToString() + ";" +     // 17
               this.nameCtrl + ";" +            // 18
               this.nameSelect + ";" +          // 19
               this.iText.ToString() + ";"      // 20
               );
        }
        /// <summary>
        /// Lenient reader for the ToString layout. Every text field is trimmed. Unparsable numbers
        /// become 0, except line width, which becomes 1. Fields missing from a short record keep
        /// their previous values.
        /// </summary>
        public void LoadDraw(string s)
        {
            int o = 0;
            string[] b = s.Split(new char[] { ';' });
            for (int i = 0; i < b.Length; o++, i++)
            {
                string sub = b[i];
                sub.Replace('`', ';');
                switch (o)
                {
                    case 0:     // raport
                        this.raport = sub.Trim();
                        break;
                    case 1:     // typ
                        this.typ = sub.Trim();
                        break;
                    case 2:     // numer
                        if (!int.TryParse(sub.Trim(), out this.numer))
                            this.numer = 0;
                        break;
                    case 3:     // name
                        this.name = sub.Trim();
                        break;
                    case 4:     // x1
                        if (!int.TryParse(sub.Trim(), out this.x1))
                            this.x1 = 0;
                        break;
                    case 5:     // y1
                        if (!int.TryParse(sub.Trim(), out this.y1))
                            this.y1 = 0;
                        break;
                    case 6:     // x2
                        if (!int.TryParse(sub.Trim(), out this.x2))
                            this.x2 = 0;
                        break;
                    case 7:     // y2
                        if (!int.TryParse(sub.Trim(), out this.y2))
                            this.y2 = 0;
                        break;
                    case 8:     // podpis
                        this.caption = sub.Trim();
                        break;
                    case 9:     // przezroczystość
                        if (!int.TryParse(sub.Trim(), out this.blendF))
                            this.blendF = 0;
                        break;
                    case 10:     // R tła
                        if (!int.TryParse(sub.Trim(), out this.redF))
                            this.redF = 0;
                        break;
                    case 11:     // G tła
                        if (!int.TryParse(sub.Trim(), out this.greenF))
                            this.greenF = 0;
                        break;
                    case 12:     // B tła
                        if (!int.TryParse(sub.Trim(), out this.blueF))
                            this.blueF = 0;
                        break;
                    case 13:     // szerokość linii
                        // Falls back to 1, not 0, so a record with a damaged width still draws a
                        // visible line.
                        if (!int.TryParse(sub.Trim(), out this.width))
                            this.width = 1;
                        break;
                    case 14:     // R linii
                        if (!int.TryParse(sub.Trim(), out this.redR))
                            this.redR = 0;
                        break;
                    case 15:     // G linii
                        if (!int.TryParse(sub.Trim(), out this.greenR))
                            this.greenR = 0;
                        break;
                    case 16:     // B linii
                        if (!int.TryParse(sub.Trim(), out this.blueR))
                            this.blueR = 0;
                        break;
                    case 17:     // cień
                        if (!int.TryParse(sub.Trim(), out this.cien))
                            this.cien = 0;
                        break;
                    case 18:     // name Ctrl
                        this.nameCtrl = sub.Trim();
                        break;
                    case 19:     // wybór elemntu sctruktury
                        this.nameSelect = sub.Trim();
                        break;
                    case 20:     // iText
                        if (!int.TryParse(sub.Trim(), out this.iText))
                            this.iText = 0;
                        break;
                }
            }
        }
        /// <summary>
        /// Strict reader for the same layout. int.Parse throws FormatException on an empty or
        /// non-numeric field and OverflowException outside the int range. raport and typ are stored
        /// untrimmed, unlike in LoadDraw.
        /// </summary>
        public void Load(string s)      // ldodanie do widoku raportu all pages for one Diag class 
        {
            int o = 0;
            string[] b = s.Split(new char[] { ';' });
            for (int i = 0; i < b.Length; o++, i++)
            {
                string sub = b[i];
                sub.Replace('`', ';');
                switch (o)
                {
                    case 0:     // raport
                        this.raport = sub;
                        break;
                    case 1:     // typ
                        this.typ = sub;
                        break;
                    case 2:     // numer
                        // int.Parse with default settings tolerates leading and trailing spaces,
                        // so " 12" still reads as 12.
                        this.numer= int.Parse(sub);
                        break;
                    case 3:     // name
                        this.name = sub.Trim();
                        break;
                    case 4:     // x1
                        this.x1 = int.Parse(sub);
                        break;
                    case 5:     // y1
                        this.y1 = int.Parse(sub);
                        break;
                    case 6:     // x2
                        this.x2 = int.Parse(sub);
                        break;
                    case 7:     // y2
                        this.y2 = int.Parse(sub);
                        break;
                    case 8:     // podpis
                        this.caption = sub.Trim();
                        break;
                    case 9:     // przezroczystość
                        this.blendF= int.Parse(sub);
                        break;
                    case 10:     // R tła
                        this.redF= int.Parse(sub);
                        break;
                    case 11:     // G tła
                        this.greenF= int.Parse(sub);
                        break;
                    case 12:     // B tła
                        this.blueF= int.Parse(sub);
                        break;
                    case 13:     // szerokość linii
                        this.width = int.Parse(sub);
                        break;
                    case 14:     // R linii
                        this.redR= int.Parse(sub);
                        break;
                    case 15:     // G linii
                        this.greenR= int.Parse(sub);
                        break;
                    case 16:     // B linii
                        this.blueR= int.Parse(sub);
                        break;
                    case 17:     // cień
                        this.cien= int.Parse(sub);
                        break;
                    case 18:     // name Ctrl
                        this.nameCtrl = sub.Trim();
                        break;
                    case 19:     // wybór elemntu sctruktury
                        this.nameSelect = sub.Trim();
                        break;
                    case 20:     // iText
                        this.iText= int.Parse(sub);
                        break;
                }
            }
        }
    }
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   My text. </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////

    public struct MyText
    {
        /// <summary>
        /// Record layout for a text label, shared by ToString, LoadDraw and Load. Field 16 is the
        /// label text itself.
        /// </summary>
        public string raport;        // raport na ekranie (Ctrl)
        public string typ;           // rodzaj obiaktu graficznego (diag,txt,pole tesktowe)
        public int numer;            // numer obiektu graficznego
        public string name;
        public int x1;               // współrzędne obiektu
        public int y1;
        public int x2;
        public int y2;
        public string fontName;       // Arial nazwa kroju
        public int fontSize;          // 
        /// <summary>
        /// The values are bit flags and can be combined. For example, 3 means bold plus italic,
        /// matching the System.Drawing.FontStyle values.
        /// </summary>
        public int fontStyle;         // 0 - Regular,1 - bold,2 - Italic,4 - underline,8 - Strikeout , Regular - bold;
        public int red;
        public int green;
        public int blue;
        public int angle;
        public int multiline;         // 0 - single, 1- multiline
        public string text;          // zawartość pola tekstowego

        /// <summary>
        /// The font name is empty and the size 0 until set. Creating a font from these defaults
        /// would need real values first.
        /// </summary>
        public void Init()
        {
            this.raport = "";        // raport na ekranie (Ctrl)
            this.typ = "TEXT";           // rodzaj obiaktu graficznego (diag,txt,pole tesktowe)
            this.numer = 0;            // numer obiektu graficznego
            this.name = "";
            this.x1 = 0;               // współrzędne obiektu
            this.y1 = 0;
            this.x2 = 0;
            this.y2 = 0;
            this.fontName = "";
            this.fontSize = 0;
            this.fontStyle = 0;
            this.red = 0;
            this.green = 0;
            this.blue = 0;
            this.angle = 0;
            this.multiline = 0;
            this.text = "";
        }
        /// <summary>
        /// Writes 17 fields, 0 to 16, each ending with a semicolon. A semicolon inside text or
        /// fontName moves the remaining fields and cuts the text at that point when read back.
        /// </summary>
        public override string ToString() // konwersja do serializacji struktury
        {
            return (this.raport + ";" +          // 0
                this.typ + ";" +                 // 1
                this.numer.ToString() + ";" +    // 2
                this.name + ";" +                // 3
                this.x1.ToString() + ";" +       // 4
                this.y1.ToString() + ";" +       // 5
                this.x2.ToString() + ";" +       // 6
                this.y2.ToString() + ";" +       // 7
                this.fontName + ";" +           // 8
                this.fontSize.ToString() + ";" +   // 9
                this.fontStyle.ToString() + ";" +     // 10
                this.red.ToString() + ";" +   // 11
                this.green.ToString() + ";" +    // 12
                this.blue.ToString() + ";" +      // 13
                this.angle.ToString() + ";" +     // 14
                this.multiline.ToString() + ";" +    // 15
                this.text + ";"  // 16
                );
        }
        /// <summary>   Loads the draw. </summary>
        ///
        /// <param name="s">    The string to process. </param>
        public void LoadDraw(string s)
        {
            int o = 0;
            string[] b = s.Split(new char[] { ';' });
            for (int i = 0; i < b.Length; o++, i++)
            {
                string sub = b[i];
                sub.Replace('`', ';');
                switch (o)
                {
                    case 0:     // raport
                        this.raport = sub.Trim();
                        break;
                    case 1:     // typ
                        this.typ = sub.Trim();
                        break;
                    case 2:     // numer
                        if (!int.TryParse(sub.Trim(), out this.numer))
                            this.numer = 0;
                        break;
                    case 3:     // name
                        this.name = sub.Trim();
                        break;
                    case 4:     // x1
                        if (!int.TryParse(sub.Trim(), out this.x1))
                            this.x1 = 0;
                        break;
                    case 5:     // y1
                        if (!int.TryParse(sub.Trim(), out this.y1))
                            this.y1 = 0;
                        break;
                    case 6:     // x2
                        if (!int.TryParse(sub.Trim(), out this.x2))
                            this.x2 = 0;
                        break;
                    case 7:     // y2
                        if (!int.TryParse(sub.Trim(), out this.y2))
                            this.y2 = 0;
                        break;
                    case 8:     // nazwa kroju
                        this.fontName = sub.Trim();
                        break;
                    case 9:     // fontSize 
                        if (!int.TryParse(sub.Trim(), out this.fontSize))
                            this.fontSize = 0;
                        break;
                    case 10:     // fontStyle
                        if (!int.TryParse(sub.Trim(), out this.fontStyle))
                            this.fontStyle = 0;
                        break;
                    case 11:     // R
                        if (!int.TryParse(sub.Trim(), out this.red))
                            this.red = 0;
                        break;
                    case 12:     // G
                        if (!int.TryParse(sub.Trim(), out this.green))
                            this.green = 0;
                        break;
                    case 13:     // B
                        if (!int.TryParse(sub.Trim(), out this.blue))
                            this.blue = 0;
                        break;
                    case 14:     // angle
                        if (!int.TryParse(sub.Trim(), out this.angle))
                            this.angle = 0;
                        break;
                    case 15:     // multiline
                        if (!int.TryParse(sub.Trim(), out this.multiline))
                            this.multiline = 0;
                        break;
                    case 16:     // text
                        this.text = sub.Trim();
                        break;
                }
            }

        }

        /// <summary>   Load all pages. </summary>
        ///
        /// <param name="s">    The string to process. </param>
        public void Load(string s)      // ldodanie do widoku raportu all pages of one Diag Struct
        {
            int o = 0;
            string[] b = s.Split(new char[] { ';' });
            for (int i = 0; i < b.Length; o++, i++)
            {
                string sub = b[i];
                sub.Replace('`', ';');
                switch (o)
                {
                    case 0:     // raport
                        this.raport = sub;
                        break;
                    case 1:     // typ
                        this.typ = sub;
                        break;
                    case 2:     // numer
                        this.numer = int.Parse(sub);
                        break;
                    case 3:     // name
                        this.name = sub.Trim();
                        break;
                    case 4:     // x1
                        this.x1 = int.Parse(sub);
                        break;
                    case 5:     // y1
                        this.y1 = int.Parse(sub);
                        break;
                    case 6:     // x2
                        this.x2 = int.Parse(sub);
                        break;
                    case 7:     // y2
                        this.y2 = int.Parse(sub);
                        break;
                    case 8:     // czcionka
                        this.fontName = sub.Trim();
                        break;
                    case 9:     // fontSize
                        this.fontSize = int.Parse(sub);
                        break;
                    case 10:     // fontStyle
                        this.fontStyle = int.Parse(sub);
                        break;
                    case 11:     // R
                        this.red = int.Parse(sub);
                        break;
                    case 12:     // G
                        this.green = int.Parse(sub);
                        break;
                    case 13:     // B
                        this.blue = int.Parse(sub);
                        break;
                    case 14:     // angle
                        this.angle = int.Parse(sub);
                        break;
                    case 15:     // multiline
                        this.multiline = int.Parse(sub);
                        break;
                    case 16:     // text
                        this.text = sub.Trim();
                        break;
                }
            }
        }
    }
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    /// <summary>   My link. </summary>
    ////////////////////////////////////////////////////////////////////////////////////////////////////
    public struct MyLink
    {
        /// <summary>
        /// Link layout: two object numbers and names, then the corners of boxes A and B, line
        /// style, end points, and the arrowhead point. The order differs from MyDiag, so the
        /// readers here do not apply to MyDiag records.
        /// </summary>
        public string raport;        // raport na ekranie (Ctrl)
        public string typ;           // rodzaj obiaktu graficznego (diag,txt,pole tesktowe)
        public int numerA;            // numer obiektu A graficznego (left-> right)
        public int numerB;            // numer obiektu B graficznego
        public string nameA;
        public string nameB;
        public int Ax1;               // współrzędne obiektu A
        public int Ay1;
        public int Ax2;
        public int Ay2;
        public int Bx1;               // współrzędne obiektu B
        public int By1;
        public int Bx2;
        public int By2;
        public int width;           // szerokość linii
        public int red;            // kolory linii
        public int green;
        public int blue;

        public int Ax;
        public int Ay;
        public int Bx;
        public int By;
        //
        public int BxGrot;
        public int ByGrot;
        /// <summary>
        /// Sets the defaults of a new link: width 0 and all coordinates 0.
        /// </summary>
        public void Init()
        {
            this.raport = "";        // raport na ekranie (Ctrl)
            this.typ = "LINK";           // rodzaj obiaktu graficznego (diag,txt,pole tesktowe)
            this.numerA = 0;            // numer obiektu graficznego
            this.numerB = 0;            // numer obiektu graficznego
            this.nameA = "";
            this.nameB = "";
            this.Ax1 = 0;               // współrzędne obiektu A
            this.Ay1 = 0;
            this.Ax2 = 0;
            this.Ay2 = 0;
            this.Bx1 = 0;               // współrzędne obiektu B
            this.By1 = 0;
            this.Bx2 = 0;
            this.By2 = 0;
            this.width = 0;           // szerokość linii
            this.red = 0;            // kolory linii
            this.green = 0;
            this.blue = 0;

            this.Ax = 0;
            this.Ay = 0;
            this.Bx = 0;
            this.By = 0;

            this.BxGrot = 0;
            this.ByGrot = 0;
        }
        /// <summary>
        /// Writes 24 fields, 0 to 23, each ending with a semicolon. nameA and nameB must not
        /// contain a semicolon, or every coordinate after them is read from the wrong position.
        /// </summary>
        public override string ToString() // konwersja do serializacji struktury
        {
            return (this.raport + ";" +          // 0
                this.typ + ";" +                 // 1
                this.numerA.ToString() + ";" +    // 2
                this.numerB.ToString() + ";" +    // 3
                this.nameA + ";" +               // 4
                this.nameB + ";" +               // 5
                this.Ax1.ToString() + ";" +       // 6
                this.Ay1.ToString() + ";" +       // 7
                this.Ax2.ToString() + ";" +       // 8
                this.Ay2.ToString() + ";" +       // 9
                this.Bx1.ToString() + ";" +       // 10
                this.By1.ToString() + ";" +       // 11
                this.Bx2.ToString() + ";" +       // 12
                this.By2.ToString() + ";" +       // 13
                this.width.ToString() + ";" +      // 14
                this.red.ToString() + ";" +     // 15
                this.green.ToString() + ";" +   // 16
                this.blue.ToString() + ";" +    // 17

                this.Ax.ToString() + ";" +       // 18
                this.Ay.ToString() + ";" +       // 19
                this.Bx.ToString() + ";" +       // 20
                this.By.ToString() + ";" +       // 21
                this.BxGrot.ToString() + ";" +       // 22
                this.ByGrot.ToString() + ";"       // 23
                );
        }
        /// <summary>
        /// Lenient reader for the layout above. Unparsable numbers become 0, except width, which
        /// becomes 1. A short record keeps the previous values of the fields it lacks.
        /// </summary>
        public void LoadDraw(string s)
        {
            int o = 0;
            string[] b = s.Split(new char[] { ';' });
            for (int i = 0; i < b.Length; o++, i++)
            {
                string sub = b[i];
                sub.Replace('`', ';');
                switch (o)
                {
                    case 0:     // raport
                        this.raport = sub.Trim();
                        break;
                    case 1:     // typ
                        this.typ = sub.Trim();
                        break;
                    case 2:     // numerA
                        if (!int.TryParse(sub.Trim(), out this.numerA))
                            this.numerA = 0;
                        break;
                    case 3:     // numerB
                        if (!int.TryParse(sub.Trim(), out this.numerB))
                            this.numerB = 0;
                        break;
                    case 4:     // nameA
                        this.nameA = sub.Trim();
                        break;
                    case 5:     // nameB
                        this.nameB = sub.Trim();
                        break;
                    case 6:     // Ax1
                        if (!int.TryParse(sub.Trim(), out this.Ax1))
                            this.Ax1 = 0;
                        break;
                    case 7:     // Ay1
                        if (!int.TryParse(sub.Trim(), out this.Ay1))
                            this.Ay1 = 0;
                        break;
                    case 8:     // Ax2
                        if (!int.TryParse(sub.Trim(), out this.Ax2))
                            this.Ax2 = 0;
                        break;
                    case 9:     // Ay2
                        if (!int.TryParse(sub.Trim(), out this.Ay2))
                            this.Ay2 = 0;
                        break;
                    case 10:     // Bx1
                        if (!int.TryParse(sub.Trim(), out this.Bx1))
                            this.Bx1 = 0;
                        break;
                    case 11:     // By1
                        if (!int.TryParse(sub.Trim(), out this.By1))
                            this.By1 = 0;
                        break;
                    case 12:     // Bx2
                        if (!int.TryParse(sub.Trim(), out this.Bx2))
                            this.Bx2 = 0;
                        break;
                    case 13:     // By2
                        if (!int.TryParse(sub.Trim(), out this.By2))
                            this.By2 = 0;
                        break;
                    case 14:     // szerokość linii
                        if (!int.TryParse(sub.Trim(), out this.width))
                            this.width = 1;
                        break;
                    case 15:     // R
                        if (!int.TryParse(sub.Trim(), out this.red))
                            this.red = 0;
                        break;
                    case 16:     // G
                        if (!int.TryParse(sub.Trim(), out this.green))
                            this.green = 0;
                        break;
                    case 17:     // B
                        if (!int.TryParse(sub.Trim(), out this.blue))
                            this.blue = 0;
                        break;
                    case 18:     // Ax
                        if (!int.TryParse(sub.Trim(), out this.Ax))
                            this.Ax = 0;
                        break;
                    case 19:     // Ay
                        if (!int.TryParse(sub.Trim(), out this.Ay))
                            this.Ay = 0;
                        break;
                    case 20:     // Bx
                        if (!int.TryParse(sub.Trim(), out this.Bx))
                            this.Bx = 0;
                        break;
                    case 21:     // By
                        if (!int.TryParse(sub.Trim(), out this.By))
                            this.By = 0;
                        break;
                    case 22:     // BxGrot
                        if (!int.TryParse(sub.Trim(), out this.BxGrot))
                            this.BxGrot = 0;
                        break;
                    case 23:     // ByGrot
                        if (!int.TryParse(sub.Trim(), out this.ByGrot))
                            this.ByGrot = 0;
                        break;
                }
            }
        }
        /// <summary>
        /// Strict reader. int.Parse throws on any empty or non-numeric coordinate, and fields
        /// already read stay assigned. raport and typ are not trimmed here.
        /// </summary>
        public void Load(string s)      // ldodanie do widoku raportu all pages of one Diag Struct
        {
            int o = 0;
            string[] b = s.Split(new char[] { ';' });
            for (int i = 0; i < b.Length; o++, i++)
            {
                string sub = b[i];
                sub.Replace('`', ';');
                switch (o)
                {
                    case 0:     // raport
                        this.raport = sub;
                        break;
                    case 1:     // typ
                        this.typ = sub;
                        break;
                    case 2:     // numerA
                        this.numerA = int.Parse(sub);
                        break;
                    case 3:     // numerB
                        this.numerB = int.Parse(sub);
                        break;
                    case 4:     // nameA
                        this.nameA = sub.Trim();
                        break;
                    case 5:     // nameB
                        this.nameB = sub.Trim();
                        break;
                    case 6:     // Ax1
                        this.Ax1 = int.Parse(sub);
                        break;
                    case 7:     // Ay1
                        this.Ay1 = int.Parse(sub);
                        break;
                    case 8:     // Ax2
                        this.Ax2 = int.Parse(sub);
                        break;
                    case 9:     // Ay2
                        this.Ay2 = int.Parse(sub);
                        break;
                    case 10:     // Bx1
                        this.Bx1 = int.Parse(sub);
                        break;
                    case 11:     // By1
                        this.By1 = int.Parse(sub);
                        break;
                    case 12:     // Bx2
                        this.Bx2 = int.Parse(sub);
                        break;
                    case 13:     // By2
                        this.By2 = int.Parse(sub);
                        break;
                    case 14:     // szerokość linii
                        this.width = int.Parse(sub);
                        break;
                    case 15:     // R
                        this.red = int.Parse(sub);
                        break;
                    case 16:     // G
                        this.green = int.Parse(sub);
                        break;
                    case 17:     // B
                        this.blue = int.Parse(sub);
                        break;
                    case 18:     // Ax
                        this.Ax = int.Parse(sub);
                        break;
                    case 19:     // Ay
                        this.Ay = int.Parse(sub);
                        break;
                    case 20:     // Bx
                        this.Bx = int.Parse(sub);
                        break;
                    case 21:     // By
                        this.By = int.Parse(sub);
                        break;
                    case 22:     // BxGrot
                        this.BxGrot = int.Parse(sub);
                        break;
                    case 23:     // ByGrot
                        this.ByGrot = int.Parse(sub);
                        break;
                }
            }
        }
    }
}
