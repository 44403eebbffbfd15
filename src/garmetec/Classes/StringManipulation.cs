/*
 * Small string helpers for splitting on a fixed set of separators, stripping non-numeric
 * characters, parsing money and tax strings, and turning backslashes into forward slashes.
 * ConvertMoneyStringToDouble, ConvertTaxStringToInt and the folder-trimming slash conversion reuse
 * the Split and RemoveNonNumber overloads.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace garmetec.Classes
{
   public class StringManipulation
   {

      public string[] Split(string str, char splitChar)
      {
         // Only ',', ' ' and '.' are handled; any other separator returns null.
         string[] splitters =null;
         switch (splitChar)
         {
            case ',':
               splitters = str.Split(new char[] { splitChar });
               break; 
            
            case ' ':
               splitters = str.Split(new char[] { splitChar });
               break;    
         
            case '.':
               splitters = str.Split(new char[] { splitChar });
               break;

         }

        return splitters;
      }

      public string[] Split(string str, string splitChar)
      {
         string[] splitters = null;

         // Separators outside this list return null. Regex metacharacters such as '.', '?' and '|'
         // are escaped so they split literally.
         switch (splitChar)
         {
            case "||":
               splitters = Regex.Split(str, @"\|\|");
               break;   

            case ".":
               splitters = Regex.Split(str, @"\.");
               break;   
            
            case ",":
               splitters = Regex.Split(str, ",");
               break;

            case "/":
               splitters = Regex.Split(str, @"/");
               break;   

            case "?":
               splitters = Regex.Split(str, @"\?");
               break;   
            
            case "=":
               splitters = Regex.Split(str, "=");
               break;
         }

         return splitters;
      }

      /// <summary>
      /// Keeps digits, '-' and '.', so "R1,234.50" becomes "1234.50".
      /// </summary>
      public string RemoveNonNumber(string Number, bool Money)
      {
         //(0-9) 

         return Regex.Replace(Number, "[^-.0-9]", "");
      }
      /// <summary>
      /// Keeps digits only, so "15.00%" becomes "1500".
      /// </summary>
      public string RemoveNonNumber(string Number)
      {
         //(0-9) 

         return Regex.Replace(Number, "[^0-9]", "");
      }

      public double ConvertMoneyStringToDouble(string Money)
      {
         if (Money != string.Empty)
         {
            // The full stop is the decimal point whatever the current culture.
            string[] splt = Split(Money, '.');

            // Non-numeric characters are stripped only when at least two characters follow the
            // first full stop, so "R1,234.50" parses to 1234.5. An empty string returns 0.
            if (splt.Length > 1 && splt[1].Length > 1)
            {
               Money = RemoveNonNumber(Money, true);
            }

            return double.Parse(Money, CultureInfo.InvariantCulture);
         }
         else
         {
            return 0;
         }
      }

      public int ConvertTaxStringToInt(string tax)
      {
         // "15.00%" becomes "1500", then the last two digits are dropped to give 15. Any other
         // form goes straight to Convert.ToInt32.
         if (tax.EndsWith(".00%"))
         {
            tax = this.RemoveNonNumber(tax);
            tax = tax.Substring(0, tax.Length - 2);
         }

         return Convert.ToInt32(tax);

      }

      public string ChangeBackwardToForwaredSlash(string strSlash)
      {
         char[] l = strSlash.ToCharArray();

         strSlash = "";

         for (int index = 0; index < l.Length; index++)
         {
            if (l[index] == '\\')
            {
               l[index] = '/';
            }
            strSlash = strSlash + l[index];
         }

         return strSlash;
      }


      /// <summary>
      /// After converting the slashes, this keeps every segment from the first one containing
      /// strStopFolderName onward, each followed by '/'. For example, C:\a\Data\x.txt with "Data"
      /// gives "Data/x.txt/". The match is by substring, and no match returns an empty string.
      /// </summary>
      public string ChangeBackwardToForwaredSlash(string strSlash, string strStopFolderName)
      {
         char[] l = strSlash.ToCharArray();

         strSlash = "";

         for (int index = 0; index < l.Length; index++)
         {
            if (l[index] == '\\')
            {
               l[index] = '/';
            }
            strSlash = strSlash + l[index];
         }

         bool found = false;
         string newFolder = "";

         foreach (string item in Split(strSlash, "/"))
         {
            if (item.Contains(strStopFolderName) || found)
            {
               found = true;
               newFolder = newFolder + item + "/";
            }
         }

         return newFolder;
      }
   }
}
