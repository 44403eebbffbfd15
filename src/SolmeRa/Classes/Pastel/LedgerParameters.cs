/*
 * Loads every column and row of the LedgerParameters table into this DataTable as soon as it is
 * constructed, using the given Pervasive SQL connection.
 */
using System.Data;
using Pervasive.Data.SqlClient;

namespace SolmeRa.Classes.Pastel
{
   public class LedgerParameters : DataTable
   {

      PsqlCommand _command;
      PsqlDataAdapter _adapter;

      public LedgerParameters(PsqlConnection connection)
      {

         _adapter = new PsqlDataAdapter();

         using (_command = connection.CreateCommand())
         {
            _command.CommandType = CommandType.Text;

            _command.CommandText = @"SELECT * FROM LedgerParameters ";

            _adapter.SelectCommand = _command;

            _adapter.Fill(this);
         }

      }
   }

}
