/*
 * Checks the ledger loaders against the sample database. Each test opens its own connection
 * through SampleDatabase, so every test reads the same file, built once per run. The customer
 * tests compare the compact and plain queries and trace GetCustomerTotalBalance for the first
 * customer at period 03. The transaction tests cover the unfiltered constructor and the account
 * filter for this year and last year.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Pervasive.Data.SqlClient;
using SolmeRa.Classes.Pastel;
using Xunit;

namespace Program.Tests
{
   public class PastelTests
   {
      [Fact]
      public void CustomerMasterLoadsCustomersAndOnlyTheCompactQueryBringsBalances()
      {
         using (PsqlConnection connection = SampleDatabase.Connect())
         {
            var compact = new CustomerMaster(connection, true);
            var plain = new CustomerMaster(connection, false);

            // The codes are compared in order, so the query's row order is part of what is
            // checked.
            Assert.Equal(new[] { "ACM001", "BLU002", "CRA003" }, compact.Rows.Cast<DataRow>().Select(row => (string)row["CustomerCode"]));
            Assert.Equal(32, compact.Columns.Count);
            Assert.Equal(3, plain.Rows.Count);
            Assert.Equal("Durban", plain.Rows[0]["PostAddress02"]);
            Assert.False(plain.Columns.Contains("BalanceThis01"));
         }
      }

      [Fact]
      public void GetCustomerTotalBalanceAddsEveryLastYearPeriodAndThisYearUpToTheEndPeriod()
      {
         using (PsqlConnection connection = SampleDatabase.Connect())
         {
            var customers = new CustomerMaster(connection, true);
            var allBalances = new Dictionary<string, string>();
            double current = 0;

            // Row 0 is ACM001. Per the test name, every last-year period counts but this year
            // stops at 03, so BalanceThis04 never enters the dictionary and current equals
            // BalanceThis03.
            double total = customers.GetCustomerTotalBalance(0, ref allBalances, "03", ref current);

            Assert.Equal(100 + 200 + 300 + 91, total);
            Assert.Equal(16, allBalances.Count);
            Assert.Equal("300", allBalances["BalanceThis03"]);
            Assert.False(allBalances.ContainsKey("BalanceThis04"));
            Assert.Equal(300, current);
         }
      }

      [Fact]
      public void LedgerParametersLoadsItsTable()
      {
         using (PsqlConnection connection = SampleDatabase.Connect())
         {
            var parameters = new LedgerParameters(connection);

            Assert.Equal(1, parameters.Rows.Count);
            Assert.Equal("Sample Company", parameters.Rows[0]["CompanyName"]);
         }
      }

      [Fact]
      public void LedgerTransactionsLoadsTheWholeTable()
      {
         using (PsqlConnection connection = SampleDatabase.Connect())
         {
            Assert.Equal(10, new LedgerTransactions(connection).Rows.Count);
         }
      }

      [Theory]
      [InlineData(true, "Invoice 1,Invoice 2,Invoice 3")]
      [InlineData(false, "Older invoice,Old invoice")]
      public void LedgerTransactionsForAnAccountReadsItsDebtorRowsInThePeriodsByDate(bool thisYear, string expected)
      {
         using (PsqlConnection connection = SampleDatabase.Connect())
         {
            // The same account and periods 01 to 03 give different rows for thisYear true and
            // false, and the joined descriptions are compared in order.
            var transactions = new LedgerTransactions(connection, "ACM001", "01", "03", thisYear);

            Assert.Equal(expected, string.Join(",", transactions.Rows.Cast<DataRow>().Select(row => row["Description"])));
         }
      }
   }
}
