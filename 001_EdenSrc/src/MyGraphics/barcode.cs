/*
 * Turns an 8- or 13-digit EAN code into a string of '0' and '1' modules, renders it as black bars
 * on a white bitmap with the digits printed underneath, and separately verifies a code's check
 * digit. DrawEANBarCode gets its pattern from EAN2Bin, which reports invalid input through a
 * message box and returns an empty string. CheckDigit stands alone and is not called by the
 * drawing path.
 */
using System.Text;
using System.Drawing;
using Eden.Src.Gui.Dialogs;
using System.Drawing.Imaging;
using System;
using System.Windows.Forms;

namespace Eden.Src.MyGraphics
{
	public class BarCode
	{
		//Make EAN13 or EAN8 Barcode Image.
		public Bitmap DrawEANBarCode( string strEANCode , int imgWidth , int imgHeight)
		{
		  Graphics objGra;
		  Bitmap objBitmap;
		  int intI;
		  float fltX,fltY,fltW;
		  string strMessage;

		  StringFormat objSF = new StringFormat();
		  Font objF = new Font("Courier New", 10 );
		  SolidBrush objBrush = new SolidBrush(Color.Black);
		  objGra = null;
		  try
		  {

		  strMessage =EAN2Bin( strEANCode ) ;
		  float pLeft = 0;
		  float pMargin = 0;
		  float lblWidth = imgWidth;
		  float lblHeight = imgHeight;

              objBitmap = new Bitmap(imgWidth, imgHeight, System.Drawing.Imaging.PixelFormat.Format24bppRgb);
		  objGra = Graphics.FromImage( objBitmap );

			//'New start position, width
		  fltX = pLeft;
		  // Bars stop 1.2 font heights above the bottom so the digits have room; a 100-pixel image
		  // with a 16-pixel font height gets bars 80.8 pixels tall.
		  fltY = (float)(lblHeight - (1.2 * objF.Height));
		  objGra.Clear (Color.White );


		  // The image width is split evenly among pattern characters: a 13-digit code yields 101
		  // characters, so a 202-pixel image gives 2-pixel modules. An empty pattern makes this
		  // width infinite rather than throwing, the loop does not run, and only the text is
		  // drawn.
		  fltW = (lblWidth - pLeft)    / strMessage.Length  ;
		  for(intI=0 ; intI < strMessage.Length;intI++)   //   '(Start X,Start Y,Width,Height)
		  {
		      if ((strMessage.Substring(intI, 1) == "1"))
		      {
		          objGra.FillRectangle(objBrush, fltX, pMargin, fltW, fltY);
		      }
		      fltX = pLeft + intI * fltW;

		  }

		  objSF.Alignment = StringAlignment.Center;
		  objSF.FormatFlags = StringFormatFlags.NoWrap;;

		  // With center alignment the x coordinate is the text's midpoint, so half the width
		  // centers the digits; their top sits one font height above the bottom edge.
		  objGra.DrawString( strEANCode , objF , objBrush,          //  '(Text, Font, Brush)
			(lblWidth - pLeft ) / 2 ,lblHeight - objF.Height ,objSF);                     //  '(Start X,Start Y,String Position Property)

		  // The bitmap is returned undisposed and belongs to the caller; the finally block
		  // releases only the drawing helpers.
		  return(objBitmap);
		  }
		  finally
		  {
		  objSF.Dispose();
		  objF.Dispose();
		  objBrush.Dispose();
		  if (objGra != null) objGra.Dispose();
		  }
		}


		//Check the check digit of an EAN13 or EAN8 code.
		public bool CheckDigit( string strEANCode)
		{
		  int[] aintN= new int[16] ;       //   '0 to 15
		  int intI , intSum;
		  // The last character is the stated check digit, compared as text against the computed
		  // one.
		  string strCheck = strEANCode.Substring(strEANCode.Length-1);
		  string strCalCheck ;
		  long lngTest;

		  try   // CLng
		  {
			// Strings that do not parse as a 64-bit integer are rejected before any digit is read.
			lngTest = Convert.ToInt64(strEANCode);
		  }
		  catch(Exception e) // CLng
		  {
		      return (false);
		  }


		  intI =0;

		  //EAN8
		  if(strEANCode.Length == 8)
		  {
			for(; intI<8;intI++)
			{
			  int aaaa = Convert.ToInt32(strEANCode.Substring(intI, 1));
			  aintN[intI] = aaaa;
			}

			// The digit next to the check digit and every second one leftward weigh three, the
			// rest one. For 1234567 the sum is 21+6+15+4+9+2+3 = 60, the remainder 0 gives check
			// digit 0, so 12345670 passes.
			intSum  = aintN[6] *3;
			intSum += aintN[5] ;
			intSum += aintN[4] *3;
			intSum += aintN[3] ;
			intSum += aintN[2] *3;
			intSum += aintN[1] ;
			intSum += aintN[0] *3;

			intSum %=10;
			// The outer % 10 turns a remainder of 0 into check digit 0 rather than 10.
			intSum = (10 - intSum) % 10;
			strCalCheck = intSum.ToString();
		  }

		  //EAN13
		  else if(strEANCode.Length == 13)
		  {

			for(; intI<13;intI++)
			{
			  int aaaa = Convert.ToInt32(strEANCode.Substring(intI, 1));
			  aintN[intI] = aaaa;
			}


			// Same alternating weights over twelve digits: index 11 weighs three, index 0 weighs
			// one.
			intSum  = aintN[11] * 3;
			intSum += aintN[10] ;
			intSum += aintN[ 9] * 3;
			intSum += aintN[ 8] ;
			intSum += aintN[ 7] * 3;
			intSum += aintN[ 6] ;
			intSum += aintN[ 5] * 3;
			intSum += aintN[ 4] ;
			intSum += aintN[ 3] * 3;
			intSum += aintN[ 2] ;
			intSum += (aintN[ 1] *3) ;
			 intSum += (aintN[ 0] );

			intSum %=10;
			intSum = (10 - intSum) % 10;
			strCalCheck = intSum.ToString();
		  }
		  else
		  {
			return(false);
		  }


		  if( strCheck.Equals(strCalCheck))
		  {
			return(true);
		  }
		  else
		  {
			return(false);
		  }

		}

