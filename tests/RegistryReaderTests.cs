/*
 * Writes a string value under the current user's Software\ProgramTests key and reads it back. For
 * a missing subkey, Read returns a message naming the hive, path and value instead of a value.
 */
using Microsoft.Win32;
using MyClasses;
using Xunit;

namespace Program.Tests
{
   public class RegistryReaderTests
   {
      [Fact]
      public void ReadGivesTheStoredValueOrAMessage()
      {
         using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Software\ProgramTests"))
         {
            key.SetValue("Company", "Sample Company");
         }

         Assert.Equal("Sample Company", RegistryReader.Read(RegistryReader.ClassRegistryHives.CurrentUser, @"Software\ProgramTests", "Company"));
         Assert.Equal(@"The key was not found in CurrentUser\Software\Missing\Company", RegistryReader.Read(RegistryReader.ClassRegistryHives.CurrentUser, @"Software\Missing", "Company"));
      }
   }
}
