/*
 * Declares the fixed-layout records that are copied between managed code and an unmanaged library:
 * till and cashier data, aborts, bail movements by conteinerNumber, cash in and out, shift and
 * daily reports, discounts, display text, version, status and time data, and invoice endings. None
 * of the structs has methods; each is only a memory contract. Structs default to sequential
 * layout, so the order of the fields fixes their native offsets. Every string field is a ByValTStr
 * buffer whose SizeConst includes the terminating null. Under the default Ansi character set,
 * SizeConst 9 holds at most eight characters, and a longer string is cut when it is marshaled.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Lorrerio.NFPDrv
{   
    /// <summary>
    /// Two fixed text buffers with no numeric fields, so the native record is 9 + 33 = 42 bytes
    /// with no padding.
    /// </summary>
    public struct AbortTransaction
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String tillNumber;
        /// <summary>
        /// Cashier buffers differ in size from struct to struct: 33 here, 35 in CashInOut and 40 in
        /// DateTIME. A 34-character name fits in CashInOut but is cut to 32 characters when it is
        /// copied into this struct.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String cashier;
    }

    /// <summary>
    /// Has the same field layout as BailInStorno, BailOut and BailOutStorno. They are still
    /// distinct types, so one cannot be passed where another is expected, and a change to one does
    /// not carry over to the others.
    /// </summary>
    public struct BailIn
    {
        public long amount;
        /// <summary>
        /// This int sits after an 8-byte long, so under default packing it is at offset 8 and is
        /// followed by 4 padding bytes. That places quantity at offset 16, qtty at 24, and rounds
        /// the struct up to 40 bytes.
        /// </summary>
        public int conteinerNumber;
        public long quantity;
        /// <summary>
        /// Carries the quantity again as text of up to ten characters next to the numeric quantity
        /// field. Nothing here keeps the two values in step.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public String qtty;
    }

    /// <summary>
    /// The two leading ints fill offsets 0 to 8 exactly, so quantity starts at offset 8 with no
    /// padding. That differs from BailIn, where one int forces a 4-byte gap.
    /// </summary>
    public struct BailInReceiptLine
    {
        public int bailType;
        public int number;
        public long quantity;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public String qtty;
        /// <summary>
        /// The price and value longs follow the 11-byte qtty buffer, so price is aligned up from
        /// offset 27 to offset 32.
        /// </summary>
        public long price;
        public long value;
    }

    /// <summary>
    /// Same layout and offsets as BailIn, so the same padding rules apply if a field is added or
    /// moved.
    /// </summary>
    public struct BailInStorno
    {
        public long amount;
        public int conteinerNumber;
        public long quantity;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public String qtty;
    }

    /// <summary>
    /// Same layout and offsets as BailIn.
    /// </summary>
    public struct BailOut
    {
        public long amount;
        public int conteinerNumber;
        public long quantity;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public String qtty;
    }

    /// <summary>
    /// Same layout and offsets as BailIn.
    /// </summary>
    public struct BailOutStorno
    {
        public long amount;
        public int conteinerNumber;
        public long quantity;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public String qtty;
    }

    /// <summary>
    /// Offsets under default packing: param at 0, four padding bytes, cash at 8, cashNumber at 16
    /// and cashier at 26. That ends at 61 bytes, which is rounded up to 64.
    /// </summary>
    public struct CashInOut
    {
        public int param;
        public long cash;
        /// <summary>
        /// Holds up to nine characters, one more than the cashNumber buffers of size 9 used in
        /// CashState, Cashier and DailyReport.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public String cashNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 35)]
        public String cashier;
    }

    /// <summary>
    /// A single 4-byte int; the whole request is chosen by the listed mode value.
    /// </summary>
    public struct CashInfo
    {
        public int mode;   // 0 true,
                           // 1 Any click cash (true) -  or empty click cash (false)
                           // 2 Get cash sum
    }

    /// <summary>
    /// Same buffer sizes and order as AbortTransaction; only the first field's name differs.
    /// </summary>
    public struct CashState
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String cashNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String cashier;
    }
    
    /// <summary>
    /// Puts cashier before cashNumber, the reverse of CashState. Swapping the two declarations
    /// would move both buffers and break the native layout.
    /// </summary>
    public struct Cashier
    {
        public int action;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String cashier;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String cashNumber;
    }

    /// <summary>
    /// Both buffers come first, at 0 and 33, so state is aligned from offset 42 up to 44.
    /// </summary>
    public struct CashierStatus
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String cashierName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String cashNumber;
        public int state;     // 0 - unknown
                              // 1 - inactive
                              // 2 - active  
    }

    /// <summary>
    /// Before the first long, the fields take 4 + 9 + 33 + 9 + 16×17 + 16 + 16 = 359 bytes.
    /// Alignment therefore puts income at offset 360.
    /// </summary>
    public struct ChangeReport
    {
        public int type;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String change;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String cashier;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String cashNumber;


        /// <summary>
        /// Card names map to payment methods by adding three: cardName1 is method 4 and cardName8
        /// is method 11.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String cardName1;    // Payment method 4
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String cardName2;    // Payment method 5 
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String cardName3;    // Payment method 6
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String cardName4;    // Payment method 7
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String cardName5;    // Payment method 8
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String cardName6;    // Payment method 9
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String cardName7;    // Payment method 10
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String cardName8;    // Payment method 11

        /// <summary>
        /// Cheque names map to payment methods by adding eleven: chequeName1 is method 12 and
        /// chequeName4 is method 15.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String chequeName1;  // Payment method 12
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String chequeName2;  // Payment method 13
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String chequeName3;  // Payment method 14
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String chequeName4;  // Payment method 15
        /// <summary>
        /// bonName1 breaks the numbering as method 3, while bonName2 to bonName4 map by adding
        /// fourteen. Field position therefore cannot be used to compute a method number.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String bonName1;     // Payment method 3
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String bonName2;     // Payment method 16
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String bonName3;     // Payment method 17
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String bonName4;     // Payment method 18




        /// <summary>
        /// Each of begin and end holds up to fifteen characters of text.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String begin;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String end;
        public long income;
        public long cash;
        /// <summary>
        /// The amount fields follow the same card, cheque and bon order as the name fields above,
        /// not the payment method numbering.
        /// </summary>
        public long card1;
        public long card2;
        public long card3;
        public long card4;
        public long card5;
        public long card6;
        public long card7;
        public long card8;
        public long cheque1;
        public long cheque2;
        public long cheque3;
        public long cheque4;
        public long bon1;
        public long bon2;
        public long bon3;
        public long bon4;
        //in/out
        public long cashIn;
        /// <summary>
        /// containersIn and containersOut are interleaved with the cash fields. Keep this in/out
        /// order as declared, because each long's offset depends on it.
        /// </summary>
        public long containersIn;
        public long cashOut;
        public long containersOut;
        //
        public long cashState;
        /// <summary>
        /// Each count is text of at most five characters, so the largest count written in digits is
        /// 99999. ChangeReport2 uses ten-byte buffers for its counts.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public String receiptQuantity;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public String abortQuantity;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
        public String stornoQuantity;
    }

    /// <summary>
    /// Grouped as blocks: 20 ints, header text, 16 payment method names, 32 bail-in names, 32
    /// bail-out names, then totals, per-slot amounts and counts. The slots are separate numbered
    /// fields rather than arrays, so code that walks them must name each one.
    /// </summary>
    public struct ChangeReport2
    {
        public int bailInCount;
        public int bailOutCount;
        public int paymentMethodsCount;
        public int fCash;
        /// <summary>
        /// Sixteen ints paired by number with paymentMethodName1 to 16 and paymentMethod1 to 16.
        /// With the four leading ints, the int block ends at offset 80.
        /// </summary>
        public int paymentType1;
        public int paymentType2;
        public int paymentType3;
        public int paymentType4;
        public int paymentType5;
        public int paymentType6;
        public int paymentType7;
        public int paymentType8;
        public int paymentType9;
        public int paymentType10;
        public int paymentType11;
        public int paymentType12;
        public int paymentType13;
        public int paymentType14;
        public int paymentType15;
        public int paymentType16;
        /// <summary>
        /// The header text runs from offset 80 to 163: change, tillNumber and cashier, then begin
        /// and end.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String change;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String tillNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String cashier;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String begin;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public String end;
        /// <summary>
        /// Sixteen names of seventeen bytes take 16 × 17 = 272 bytes, the same total as the card,
        /// cheque and bon names in ChangeReport. Each name holds up to sixteen characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName5;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName7;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName8;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName9;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName10;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName11;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName12;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName13;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName14;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName15;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 17)]
        public String paymentMethodName16;     // 16
        /// <summary>
        /// Thirty-two bail-in names of twenty-five bytes take 32 × 25 = 800 bytes. Each name holds
        /// up to twenty-four characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName5;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName7;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName8;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName9;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName10;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName11;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName12;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName13;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName14;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName15;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName16;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName17;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName18;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName19;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName20;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName21;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName22;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName23;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName24;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName25;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName26;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName27;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName28;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName29;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName30;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName31;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailInName32;
        /// <summary>
        /// Another 800-byte block of bail-out names. It ends the text section at offset 2035.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName3;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName4;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName5;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName6;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName7;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName8;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName9;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName10;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName11;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName12;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName13;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName14;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName15;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName16;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName17;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName18;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName19;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName20;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName21;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName22;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName23;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName24;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName25;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName26;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName27;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName28;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName29;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName30;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName31;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public String bailOutName32;

        /// <summary>
        /// Alignment moves the first long up from offset 2035 to 2040. Inserting or resizing any
        /// earlier field changes this gap and every offset after it.
        /// </summary>
        public long income;
        public long cash;
        public long payment;    // Payment total
        public long outcome;
        public long payout;
        /// <summary>
        /// Sixteen amounts in the same numbered order as paymentType and paymentMethodName.
        /// </summary>
        public long paymentMethod1;
        public long paymentMethod2;
        public long paymentMethod3;
        public long paymentMethod4;
        public long paymentMethod5;
        public long paymentMethod6;
        public long paymentMethod7;
        public long paymentMethod8;
        public long paymentMethod9;
        public long paymentMethod10;
        public long paymentMethod11;
        public long paymentMethod12;
        public long paymentMethod13;
        public long paymentMethod14;
        public long paymentMethod15;
        public long paymentMethod16;
        /// <summary>
        /// bailInSum comes before the 32 per-slot bail-in amounts, so bailIn1 is the second long of
        /// this group.
        /// </summary>
        public long bailInSum;
        public long bailIn1;
        public long bailIn2;
        public long bailIn3;
        public long bailIn4;
        public long bailIn5;
        public long bailIn6;
        public long bailIn7;
        public long bailIn8;
        public long bailIn9;
        public long bailIn10;
        public long bailIn11;
        public long bailIn12;
        public long bailIn13;
        public long bailIn14;
        public long bailIn15;
        public long bailIn16;
        public long bailIn17;
        public long bailIn18;
        public long bailIn19;
        public long bailIn20;
        public long bailIn21;
        public long bailIn22;
        public long bailIn23;
        public long bailIn24;
        public long bailIn25;
        public long bailIn26;
        public long bailIn27;
        public long bailIn28;
        public long bailIn29;
        public long bailIn30;
        public long bailIn31;
        public long bailIn32;

        /// <summary>
        /// bailOutSum likewise comes before its 32 per-slot amounts.
        /// </summary>
        public long bailOutSum;
        public long bailOut1;
        public long bailOut2;
        public long bailOut3;
        public long bailOut4;
        public long bailOut5;
        public long bailOut6;
        public long bailOut7;
        public long bailOut8;
        public long bailOut9;
        public long bailOut10;
        public long bailOut11;
        public long bailOut12;
        public long bailOut13;
        public long bailOut14;
        public long bailOut15;
        public long bailOut16;
        public long bailOut17;
        public long bailOut18;
        public long bailOut19;
        public long bailOut20;
        public long bailOut21;
        public long bailOut22;
        public long bailOut23;
        public long bailOut24;
        public long bailOut25;
        public long bailOut26;
        public long bailOut27;
        public long bailOut28;
        public long bailOut29;
        public long bailOut30;
        public long bailOut31;
        public long bailOut32;
		
		/// <summary>
		/// A long, unlike ChangeReport's cashState, though it sits in the same place after the
		/// movement totals.
		/// </summary>
		public long tillStatus;

        /// <summary>
        /// Each count holds up to nine characters of text, against five in ChangeReport.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public String receiptCount;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public String receiptAbortCount;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public String stornoCount;
    }

    /// <summary>
    /// portName holds up to 99 characters; infoType is at offset 0 and the buffer at offset 4.
    /// </summary>
    public struct CommunicationPort
    {
        public int infoType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public String portName;
    }

    /// <summary>
    /// Sixteen ints with no padding, 64 bytes in all; the native side fills them in declaration
    /// order.
    /// </summary>
    public struct DLE2Status
    {
        public int lastError;                       // Path 3.9.1
        public int lastPrintoutNr;      
        public int lastReceiptNr;
        public int noPossibilityToProcessOrders;
        public int printerDuringDailyReport;
        public int syncVerificationOfTheCopyE;
        public int printerWaitsForInteractionWithTheUser;
        public int printerInMenu;
        public int paperOut;
        public int printMechanismError;
        public int openPrinterCover;
        public int lastCommandError;
        public int transactionMode;
        public int additionalLinesInReceiptMode;
        public int duringPrinting;
        public int endingPaper;
    }

    /// <summary>
    /// The flags do not share one polarity: isOnline is 1 when all is well, while isPaperOut,
    /// isPrinterErr and isComm are 1 when something is wrong. A check that treats any 1 as a fault
    /// would misread isOnline.
    /// </summary>
    public struct DLEStatus
    {
        public int isOnline;      // Return:   0 - printer not online
                                //           1 - printer online
        public int isPaperOut;    // Return:   0 - there is paper,
                                  //           1 - no paper
        public int isPrinterErr;  // Return:   0 - no printer error, 
                                  //           1 - printer error
        public int isComm;        // Return:   0 - communication working properly,
                                  //           1 - communication error occurred
    }

    /// <summary>
    /// The date parts are text of at most two characters each. A four-character year would be cut
    /// to its first two characters.
    /// </summary>
    public struct DailyReport
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public String year;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public String month;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public String day;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String cashNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public String cashier;
    }
    
    /// <summary>
    /// The date and time parts are ints here, unlike DailyReport. cashNumber holds nine characters
    /// and cashier holds 39.
    /// </summary>
    public struct DateTIME
    {
        public int year;
        public int month;
        public int day;
        public int hour;
        public int minute;
        public int second;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public String cashNumber;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 40)] // API error
        public String cashier;
    }

    /// <summary>
    /// Seven ints with no text, 28 bytes, with no padding.
    /// </summary>
    public struct DeviceTIME
    {
        public int year;
        public int month;
        public int day;
        public int hour;
        public int minute;
        public int second;
        public int constValue;      // Const value
    }

    /// <summary>
    /// Three ints take 12 bytes, so sales is aligned to offset 16 after four padding bytes.
    /// discountDescription holds up to twenty characters.
    /// </summary>
    public struct DiscountOrMarkupToPTU
    {
        public int     PTUNumber;
        public int     discountType;
        public int     discountNumber;
        public long    sales;
        public long    discount;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public String discountDescription;
    }

    /// <summary>
    /// Two ints fill eight bytes, so subtotal starts at offset 8 with no padding. This is the one
    /// layout difference from DiscountOrMarkupToPTU apart from the PTU number.
    /// </summary>
    public struct DiscountOrMarkupToSubtotal
    {
        public int     discountType;
        public int     discountNumber;
        public long    subtotal;
        public long    discount;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public String discountDescription;
    }

    /// <summary>
    /// discountName runs from offset 4 to 25, so value is aligned up to offset 32. The record is 40
    /// bytes.
    /// </summary>
    public struct DiscountOrMarkupToTransaction
    {
        public int discountType;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 21)]
        public String discountName;
        public long value;
    }
    
    /// <summary>
    /// text holds up to 499 characters after the 4-byte action.
    /// </summary>
    public struct DisplayCONTROL
    {
        public int action;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 500)]
        public String text;
    }

    /// <summary>
    /// LibVersion sits at offset 100, directly after the name buffer, because 100 is already a
    /// multiple of four.
    /// </summary>
    public struct DrvVersion
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public String LibName;
        public int LibVersion;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
        public String FullVersion;
    }

    /// <summary>
    /// Every field is declared as int. The True and False values described below arrive as numbers,
    /// not as bool.
    /// </summary>
    public struct ENQStatus
    {
        public int printerMode;             // 0001b - Registration in progress
                                            // 0002b - Transaction in progress
                                            // 0010b - Intervention required
                                            // 0020b - Mode E
                                            // 0040b - Mode D
                                            // 0080b - Mode P

        public int lastCommandOK;           // If result is false then printer in intervention mode ,
                                            // intervention is required in the printer, no paper, no receipt, etc.

        public int transactionMode;         // True - Fiscal document in progress
                                            // False - Non-fiscal document or document not in progress

        public int lastTransactionOK;       // True  - Last transaction message OK,
                                            // False - Last transaction message not correct             
    }

    /// <summary>
    /// Seven ints come first, taking 28 bytes. The text buffers then follow, up to offset 28 + 9 +
    /// 3×61 + 30 + 2×41 = 362.
    /// </summary>
    public struct EndInvoice
    {	
        public int action;
        public int discount;
        public int numberOfLinesFooter;
        public int discountType;
        public int wordPaid;
        public int receiverSettings;
        public int senderSettings;
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public String code;
        
        /// <summary>
        /// Each footer line holds up to sixty characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String line1;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String line2;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 61)]
        public String line3;
		
        /// <summary>
        /// paid holds up to twenty-nine characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 30)]             
        public String paid;       

        /// <summary>
        /// Each name holds up to forty characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public String receiverName;   // At Performer Name
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public String senderName;     // Accepted by Name

        /// <summary>
        /// The longs after the text block start at offset 368, aligned up from 362. discountValue
        /// is an int, not a long like payment and total.
        /// </summary>
        public long payment;
        public long total;
        public int discountValue;
    }
}
