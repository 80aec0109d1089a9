/*
 * Turns a decimal amount into words followed by a currency word, in Polish unless an English,
 * German, French or Russian code is given. Slownie splits the amount into whole units and
 * hundredths. tekst breaks the whole part into three-digit groups, spells each through tysiac and
 * adds the group word; zloty adds the unit word, and the hundredths are written as digits over
 * 100. SlownieW reuses that text and swaps the currency words for caller-given ones. Each call
 * first runs Slownie_lang, which repoints the shared table fields and LANG, so these always
 * reflect the latest call.
 */
using System;
using System.Text.RegularExpressions;

namespace  Eden.Src.Algors
{
  public class Slowniezl 
  {
    /// <summary>
    /// Peels off the units, tens and hundreds digits of n and leaves the rest in n1000; 12345 gives
    /// n1=5, n10=4, n100=3, n1000=12. Callers pass non-negative values, which keeps each digit in
    /// 0..9 for the table lookups.
    /// </summary>
    private void split(
                        long n, 
                        out long n1,
                        out long n10,
                        out long n100,
                        out long n1000)
  
    {
      n1= n % 10;
      n = n / 10;
      n10 = n % 10;
      n = n / 10;
      n100 = n % 10;
      n = n / 10;
      n1000 = n;
    }

    /// <summary>
    /// Spells only the lowest three digits of n and ignores the rest, so tekst can pass a whole
    /// quotient; each word is followed by a space. In Polish, 315 gives "trzysta piętnaście " and
    /// 342 gives "trzysta czterdzieści dwa ".
    /// </summary>
    private string tysiac(long n)
    {
      long n1,n10,n100,n1000;
      split(n,out n1, out n10, out n100, out n1000);
      string ret = "";
      if (!n100.Equals(0))
      {
        ret = ret + setki[n100] + " ";
      }
      // Tens words are added only from 20 up, since 10 to 19 are whole entries of jednosci. German
      // puts the unit first in one compound, so 21 gives "einundzwanzig ".
      if (n10 >= 2)
      {
        if (LANG == "GER")
        {
          ret = ret + ger_jednoscid[n1] + dziesiatki[n10] + " ";
        }
        else
        {
          ret = ret + dziesiatki[n10] + " ";
        }
      }
      // n is rebuilt from the last two digits alone: 315 becomes 15 and takes the teen entry, and
      // 340 becomes 40.
      n = n1 + 10 * n10;

      if (!n.Equals(0))
        {
          // Below 20, one entry covers the whole pair. A round ten adds the empty jednosci[0],
          // because the tens word is already written. Otherwise the unit follows the tens word,
          // except in German, where the compound already holds it.
          if (n < 20)
          {
            ret = ret + jednosci[n] + " ";
          }
          else if (n % 10 == 0)
          {
            ret += jednosci[n1]; 
          }
          else {
            if (!((n10>=2) && (LANG=="GER")))
            {
              ret = ret + jednosci[n1] + " ";
            }
          }
        }
     
      return ret;
    }
    /// <summary>
    /// Spells a non-negative whole number by three-digit groups, largest first. split(n) yields the
    /// units group and n1000eB = n/1000. When that exceeds 999, n4 = n/1,000,000 is split into the
    /// millions group and n1000ee, the billions, of which tysiac spells the last three digits. In
    /// Polish, 1,234,567 gives "jeden milion dwieście trzydzieści cztery tysiące pięćset
    /// sześćdziesiąt siedem ".
    /// </summary>
    private string tekst(long n)
    {
    long n1ee,n10ee,n100ee,n1000ee;
    long n1eM,n10eM,n100eM,n1000eM;
    long n1eB,n10eB,n100eB,n1000eB;
    string ret = "";

      split(n,out n1eB,out n10eB,out n100eB,out n1000eB);

      if (n1000eB > 999)
      {
        long n4 = n1000eB / 1000;
        split(n4, out n1ee, out n10ee, out n100ee, out n1000ee);
        if (n1000ee > 0)
        {
          split(n1000ee, out n1eM, out n10eM, out n100eM, out n1000eM);
        
          ret += tysiac(n1000ee);
          // Polish billions use these rules: a tens digit of 1 takes miliardów, exactly 1 takes
          // miliard, and a trailing 1 otherwise (21, 31) takes miliardów. The rest index miliardy
          // by the units digit, so 2 to 4 give miliardy and the others miliardów. Other languages
          // use the units digit alone.
          if (LANG == "PLN")
          {
            if (n10eM == 1) ret += "miliardów ";
            else if (n1000ee == 1) ret += "miliard ";
            else if (n1eM == 1) ret += "miliardów ";
            else ret = ret + miliardy[n1eM] + " ";
          }
          else
            ret = ret + miliardy[n1eM] + " ";
        }

        ret += tysiac(n1ee + 10 * n10ee + 100 * n100ee);
        // The millions word is added only for a non-zero millions group, with the same Polish rule
        // as billions. Other languages use miliony[units digit], except that a group ending in 1
        // but not equal to 1 takes entry 0.
        if (LANG == "PLN" && n4 % 1000 != 0)
        {
          if (n10ee == 1) ret += "milionów ";
          else if (n4 % 1000 == 1) ret += "milion ";
          else if (n1ee == 1) ret += "milionów ";
          else ret = ret + miliony[n1ee] + " ";
        }
        else if (n4 % 1000 != 0)
          ret = ret + miliony[n1ee == 1 && n4 % 1000 != 1 ? 0 : n1ee] + " ";
      }

      long thousands = n1000eB % 1000;
      ret += tysiac(n1000eB);
      if (LANG == "PLN")
      {
        // Polish thousands follow these rules: 10 to 19 in the last two digits take tysięcy, and a
        // last digit 1 other than exactly 1 takes tysięcy, so 21 gives "dwadzieścia jeden tysięcy
        // ". Otherwise tysiace[last digit] gives tysiąc for 1, tysiące for 2 to 4 and tysięcy for
        // the rest. A zero group adds no word.
        if (thousands % 100 >= 10 && thousands % 100 < 20)
          ret += "tysięcy ";
        else if (!thousands.Equals(0))
          {
            if (thousands % 10 == 1 && !thousands.Equals(1))
              ret += "tysięcy ";
            else
              ret = ret + tysiace[thousands % 10] + " ";
          }
      }
      else if (!thousands.Equals(0))
        ret = ret + tysiace[thousands % 10] + " ";

      ret += tysiac(n1eB + 10 * n10eB + 100 * n100eB);
      return ret;
    }

