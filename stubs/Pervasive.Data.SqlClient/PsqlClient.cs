// Stand-in for the Pervasive PSQL ADO.NET provider, which can't be had here. It hands the SQL on
// to SQLite through Mono.Data.Sqlite, and holds only the members that the library calls.
using System;
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace Pervasive.Data.SqlClient
{
   /// <summary>
   /// Takes an SQLite connection string, such as "Data Source=pastel.db".
   /// </summary>
   public class PsqlConnection : IDisposable
   {
      private readonly SqliteConnection _connection;

      public PsqlConnection(string connectionString)
      {
         _connection = new SqliteConnection(connectionString);
      }

      public PsqlCommand CreateCommand()
      {
         return new PsqlCommand(_connection.CreateCommand());
      }

      public void Dispose()
      {
         _connection.Dispose();
      }
   }

   /// <summary>
   /// Unnamed ? parameters are bound in the order that they were added.
   /// </summary>
   public class PsqlCommand : IDisposable
   {
      internal readonly SqliteCommand Command;

      internal PsqlCommand(SqliteCommand command)
      {
         Command = command;
      }

      public string CommandText
      {
         get { return Command.CommandText; }
         set { Command.CommandText = value; }
      }

      public CommandType CommandType
      {
         get { return Command.CommandType; }
         set { Command.CommandType = value; }
      }

      public DbParameterCollection Parameters
      {
         get { return Command.Parameters; }
      }

      public DbParameter CreateParameter()
      {
         return Command.CreateParameter();
      }

      public void Dispose()
      {
         Command.Dispose();
      }
   }

   /// <summary>
   /// Fill opens the connection when it is closed, and closes it again.
   /// </summary>
   public class PsqlDataAdapter
   {
      public PsqlCommand SelectCommand { get; set; }

      public int Fill(DataTable dataTable)
      {
         using (var adapter = new SqliteDataAdapter(SelectCommand.Command))
         {
            return adapter.Fill(dataTable);
         }
      }
   }
}
