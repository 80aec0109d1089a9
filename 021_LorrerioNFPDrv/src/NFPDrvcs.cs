using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace Lorrerio.NFPDrv
{
    /// <summary>
    /// Native image of the receipt-closing request. It has no StructLayout attribute, so the
    /// marshaler lays the fields out sequentially in declaration order with the default Ansi
    /// character set. Reordering, inserting, removing or resizing any field shifts the offset of
    /// every later field that the native driver reads.
    /// </summary>
    public struct EndReceiptWithPaymentMethods2
    {

        /// <summary>
        /// 32-bit native int. The int fields from here to paymentMethodType16 form a block of
        /// 4-byte values that comes before all the string buffers.
        /// </summary>
        public int numberOfLines;

        public int end; //опция конца квитанции

        public int summary;//флаг отображения сумм в конце квитанции

        public int DSPSign;//DSP positive (0), DSP positive (1). по умолчанию - 0

        /// <summary>
        /// The field is declared as a 4-byte int, not a char, so the native side receives an
        /// int-sized value at this offset.
        /// </summary>
        public int discountType;//“D” – убыток, “d” – прирост, “_” – нет (по умолчанию). ровно 1 символ

        /// <summary>
        /// The struct always carries all 32 bail-in slots, whatever this count says.
        /// </summary>
        public int bailInCount;		//	– количество вносов

        /// <summary>
        /// The struct always carries all 32 bail-out slots, whatever this count says.
        /// </summary>
        public int bailOutCount;	//	– количество выносов

        public int fSystemNumber; // = “FPxx-yyy” – последовательный номер чека на контрольной ленте внутри ФП. ровно 10 символов. можно ставить как пробелы (по умолчанию), так и проставлять определенный номер (нужно указывать номер). автоматически каждый вызов функции увеличивает на 1

        /// <summary>
        /// The field comment makes 0 mean no payment methods. The struct always carries all 16
        /// slots, whatever the count.
        /// </summary>
        public int paymentMethodsCount;	  // – количество форм платежа. Если 0 - форм платежа нет

        public int fRest;

        public int fPayment;

        /// <summary>
        /// The per-slot type is a full 4-byte int, even though the field comment lists only 0 or 1.
        /// </summary>
        public int paymentMethodType1;			// – тип формы платежа 1.  0 или 1

        public int paymentMethodType2;			// – тип формы платежа 2.  0 или 1

        public int paymentMethodType3;			// – тип формы платежа 3.  0 или 1

        public int paymentMethodType4;			// – тип формы платежа 4.  0 или 1

        public int paymentMethodType5;			// – тип формы платежа 5.  0 или 1

        public int paymentMethodType6;			// – тип формы платежа 6.  0 или 1

        public int paymentMethodType7;			// – тип формы платежа 7.  0 или 1

        public int paymentMethodType8;			// – тип формы платежа 8.  0 или 1

        public int paymentMethodType9;			// – тип формы платежа 9.  0 или 1

        public int paymentMethodType10;			// – тип формы платежа 10.  0 или 1

        public int paymentMethodType11;			// – тип формы платежа 11.  0 или 1

        public int paymentMethodType12;			// – тип формы платежа 12.  0 или 1

        public int paymentMethodType13;			// – тип формы платежа 13.  0 или 1

        public int paymentMethodType14;			// – тип формы платежа 14.  0 или 1

        public int paymentMethodType15;			// – тип формы платежа 15.  0 или 1

        public int paymentMethodType16;			// – тип формы платежа 16.  0 или 1

        /// <summary>
        /// ByValTStr with SizeConst 9 reserves 9 bytes. That holds 8 characters plus the
        /// terminating null, which is why the field comment says exactly 8. A longer string is cut
        /// to SizeConst - 1 characters when it is marshaled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
        public string tillNumber ;  //- номер терминала. ровно 8 символов

        /// <summary>
        /// 33 bytes hold 32 characters plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 33)]
        public string cashier;  //- кассир. ровно 32

        /// <summary>
        /// 10 bytes hold the 9-character number and the trailing space from the field comment, with
        /// no room left for a terminator. A string of 10 characters is cut to 9.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string systemNumber;  //=<номер ND-Sxxxxxx> – последовательный номер чека на контрольной ленте внутри сменной ленты. ровно 9 символов и пробел

        /// <summary>
        /// The three footer lines are 41 bytes each: 40 characters plus the terminator. Together
        /// they take 123 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string line1;        //– нижняя линия. ровно 40 символов.

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string line2;       //– нижняя линия. ровно 40 символов.

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 41)]
        public string line3;       //– нижняя линия. ровно 40 символов.

        /// <summary>
        /// The sixteen payment-method names are 25-byte buffers, 24 characters plus the terminator,
        /// so the block is 16 × 25 = 400 bytes. Name N goes with paymentMethodTypeN and
        /// paymentMethodN by index.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName1 ;   //наименование формы платежа. ровно 24 символа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName2 ;  // - наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName3 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName4 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName5 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName6 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName7 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName8 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName9 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName10 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName11 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName12 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName13 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName14 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName15 ;  // наименование формы платежа

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 25)]
        public string paymentMethodName16 ;  // наименование формы платежа

        /// <summary>
        /// The 32 bail-in numbers take 4 bytes each, up to 3 characters plus the terminator, for 32
        /// × 4 = 128 bytes. Entry N lines up with bailInAmountN and bailInN.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber1;		//	- номер вноса 1

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber2;		//	- номер вноса 2

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber3;		//	- номер вноса 3

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber4;		//	- номер вноса 4

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber5;		//	- номер вноса 5

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber6;		//	- номер вноса 6

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber7;		//	- номер вноса 7

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber8;		//	- номер вноса 8

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber9;		//	- номер вноса 9

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber10;		//	- номер вноса 10

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber11;		//	- номер вноса 11

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber12;		//	- номер вноса 12

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber13;		//	- номер вноса 13

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber14;		//	- номер вноса 14

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber15;		//	- номер вноса 15

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber16;		//	- номер вноса 16

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber17;		//	- номер вноса 17

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber18;		//	- номер вноса 18

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber19;		//	- номер вноса 19

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber20;		//	- номер вноса 20

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber21;		//	- номер вноса 21

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber22;		//	- номер вноса 22

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber23;		//	- номер вноса 23

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber24;		//	- номер вноса 24

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber25;		//	- номер вноса 25

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber26;		//	- номер вноса 26

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber27;		//	- номер вноса 27

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber28;		//	- номер вноса 28

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber29;		//	- номер вноса 29

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber30;		//	- номер вноса 30

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber31;		//	- номер вноса 31

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailInNumber32;		//	- номер вноса 32

        /// <summary>
        /// The bail-in amount texts take 16 bytes each, up to 15 characters plus the terminator,
        /// for 32 × 16 = 512 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount1;		//	- сумма вноса 1 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount2;		//	- сумма вноса 2 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount3;		//	- сумна вноса 3 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount4;		//	- сумма вноса 4 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount5;		//	- сумма вноса 5 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount6;		//	- сумна вноса 6 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount7;		//	- сумма вноса 7 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount8;		//	- сумма вноса 8 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount9;		//	- сумна вноса 9 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount10;		//	- сумма вноса 10 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount11;		//	- сумма вноса 11 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount12;		//	- сумна вноса 12 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount13;		//	- сумма вноса 13 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount14;		//	- сумма вноса 14 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount15;		//	- сумна вноса 15 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount16;		//	- сумма вноса 16 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount17;		//	- сумма вноса 17 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount18;		//	- сумна вноса 18 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount19;		//	- сумма вноса 19 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount20;		//	- сумма вноса 20 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount21;		//	- сумна вноса 21 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount22;		//	- сумма вноса 22 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount23;		//	- сумма вноса 23 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount24;		//	- сумна вноса 24 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount25;		//	- сумма вноса 25 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount26;		//	- сумма вноса 26 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount27;		//	- сумна вноса 27 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount28;		//	- сумма вноса 28 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount29;		//	- сумма вноса 29 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount30;		//	- сумна вноса 30 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount31;		//	- сумма вноса 31 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailInAmount32;		//	- сумма вноса 32 (предисловием)

        /// <summary>
        /// The bail-out numbers mirror the bail-in layout: 32 × 4 = 128 bytes, indexed with
        /// bailOutAmountN and bailOutN.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber1;		//	- номер выноса 1

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber2;		//	- номер выноса 2

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber3;		//	- номер выноса 3

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber4;		//	- номер выноса 4

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber5;		//	- номер выноса 5

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber6;		//	- номер выноса 6

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber7;		//	- номер выноса 7

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber8;		//	- номер выноса 8

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber9;		//	- номер выноса 9

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber10;		//	- номер выноса 10

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber11;		//	- номер выноса 11

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber12;		//	- номер выноса 12

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber13;		//	- номер выноса 13

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber14;		//	- номер выноса 14

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber15;		//	- номер выноса 15

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber16;		//	- номер выноса 16

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber17;		//	- номер выноса 17

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber18;		//	- номер выноса 18

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber19;		//	- номер выноса 19

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber20;		//	- номер выноса 20

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber21;		//	- номер выноса 21

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber22;		//	- номер выноса 22

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber23;		//	- номер выноса 23

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber24;		//	- номер выноса 24

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber25;		//	- номер выноса 25

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber26;		//	- номер выноса 26

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber27;		//	- номер выноса 27

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber28;		//	- номер выноса 28

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber29;		//	- номер выноса 29

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber30;		//	- номер выноса 30

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber31;		//	- номер выноса 31

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
        public string bailOutNumber32;		//	- номер выноса 32

        /// <summary>
        /// The bail-out amount texts mirror the bail-in ones: 32 × 16 = 512 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount1;		//	- сумма выноса 1 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount2;		//	- сумма выноса 2 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount3;		//	- сумна выноса 3 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount4;		//	- сумма выноса 4 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount5;		//	- сумма выноса 5 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount6;		//	- сумна выноса 6 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount7;		//	- сумма выноса 7 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount8;		//	- сумма выноса 8 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount9;		//	- сумна выноса 9 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount10;		//	- сумма выноса 10 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount11;		//	- сумма выноса 11 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount12;		//	- сумна выноса 12 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount13;		//	- сумма выноса 13 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount14;		//	- сумма выноса 14 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount15;		//	- сумна выноса 15 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount16;		//	- сумма выноса 16 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount17;		//	- сумма выноса 17 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount18;		//	- сумна выноса 18 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount19;		//	- сумма выноса 19 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount20;		//	- сумма выноса 20 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount21;		//	- сумна выноса 21 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount22;		//	- сумма выноса 22 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount23;		//	- сумма выноса 23 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount24;		//	- сумна выноса 24 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount25;		//	- сумма выноса 25 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount26;		//	- сумма выноса 26 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount27;		//	- сумна выноса 27 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount28;		//	- сумма выноса 28 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount29;		//	- сумма выноса 29 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount30;		//	- сумна выноса 30 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount31;		//	- сумма выноса 31 (предисловием)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16)]
        public string bailOutAmount32;		//	- сумма выноса 32 (предисловием)

        /// <summary>
        /// C# long is always 64-bit, so every monetary field from here to the end is 8 bytes wide.
        /// Changing one to int would halve its width and misalign everything after it.
        /// </summary>
        public long total;

        public long DSP;

        public long discount;

        public long payment;

        /// <summary>
        /// The sixteen payment amounts are indexed the same way as paymentMethodType1..16 and
        /// paymentMethodName1..16.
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
                
        public long rest;

        /// <summary>
        /// The bail-in amount values are indexed the same way as bailInNumber1..32 and
        /// bailInAmount1..32.
        /// </summary>
        public long bailIn1;		//	- размер суммы вноса 1

        public long bailIn2;		//	- размер суммы вноса 2

        public long bailIn3;		//	- размер суммы вноса 3

        public long bailIn4;		//	- размер суммы вноса 4

        public long bailIn5;		//	- размер суммы вноса 5

        public long bailIn6;		//	- размер суммы вноса 6

        public long bailIn7;		//	- размер суммы вноса 7

        public long bailIn8;		//	- размер суммы вноса 8

        public long bailIn9;		//	- размер суммы вноса 9

        public long bailIn10;		//	- размер суммы вноса 10

        public long bailIn11;		//	- размер суммы вноса 11

        public long bailIn12;		//	- размер суммы вноса 12

        public long bailIn13;		//	- размер суммы вноса 13

        public long bailIn14;		//	- размер суммы вноса 14

        public long bailIn15;		//	- размер суммы вноса 15

        public long bailIn16;		//	- размер суммы вноса 16

        public long bailIn17;		//	- размер суммы вноса 17

        public long bailIn18;		//	- размер суммы вноса 18

        public long bailIn19;		//	- размер суммы вноса 19

        public long bailIn20;		//	- размер суммы вноса 20

        public long bailIn21;		//	- размер суммы вноса 21

        public long bailIn22;		//	- размер суммы вноса 22

        public long bailIn23;		//	- размер суммы вноса 23

        public long bailIn24;		//	- размер суммы вноса 24

        public long bailIn25;		//	- размер суммы вноса 25

        public long bailIn26;		//	- размер суммы вноса 26

        public long bailIn27;		//	- размер суммы вноса 27

        public long bailIn28;		//	- размер суммы вноса 28

        public long bailIn29;		//	- размер суммы вноса 29

        public long bailIn30;		//	- размер суммы вноса 30

        public long bailIn31;		//	- размер суммы вноса 31

        public long bailIn32;		//	- размер суммы вноса 32

        /// <summary>
        /// The bail-out amount values are indexed the same way as bailOutNumber1..32 and
        /// bailOutAmount1..32.
        /// </summary>
        public long bailOut1;		//	- размер суммы выноса 1

        public long bailOut2;		//	- размер суммы выноса 2

        public long bailOut3;		//	- размер суммы выноса 3

        public long bailOut4;		//	- размер суммы выноса 4

        public long bailOut5;		//	- размер суммы выноса 5

        public long bailOut6;		//	- размер суммы выноса 6

        public long bailOut7;		//	- размер суммы выноса 7

        public long bailOut8;		//	- размер суммы выноса 8

        public long bailOut9;		//	- размер суммы выноса 9

        public long bailOut10;		//	- размер суммы выноса 10

        public long bailOut11;		//	- размер суммы выноса 11

        public long bailOut12;		//	- размер суммы выноса 12

        public long bailOut13;		//	- размер суммы выноса 13

        public long bailOut14;		//	- размер суммы выноса 14

        public long bailOut15;		//	- размер суммы выноса 15

        public long bailOut16;		//	- размер суммы выноса 16

        public long bailOut17;		//	- размер суммы выноса 17

        public long bailOut18;		//	- размер суммы выноса 18

        public long bailOut19;		//	- размер суммы выноса 19

        public long bailOut20;		//	- размер суммы выноса 20

        public long bailOut21;		//	- размер суммы выноса 21

        public long bailOut22;		//	- размер суммы выноса 22

        public long bailOut23;		//	- размер суммы выноса 23

        public long bailOut24;		//	- размер суммы выноса 24

        public long bailOut25;		//	- размер суммы выноса 25

        public long bailOut26;		//	- размер суммы выноса 26

        public long bailOut27;		//	- размер суммы выноса 27

        public long bailOut28;		//	- размер суммы выноса 28

        public long bailOut29;		//	- размер суммы выноса 29

        public long bailOut30;		//	- размер суммы выноса 30

        public long bailOut31;		//	- размер суммы выноса 31

        public long bailOut32;		//	- размер суммы выноса 32
    };
            
    /// <summary>
    /// Error-control options passed to the native driver. The same sequential, Ansi layout rule
    /// applies: field order and sizes must match what the driver expects.
    /// </summary>
    public struct ErrorsControl
    {
        
        public int mode;            	// – опции контроля ошибок
        
        /// <summary>
        /// 5 bytes hold 4 characters plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 5)]
        public string errorID;	// – идентификатор неспрашивания о состоянии ЭКЛЗ с доп инфо. можно оставить пустым

        /// <summary>
        /// 10 bytes hold 9 characters plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 10)]
        public string packetID;	// – идентификатор пакета с доп инфо. подо сборку. можно оставить пустым
    };
    /// <summary>
    /// Fiscal memory read request, laid out sequentially in declaration order. The strings come
    /// first and the three ints come last, so a resized string buffer moves all three ints.
    /// </summary>
    public struct FMRead
    {
        /// <summary>
        /// Each date and time part is 3 bytes: two characters plus the terminator. A four-digit
        /// year would be cut to its first two characters.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string year;  //год

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string month; 

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string day;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string hour;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string minute;

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string second;

        /// <summary>
        /// 15 bytes hold 14 characters plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 15)]
        public string nr; //номер

        /// <summary>
        /// Both date strings are 20 bytes: 19 characters plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string	startDate; //начальная дата

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string	endDate;

        /// <summary>
        /// startNumber and endNumber bound the read by number, while startDate and endDate bound it
        /// by date. The field comment for FiscalMemory.type lists both date-to-date and
        /// number-to-number results.
        /// </summary>
        public int startNumber; //начальный номер

        public int endNumber; //конечный номер

        public int mode; //опции
    };

    /// <summary>
    /// Result of a fiscal memory read, filled in by the native driver. Field order and sizes must
    /// match the layout the driver writes.
    /// </summary>
    public struct FiscalMemory
    {
        /// <summary>
        /// A 4-byte int code. 0 means there is no result, so the remaining fields are only
        /// meaningful when type is non-zero.
        /// </summary>
        public int type; // – 0 – нет результата, 1 – дата-дата, 2 – номер-номер, 3 – дата первой записи, 4 – дата последней, 5 – номер первой записи
        
        /// <summary>
        /// Shift numbers are 64-bit here, while FMRead.startNumber and FMRead.endNumber are 32-bit
        /// ints.
        /// </summary>
        public long beginNr; //<нр начала> - начальный номер смены 

        public long endNr; //<нр конца> - - конечный номер смены

        /// <summary>
        /// 3 bytes hold two option characters plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
        public string options; //<опции> - пренадлежит ФП, ФП не установлена, ошибка записи
        
        /// <summary>
        /// Each date is 11 bytes: 10 characters plus the terminator.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)]
        public string beginDate;//<дата начала> - начальная дата смены

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 11)] 
        public string endDate;// - конечная дата смены
    };
}