    /// <summary>
    /// Picks the unit word from the whole amount n. Last two digits of 10 to 19 give "złotych ",
    /// exactly 1 gives "złoty", and anything else gives zlote[last digit]: 22 gives "złote", while
    /// 25 and 112 give "złotych". The first two cases are Polish literals in every language, and
    /// zero gives an empty string.
    /// </summary>
    private string zloty(long n)
    {
      if (n.Equals(0))
      {
        return "";
      }
      long n100=n%100;
      if ((n >= 10 && n < 20) || (n100 >= 10 && n100 < 20))
      {
        return "złotych ";
      }
      if (n.Equals(1))
      {
        return "złoty";
      }
      return zlote[n % 10];
    }
    /// <summary>
    /// Chooses the word for a hundredths count of 0 to 99. Only 10 to 19 count as teens here: 1
    /// gives "grosz", 12 "groszy", 22 grosze[2], and 0 an empty string.
    /// </summary>
    private string grosz(long n)
    {
      if (n.Equals(0))
      {
        return "";
      }
      if (n >= 10 && n < 20)
      {
        return "groszy";
      }
      if (n.Equals(1))
      {
        return "grosz";
      }
      return grosze[n % 10];
    }

    public string Slownie(decimal d)
    {
      return Slownie(d, "PLN");
    }

