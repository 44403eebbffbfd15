/*
 * Pins the behaviour of StringManipulation through sample inputs: both Split overloads, stripping
 * a money string to digits, parsing money and tax strings, and turning backslashes into forward
 * slashes.
 */
using System.Globalization;
using System.Threading;
using garmetec.Classes;
using Xunit;

namespace Program.Tests
{
   public class StringManipulationTests
   {
      private readonly StringManipulation _strings = new StringManipulation();

      [Fact]
      public void SplitTakesOnlyItsSeparators()
      {
         Assert.Equal(new[] { "a", "b", "c" }, _strings.Split("a,b,c", ','));
         // A semicolon gives null from both overloads even though it is in the input, while comma,
         // || and ? split.
         Assert.Null(_strings.Split("a;b", ';'));
         Assert.Equal(new[] { "a", "b" }, _strings.Split("a||b", "||"));
         Assert.Equal(new[] { "a", "b" }, _strings.Split("a?b", "?"));
         Assert.Null(_strings.Split("a;b", ";"));
      }

      [Fact]
      public void RemoveNonNumberKeepsTheSignAndPointOnlyForMoney()
      {
         Assert.Equal("-1234.50", _strings.RemoveNonNumber("R -1,234.50", true));
         Assert.Equal("123450", _strings.RemoveNonNumber("R -1,234.50"));
      }

      [Fact]
      public void ConvertMoneyStringToDoubleStripsSymbolsWhenThereAreCents()
      {
         Assert.Equal(1234.5, _strings.ConvertMoneyStringToDouble("R 1,234.50"));
         Assert.Equal(0, _strings.ConvertMoneyStringToDouble(""));

         CultureInfo culture = Thread.CurrentThread.CurrentCulture;
         // Under de-DE the comma is the decimal separator and the period groups digits, so getting
         // the same 1234.5 shows that parsing does not follow the thread culture; finally restores
         // the culture for later tests on this thread.
         Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
         try
         {
            Assert.Equal(1234.5, _strings.ConvertMoneyStringToDouble("R 1,234.50"));
         }
         finally
         {
            Thread.CurrentThread.CurrentCulture = culture;
         }
      }

      [Fact]
      public void ConvertTaxStringToIntDropsTheDecimals()
      {
         Assert.Equal(15, _strings.ConvertTaxStringToInt("15.00%"));
      }

      [Fact]
      public void ChangeBackwardToForwaredSlashTurnsSlashesAndCutsAtTheFolder()
      {
         Assert.Equal("C:/a/Data/x", _strings.ChangeBackwardToForwaredSlash(@"C:\a\Data\x"));
         // With a folder name the result starts at that folder and gains a trailing slash; a
         // folder not in the path gives an empty string.
         Assert.Equal("Data/x/", _strings.ChangeBackwardToForwaredSlash(@"C:\a\Data\x", "Data"));
         Assert.Equal("", _strings.ChangeBackwardToForwaredSlash(@"C:\a\x", "Data"));
      }
   }
}
