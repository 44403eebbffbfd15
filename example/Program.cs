/*
 * Opens one connection from the first argument and shares it with every loader, printing the
 * parameters row before stepping through the customers. For each customer row it gets the balances
 * up to the end period from the customer table, then sums the Amount of this year's transactions
 * from period 01 to that period. The progress window advances once per customer and is reset after
 * the loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Progress;
using Pervasive.Data.SqlClient;
using SolmeRa.Classes.Pastel;

namespace Example
{
   /// <summary>
   /// Prints the ledger parameters, then each customer's balances and this year's debtor
   /// transactions up to an end period. Arguments: a connection string and an end period such as 03.
   /// </summary>
   static class Program
   {
      static void Main(string[] args)
      {
         string endPeriod = args[1];

         using (var connection = new PsqlConnection(args[0]))
         {
            var parameters = new LedgerParameters(connection);
            Console.WriteLine(string.Join(", ", parameters.Rows[0].ItemArray));

            // The true flag picks the query whose rows carry the BalanceThis columns that
            // GetCustomerTotalBalance reads; the false query lacks them.
            var customers = new CustomerMaster(connection, true);
            ProgressBox.InitializeBox("Customers", customers.Rows.Count, 0, ProgressBox.DisplayType.RICHTEXTBOXVIEW);

            for (int row = 0; row < customers.Rows.Count; row++)
            {
               string code = customers.Rows[row]["CustomerCode"].ToString();
               ProgressBox.UpdateProgressBox(code);

               // Each customer gets a fresh dictionary and a zero current, since the call fills
               // both through ref.
               var balances = new Dictionary<string, string>();
               double current = 0;
               double total = customers.GetCustomerTotalBalance(row, ref balances, endPeriod, ref current);

               var transactions = new LedgerTransactions(connection, code, "01", endPeriod, true);
               double amount = 0;

               foreach (DataRow transaction in transactions.Rows)
               {
                  amount += (double)transaction["Amount"];
               }

               Console.WriteLine("{0} {1}: total {2}, current {3}, {4} transactions of {5}", code, customers.Rows[row]["CustomerDesc"], total, current, transactions.Rows.Count, amount);
            }

            ProgressBox.Reset();
         }
      }
   }
}
