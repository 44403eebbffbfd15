/*
 * Loads LedgerTransactions rows into this DataTable at construction. It loads either the whole
 * table, or one account's rows with GDC 'D' over a PPeriod range, ordered by DDate.
 */
using System.Data;
using Pervasive.Data.SqlClient;

namespace SolmeRa.Classes.Pastel
{
   public class LedgerTransactions : DataTable
   {
      PsqlCommand _command;
      PsqlDataAdapter _adapter;

      public LedgerTransactions(PsqlConnection connection)
      {

         _adapter = new PsqlDataAdapter();

         using (_command = connection.CreateCommand())
         {
            _command.CommandText = @"SELECT *  FROM LedgerTransactions ";

            _adapter.SelectCommand = _command;

            _adapter.Fill(this);
         }
      }

      public LedgerTransactions(PsqlConnection connection, string Code, string PeriodStart, string PeriodEnd, bool ThisYear)
      {
         _adapter = new PsqlDataAdapter();

         using (_command = connection.CreateCommand())
         {
            // The ? placeholders are positional, so the parameters must be added in this order:
            // account code, start, end.
            _command.CommandText = @"SELECT GDC,AccNumber,Description,DDate,Amount,Refrence,JobCode FROM LedgerTransactions WHERE  GDC='D' AND AccNumber=? AND  PPeriod between ? AND  ? ORDER BY DDate";

            AddParameter(Code);

            if (ThisYear)
            {
               // With ThisYear set, both bounds get a leading "1", so PeriodStart "03" is sent as
               // "103".
               AddParameter("1" + PeriodStart);
               AddParameter("1" + PeriodEnd);
            }
            else
            {
               AddParameter(PeriodStart);
               AddParameter(PeriodEnd);
            }

            _adapter.SelectCommand = _command;

            _adapter.Fill(this);
         }
      }

      /// <summary>
      /// Appends to _command, so it only works inside the using block while that command is live.
      /// </summary>
      private void AddParameter(object value)
      {
         var parameter = _command.CreateParameter();
         parameter.Value = value;
         _command.Parameters.Add(parameter);
      }
   }
}