		public string EAN2Bin( string strEANCode)
		{
		  //  '[EAN/UPC Charactor Set]
		  //  '   0  1  2  3  4  5  6  7  8  9   '   0  1  2  3  4  5  6  7  8  9   '
		  //  '   0001101
		  //  '['EAN13]
		  //  '000000 XXXXXX XXXXX XXXXXXXXXXXXXXXXX
		  //  '   1   2      3	 4			   5                  6

		  //  '1  : Left Margin
		  //  '2  : 1/3 Rectangle
		  //  '3  : Rectangle
		  //  '4  : Center Margin
		  //  '5  : 1/3 Rectangle
		  //  '6  : Right Margin

		  //  '[EAN8]
		  //  'XX XXXX XXXXX XXXXXXXXXXXXXXXXX
		  //  '1    2      3	4
		  string strType;
		  int intI ;
		  string strBarData , strFlagSet ;

		  strEANCode = strEANCode.Trim();
		  string aa = strEANCode;

		  //[EAN Check]
		  if ( aa.Length != 13 && aa.Length != 8 ) {
		    // A message is shown and an empty pattern is returned for the invalid length.
		    Messages.ShowMessage("EAN2Bin : Invalid EAN Code!..", "Komunikat", MessageBoxButtons.OK);
		    return "";

		  }


		  long lngTest;

		  try  // CLng
		  {
			lngTest = Convert.ToInt64(strEANCode);
		  }
		  catch(Exception e ) // CLng
		  {
		      Messages.ShowMessage("EAN2Bin  :  Please don\'t use any number characters!..", "Komunikat", MessageBoxButtons.OK);
		      return "";
		  }

		  //[Encoding Type Create]
		  if(aa.Length == 13)
		  {
			// EAN13
			aa = aa.Substring(1);
			// For 13 digits the leading digit is not drawn as bars; it only selects, through
			// strType, which of two pattern sets each of the six left-half digits uses.
			// Eight-digit codes use the first set for all four left digits.
			switch (strEANCode[0])
			{
				case '0': strType = "000000"; break;
				case '1': strType = "001011"; break;
				case '2': strType = "001101"; break;
				case '3': strType = "001110"; break;
				case '4': strType = "010011"; break;
				case '5': strType = "011001"; break;
				case '6': strType = "011100"; break;
				case '7': strType = "010101"; break;
				case '8': strType = "010110"; break;
				case '9': strType = "011010"; break;
				default:  strType = ""; break;
			}

		  }
		  else
		  {
			// EAN8
			strType = "0000";
		  }

		  // Layout: fixed prefix, one 7-character pattern per left-half digit, fixed separator,
		  // one per right-half digit, fixed suffix. That gives 6+42+5+42+6 = 101 characters for 13
		  // digits and 6+28+5+28+6 = 73 for 8.
		  strBarData   = "000101";           //   '[Start Flag Set] Default Start Flag Setting
		  strFlagSet   = "";

		  for (intI= 0 ; intI < aa.Length / 2;intI++)
		  {
			switch (aa[intI])
			{
			    // A '0' in strType at this position picks the first pattern, anything else the
			    // second.
			    case '0': strBarData += (strType[intI] == '0') ? "0001101" : "0100111"; break;
			    case '1': strBarData += (strType[intI] == '0') ? "0011001" : "0110011"; break;
			    case '2': strBarData += (strType[intI] == '0') ? "0010011" : "0011011"; break;
			    case '3': strBarData += (strType[intI] == '0') ? "0111101" : "0100001"; break;
			    case '4': strBarData += (strType[intI] == '0') ? "0100011" : "0011101"; break;
			    case '5': strBarData += (strType[intI] == '0') ? "0110001" : "0111001"; break;
			    case '6': strBarData += (strType[intI] == '0') ? "0101111" : "0000101"; break;
			    case '7': strBarData += (strType[intI] == '0') ? "0111011" : "0010001"; break;
			    case '8': strBarData += (strType[intI] == '0') ? "0110111" : "0001001"; break;
			    case '9': strBarData += (strType[intI] == '0') ? "0001011" : "0010111"; break;
			}
		  }

		  strBarData += "01010";            //  '[Sepeator Setting]
		  // Right-half digits have a single pattern set, independent of strType.
		  for (intI= aa.Length / 2; intI< aa.Length;intI++)
		  {
			switch (aa[intI])
			{
			    case '0': strBarData += "1110010"; break;
			    case '1': strBarData += "1100110"; break;
			    case '2': strBarData += "1101100"; break;
			    case '3': strBarData += "1000010"; break;
			    case '4': strBarData += "1011100"; break;
			    case '5': strBarData += "1001110"; break;
			    case '6': strBarData += "1010000"; break;
			    case '7': strBarData += "1000100"; break;
			    case '8': strBarData += "1001000"; break;
			    case '9': strBarData += "1110100"; break;
			}
		  }

		  strBarData += "101000";            //   '[End Flag Setting],

		  return( strBarData );
		}
	}
}
