/*
 * Reads one registry value as text. Read picks a base hive from the ClassRegistryHives argument,
 * opens the given subkey path beneath it and returns the named value's ToString(). Any failure
 * along the way comes back as a message string rather than an exception.
 */
using Microsoft.Win32;

namespace MyClasses
{
   public static class RegistryReader
   {
      private static RegistryKey _key;

      public enum ClassRegistryHives : int
      {
         CurrentUser = -2147483647,
         User = -2147483645,
         ClassesRoot = -2147483648,
         CurrentConfig = -2147483643,
         PerformanceData = -2147483644,
         LocalMachine = -2147483646
      }

      public static string Read(ClassRegistryHives ClassRegistryHives, string PathInRegisty, string Key)
      {
         // Each enum member maps to the matching Registry base key, and the choice is kept in the
         // static _key for the read below.
         switch (ClassRegistryHives)
         {
            case ClassRegistryHives.CurrentUser:
               _key = Registry.CurrentUser;
               break;
        
            case ClassRegistryHives.ClassesRoot:
               _key = Registry.ClassesRoot;
               break;        

            case ClassRegistryHives.CurrentConfig:
               _key = Registry.CurrentConfig;
               break;         
           
            case ClassRegistryHives.User:
               _key = Registry.Users;
               break;
         
            case ClassRegistryHives.LocalMachine:
               _key = Registry.LocalMachine;
               break;
            
            case ClassRegistryHives.PerformanceData:
               _key = Registry.PerformanceData;
               break;
        
         }

         try
         {
            // The static field holds the hive and is not shared safely between threads. The subkey
            // is closed after each read.
            using (RegistryKey subKey = _key.OpenSubKey(PathInRegisty))
            {
               return subKey.GetValue(Key).ToString();
            }
         }
         catch
         {
            // A missing subkey or value yields null, so the ToString call throws and ends up here.
            // The caller then gets a message made of the hive name, the path and the value name
            // joined by backslashes.
            return "The key was not found in " + ClassRegistryHives.ToString() + "\\" + PathInRegisty + "\\" + Key;
         }

      }



   }
}