    /// <summary>
    /// lang is cut to three characters, so "PLN-x" acts as "PLN"; a null lang throws at the Length
    /// check.
    /// </summary>
    public string Slownie(decimal d, string lang)
    {
      if (lang.Length > 3)
        lang = lang.Substring(0, 3);
      Slownie_lang(d, lang);
      bool ujemna = false;

      if (d < 0)
      {
        ujemna = true;
        d = Math.Abs(d);
      }

      // The casts truncate toward zero, so 12.349 gives n1=12 and gr=34: hundredths are cut, not
      // rounded. An amount beyond the long range makes the decimal-to-long cast throw
      // OverflowException.
      long n1 = (long)d;
      long gr = (long)((d - n1) * 100);
      if (gr.Equals(100))
      {
        gr = 0;
        n1++;
      }
      string txt = "";
      // A zero whole part gives the fixed " zero złotych " in Polish whatever the language;
      // SlownieW later replaces "złotych" and trims the zero.
      if (!n1.Equals(0))
        txt = txt + tekst(n1) + zloty(n1) + " ";
      else
        txt += " zero złotych ";

      // Hundredths appear as unpadded digits, so 1.50 gives "jeden złoty  50/100" and 1.05 gives
      // "jeden złoty  5/100"; a negative amount gets "minus " in front.
      if (!gr.Equals(0))
        txt = txt + " " + gr.ToString() + "/100";

      if (ujemna)
        return "minus " + txt;

      return txt;
    }
    /// <summary>
    /// With empty names, the currency words are removed and only the number and hundredths remain.
    /// </summary>
    public string SlownieW(decimal d)
    {
      return SlownieW(d, "", "");
    }
    public string SlownieW(decimal d, string waluta1, string waluta2)
    {
      return SlownieW(d, waluta1, waluta2, "PLN");
    }

    /// <summary>
    /// DER and ENG are taken as aliases for GER and ANG. For example, Polish 21.50 with "EUR" gives
    /// "dwadzieścia jeden EUR  50/100": the part "dwadzieścia jeden " is cut off, "złotych" in the
    /// rest is swapped, and the parts are joined and trimmed.
    /// </summary>
    public string SlownieW(decimal d, string waluta1, string waluta2, string lang)
    {
      if (lang.Length > 3)
        lang = lang.Substring(0, 3);
      if (lang == "DER")
        lang = "GER";
      if (lang == "ENG")
        lang = "ANG";
     

      string txt = Slownie(d, lang);
      // The spelled number is kept apart, so only the currency part that follows it is replaced.
      long n1 = (long)Math.Abs(d);
      // start is the length of the spelled number, found by spelling n1 again with the same
      // tables, plus "minus " for negatives. A zero whole part adds nothing, so the fixed zero
      // text stays in the edited part.
      int start = (d < 0 ? "minus ".Length : 0) + (n1.Equals(0) ? 0 : tekst(n1).Length);
      string liczba = txt.Substring(0, start);
      txt = txt.Substring(start);
      foreach (string z in zlote)
      {
        txt = zamienSlowo(txt, z, waluta1);
      }
      // The Polish literals that zloty and the zero case write in every language are then replaced
      // plainly, so 12 or 0 in another language also lose "złotych".
      if (waluta1 != null)
      {
        txt = txt.Replace("złotych", waluta1);
        txt = txt.Replace("złote", waluta1);
        txt = txt.Replace("złoty", waluta1);
      }
      // Hundredths words are replaced by plain substring match, and a null waluta2 removes them;
      // grosze and groszy are swapped only for a non-empty waluta2.
      foreach (string z in grosze)
      {
        txt = txt.Replace(z, waluta2);
      }
      if (!string.IsNullOrEmpty(waluta2))
      {
        txt = txt.Replace("grosze", waluta2);
        txt = txt.Replace("groszy", waluta2);
      }
      txt = liczba + txt;
      // A trailing "zero" is cut after trimming, so 0.00 with empty names gives an empty string,
      // while 0.12 keeps "zero" before its 12/100.
      txt = txt.Trim();
      if (txt.EndsWith("zero"))
        txt = txt.Substring(0, txt.Length - 4);

      return txt;
    }

    /// <summary>
    /// Replaces slowo in txt only where it stands as a whole word.
    /// </summary>
    private static string zamienSlowo(string txt, string slowo, string nowe)
    {
      // Escape makes the word match literally, and the lookarounds reject a letter, digit or
      // underscore on either side. The evaluator inserts nowe as plain text, so a "$" in it is not
      // read as a group reference.
      return Regex.Replace(txt, @"(?<!\w)" + Regex.Escape(slowo) + @"(?!\w)", m => nowe ?? "");
    }

