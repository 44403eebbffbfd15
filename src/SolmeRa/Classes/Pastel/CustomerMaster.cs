/*
 * Loads the CustomerMaster table into this DataTable through a Pervasive SQL connection and sums
 * one customer's period balances from it. The constructor picks the column set.
 * GetCustomerTotalBalance then finds the balance columns by name, so it can only give a nonzero
 * total on a table built with CompactQuerie set to true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Pervasive.Data.SqlClient;

namespace SolmeRa.Classes.Pastel
{
   public class CustomerMaster : DataTable
   {
      PsqlCommand _command;
      PsqlDataAdapter _adapter;

      public CustomerMaster(PsqlConnection connection, bool CompactQuerie)
      {
         _adapter = new PsqlDataAdapter();

         using (_command = connection.CreateCommand())
         {
            _command.CommandType = CommandType.Text;

            // True loads the code, description, 13 BalanceThis and 13 BalanceLast columns,
            // UserDefined02 and the postal lines. False loads only the code, description and
            // postal lines.
            if (CompactQuerie)
            {
               _command.CommandText = @"SELECT CustomerCode,CustomerDesc,BalanceThis01,BalanceThis02,BalanceThis03,BalanceThis04,BalanceThis05,BalanceThis06,BalanceThis07,BalanceThis08,BalanceThis09,BalanceThis10,BalanceThis11,BalanceThis12,UserDefined02,PostAddress01,PostAddress02,PostAddress03,BalanceLast01,BalanceLast02,BalanceLast03,BalanceLast04,BalanceLast05,BalanceLast06,BalanceLast07,BalanceLast08,BalanceLast09,BalanceLast10,BalanceLast11,BalanceLast12,BalanceLast13,BalanceThis13 FROM CustomerMaster ";
            }
            else
            {
               _command.CommandText = @"SELECT CustomerCode,CustomerDesc,PostAddress01,PostAddress02,PostAddress03 FROM CustomerMaster ";
            }

            _adapter.SelectCommand = _command;

            _adapter.Fill(this);
         }


      }

      public double GetCustomerTotalBalance(int rowIndex, ref Dictionary<string, string> AllBalances, string EndPeriod, ref double Current)
      {
         double balance = 0;

         for (int index = 0; index < this.Columns.Count; index++)
         {
            if (this.Columns[index].ColumnName.Contains("BalanceThis") || this.Columns[index].ColumnName.Contains("BalanceLast"))
            {
               // The last two characters of the column name are the period, so EndPeriod "03"
               // keeps BalanceThis01 to BalanceThis03. Every BalanceLast column is kept whatever
               // the period.
               if (int.Parse(this.Columns[index].ColumnName.Substring(Columns[index].ColumnName.Length - 2, 2)) <= int.Parse(EndPeriod) || this.Columns[index].ColumnName.Contains("BalanceLast"))
               {
                  balance += double.Parse(Rows[rowIndex][index].ToString());
                  // Add throws if the dictionary already holds that column name, so pass an empty
                  // dictionary for each call.
                  AllBalances.Add(this.Columns[index].ColumnName, this.Rows[rowIndex][index].ToString());
               }

            }
         }

         // Columns returns null for an unknown name, so an EndPeriod such as "3" leaves Current
         // unchanged.
         if (this.Columns["BalanceThis" + EndPeriod] != null)
         {
            Current = (double)this.Rows[rowIndex]["BalanceThis" + EndPeriod];
         }

         return balance;
      }

   }
}