    /// <summary>
    /// Any code other than ANG, GER, FRA or RUS, including lower case, falls back to the Polish
    /// tables. LANG keeps the code itself, and tekst tests for "PLN" exactly, so a fallback code
    /// such as "POL" gets Polish words with the per-digit group words.
    /// </summary>
    private void Slownie_lang(decimal d, string _lang)
    {
      LANG = _lang;
      string lang = _lang;
      if (lang.Length > 3)
        lang = lang.Substring(0, 3);
      if (lang == "ANG")
      {
        jednosci = ang_jednosci;
        dziesiatki = ang_dziesiatki;
        setki = ang_setki;
        tysiace = ang_tysiace;
        miliony = ang_miliony;
        miliardy = ang_miliardy;
        zlote = ang_zlote;
        grosze = ang_grosze;
        return;
      }
      if (lang == "GER")
      {
        jednosci = ger_jednosci;
        dziesiatki = ger_dziesiatki;
        setki = ger_setki;
        tysiace = ger_tysiace;
        miliony = ger_miliony;
        miliardy = ger_miliardy;
        zlote = ger_zlote;
        grosze = ger_grosze;
        return;
      }
       if (lang == "FRA")
      {
        jednosci = fra_jednosci;
        dziesiatki = fra_dziesiatki;
        setki = fra_setki;
        tysiace = fra_tysiace;
        miliony = fra_miliony;
        miliardy = fra_miliardy;
        zlote = fra_zlote;
        grosze = fra_grosze;
        return;
      }
       if (lang == "RUS")
       {
         jednosci = rus_jednosci;
         dziesiatki = rus_dziesiatki;
         setki = rus_setki;
         tysiace = rus_tysiace;
         miliony = rus_miliony;
         miliardy = rus_miliardy;
         zlote = rus_zlote;
         grosze = rus_grosze;
         return;
       }

       //default to polski
       {
        
        jednosci = pln_jednosci;
        dziesiatki = pln_dziesiatki;
        setki = pln_setki;
        tysiace = pln_tysiace;
        miliony = pln_miliony;
        miliardy = pln_miliardy;
        zlote = pln_zlote;
        grosze = pln_grosze;

      }
    }
  //tablice wykorzystywane w powyzszych funkcjach
  //---------------------------------------------
  //oryginalne
    private string[] jednosci = new string [] { "",
                              "jeden","dwa","trzy","cztery","pięć","sześć",
                              "siedem","osiem","dziewięć","dziesięć",
                              "jedenaście","dwanaście","trzynaście",
                              "czternaście","piętnaście",
                              "szesnaście","siedemnaście",
                              "osiemnaście","dziewiętnaście"};
    
    /// <summary>
    /// These working tables start as Polish and are repointed by Slownie_lang. dziesiatki and setki
    /// are indexed by the tens and hundreds digit, each with an empty entry at 0.
    /// </summary>
    private string[] dziesiatki = new string [] { "","dziesięć",
                               "dwadzieścia","trzydzieści",
                               "czterdzieści","pięćdziesiąt",
                               "sześćdziesiąt","siedemdziesiąt",
                               "osiemdziesiąt", "dziewięćdziesiąt"};

    private string[] setki = new string [] { "","sto", "dwieście",
                            "trzysta", "czterysta",
                            "pięćset", "sześćset",
                            "siedemset", "osiemset",
                            "dziewięćset"};

    /// <summary>
    /// Group and currency tables hold ten entries indexed by a last digit; zloty, and tekst under
    /// PLN, settle teens and exact 1 before indexing.
    /// </summary>
    private string[] tysiace = new string [] { "tysięcy", 
                          "tysiąc", "tysiące","tysiące",
                          "tysiące","tysięcy",
                          "tysięcy","tysięcy","tysięcy",
                          "tysięcy" };
    private string[] miliony = new string [] { "milionów", 
                          "milion", "miliony", "miliony",
                          "miliony", "milionów",
                          "milionów", "milionów", "milionów",
                          "milionów" };
    private string[] miliardy = new string [] { "miliardów", 
                          "miliard", "miliardy", "miliardy",
                          "miliardy", "miliardów",
                          "miliardów", "miliardów", "miliardów", 
                          "miliardów" };

    private string[] zlote = new string [] { "złotych", 
                          "złotych", "złote", "złote",
                          "złote","złotych", 
                          "złotych", "złotych", "złotych",
                          "złotych" };

    private string[] grosze = new string [] { "groszy", 
                          "groszy", "grosze", "grosze",
                          "grosze", "groszy", 
                          "groszy", "groszy", "groszy",
                          "groszy" };

    private string[] pln_jednosci = new string [] { "",
                              "jeden","dwa","trzy","cztery","pięć","sześć",
                              "siedem","osiem","dziewięć","dziesięć",
                              "jedenaście","dwanaście","trzynaście",
                              "czternaście","piętnaście",
                              "szesnaście","siedemnaście",
                              "osiemnaście","dziewiętnaście"};
    
    private string[] pln_dziesiatki = new string [] { "","dziesięć",
                               "dwadzieścia","trzydzieści",
                               "czterdzieści","pięćdziesiąt",
                               "sześćdziesiąt","siedemdziesiąt",
                               "osiemdziesiąt", "dziewięćdziesiąt"};
    private string[] pln_setki = new string [] { "","sto", "dwieście",
                            "trzysta", "czterysta",
                            "pięćset", "sześćset",
                            "siedemset", "osiemset",
                            "dziewięćset"};
    
    private string[] pln_tysiace = new string [] { "tysięcy", 
                          "tysiąc", "tysiące","tysiące",
                          "tysiące","tysięcy",
                          "tysięcy","tysięcy","tysięcy",
                          "tysięcy" };
    private string[] pln_miliony = new string [] { "milionów", 
                          "milion", "miliony", "miliony",
                          "miliony", "milionów",
                          "milionów", "milionów", "milionów",
                          "milionów" };
    private string[] pln_miliardy = new string [] { "miliardów", 
                          "miliard", "miliardy", "miliardy",
                          "miliardy", "miliardów",
                          "miliardów", "miliardów", "miliardów", 
                          "miliardów" };

    private string[] pln_zlote = new string [] { "złotych", 
                          "złotych", "złote", "złote",
                          "złote","złotych", 
                          "złotych", "złotych", "złotych",
                          "złotych" };

    private string[] pln_grosze = new string [] { "groszy", 
                          "groszy", "grosze", "grosze",
                          "grosze", "groszy", 
                          "groszy", "groszy", "groszy",
                          "groszy" };


    private string[] ang_jednosci = new string [] { "",
                              "one","two","three","four","five","six",
                              "seven","eight","nine","ten",
                              "eleven ", " twelve ", " thirteen ",
                              " fourteen ", " fifteen ",
                              " sixteen ", " seventeen ",
                              " eighteen "," nineteen "};
    
    private string[] ang_dziesiatki = new string [] { "","ten",
                               "twenty","thirty",
                               "forty","fifty",
                               "sixty","seventy",
                               "eighty", "ninety"};

    private string[] ang_setki = new string [] { "","one hundred", "two hundred", "three hundred", "four hundred", "five hundred", "six hundred", "seven hundred", "eight hundred","nine hundred"};

    private string[] ang_tysiace = new string []  { "thousand", "thousand", "thousand", "thousand", "thousand", "thousand", "thousand", "thousand", "thousand", "thousand" };
    private string[] ang_miliony = new string [] { "million", "million", "million", "million", "million", "million", "million", "million", "million", "million" };
    private string[] ang_miliardy = new string [] { "billion", "billion", "billion", "billion", "billion", "billion", "billion", "billion", "billion", "billion" };

    private string[] ang_zlote = new string [] { "gold", "gold", "gold", "gold", "gold","gold", "gold", "gold", "gold","golden" };

    private string[] ang_grosze = new string [] { "cents", "cents", "buck","buck","buck", "cents", "cents", "cents", "cents","cents" };


    //Francusko

    private string[] fra_jednosci = new string [] { "",
                              "un","deux","trois","quatre","cinq","six",
                              "sept","huit","neuf","dix",
                              "onze ", " douze ", " treize ",
                              " quatorze ", " quinze ",
                              " seize ", " dix-sept ",
                              " dix-huit "," dix-neuf "};
    
    private string[] fra_dziesiatki = new string [] { "","dix",
                               "vingt","trente",
                               "quarante","cinquante",
                               "soixante","soixante-dix",
                               "quatre-vingt", "quatre-vingt"};

    private string[] fra_setki = new string [] { "","cents", "deux cents", "trois cents", "quatre cents", "cinq cents", "six cents", "sept cents", "huit cents","neuf cents"};

    private string[] fra_tysiace = new string []    { "mille", "mille", "mille", "mille", "mille", "mille", "mille", "mille", "mille", "mille" };
    private string[] fra_miliony = new string []    { "M", "M", "M", "M", "M", "M", "M", "M", "M", "M" };
    private string[] fra_miliardy = new string []    { "milliards", "milliard", "billion", "milliard", "billion", "milliard", "billion", "milliard", "billion", "milliards" };

    private string[] fra_zlote = new string []      { "or", "or", "or", "or", "or", "or", "or","or", "or", "or" };

    private string[] fra_grosze = new string []     { "cents", "cents", "cents", "cents", "cents", "cents", "cents", "cents", "cents", "centimes" };

    private string[] ger_jednosci = new string [] { "",
                              "eins","zwei","drei","vier","fünf","sechs",
                              "sieben","acht","neun","zehn",
                              "elf ", " zwölf ", " dreizehn ",
                              " vierzehn ", " fünfzehn ",
                              " sechzehn ", " siebzehn ",
                              " achtzehn "," neunzehn "};
    
    private string[] ger_dziesiatki = new string [] { "","zehn",
                               "zwanzig","dreißig",
                               "vierzig","fünfzig",
                               "sechzig","siebzig",
                               "achtzig", "neunzig"};

    private string[] ger_setki = new string [] { "","hundert", "zweihundert", "dreihundert", "vierhundert", "fünfhundert", "sechshundert", "siebenhundert", "achthundert","neunhundert"};

    private string[] ger_tysiace = new string []    { "tausend", "tausend", "tausend", "tausend", "tausend", "tausend", "tausend", "tausend", "tausend", "tausend" };
    private string[] ger_miliony = new string []    { "Millionen", "Million", "Millionen", "Millionen", "Millionen", "Millionen", "Millionen", "Millionen", "Millionen", "Millionen" };
    private string[] ger_miliardy = new string []    { "Milliarde", "Milliarden", "Milliarden", "Milliarden", "Milliarden", "Milliarden", "Milliarden", "Milliarden", "Milliarden", "Milliarden" };

    private string[] ger_zlote = new string []      { "gold", "gold", "gold", "gold", "gold", "gold", "gold", "gold", "gold", "golden" };

    private string[] ger_grosze = new string []     { "Cent", "Cent", "Cent", "Cent", "Cent", "Cent", "Cent", "Cent", "Cent", "Cent" };

    /// <summary>
    /// German unit prefixes indexed by units digit and joined before the tens word in tysiac; entry
    /// 0 is empty, so round tens get no prefix.
    /// </summary>
    private string[] ger_jednoscid = new string[] { "",
                              "einund","zweiund","dreiund","vierund","fünfund", "sechsund", "siebenund",
                              "achtund","neunund"};
   
    private string[] rus_jednosci = new string [] { "",
                              "один","два","три","четыре","пять","шесть",
                              "семь","восьмерка","девятка","десятка",
                              "одиннадцать ", " двенадцать ", " тринадцать ",
                              " четырнадцать ", " пятнадцать ",
                              " шестнадцать ", " семнадцать ",
                              " восемнадцать "," девятнадцать "};
    
    private string[] rus_dziesiatki = new string [] { "","десять",
                               "двадцать","тридцать",
                               "сорок","пятьдесят",
                               "шестьдесят","семьдесят",
                               "восемьдесят", "девяносто"};

    private string[] rus_setki = new string [] { "","cтo", "двecти", "триcтa", "четыреcтa", "пятьcoт", "шестьcoт", "семьcoт", "восемьcoт", "девятьcoт"};

    private string[] rus_tysiace = new string []    { "тысячи", "тысяч", "тысячи", "тысяч", "тысячи", "тысяч", "тысячи", "тысяч", "тысячи", "тысяч" };
    private string[] rus_miliony = new string []    { "Миллион", "Миллион", "Миллион", "Миллион", "Миллион", "Миллион", "Миллион", "Миллион", "Миллион", "миллион" };
    private string[] rus_miliardy = new string []    { "миллиард", "миллиарда", "миллиардов", "миллиардов", "миллиардов", "миллиардов", "миллиардов", "миллиардов", "миллиардов", "миллиардов" };

    private string[] rus_zlote = new string []      { "золото", "золото", "золото", "золото", "золото", "золото", "золото", "золото", "золото", "золотой" };

    private string[] rus_grosze = new string []     { "Копейка", "Копейка", "Копейка", "Копейка", "Копейка", "Копейка", "Копейка", "Копейка", "Копейка", "Копейка" };

    /// <summary>
    /// Set by each Slownie_lang call; tysiac tests it for "GER" and tekst for "PLN".
    /// </summary>
    private string LANG = "PLN";
  }
}
