/*
 * Tests DBManager's schema reading. SQL Server, DB2 and Access, which cannot be reached here, are
 * checked for their error messages. For PostgreSQL, the test checks that a query closes its
 * connection. The test table and its columns are read from each local server.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using EvsaTec.DataBase;
using Npgsql;
using Xunit;

namespace EvsaTec.Tests
{
	/// <summary>
	/// A schema read through DBManager; the test table's from each local server, and
	/// the error paths of SQL Server and Access, which have no server here.
	/// </summary>
	public class SchemaTests
	{
		/// <summary>a SQL Server that refuses the connection at once</summary>
		public const string sqlServerInjoignable = "Server=localhost,1;Connect Timeout=3";

		[Fact]
		public void UnreachableSqlServerGivesMessages100And200()
		{
			// French is set so the messages come in French.
			CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
			DBManager db = new DBManager();

			// A failed open gives 100, while listing tables over a connection that never opened
			// gives 200.
			Assert.Equal("100 - Connexion impossible au serveur MSSQL", Assert.Throws<Exception>(() => db.ouvreSQLConnexion(sqlServerInjoignable)).Message);
			Assert.Equal("200 - Erreur de requete SQL", Assert.Throws<Exception>(() => db.obtenirSQLTables(new SqlConnection(sqlServerInjoignable))).Message);
		}

		[Fact]
		public void UnreachableDB2ServerGivesMessage104()
		{
			CultureInfo.CurrentCulture = new CultureInfo("en-US");

			// The DB2 connection string uses Npgsql's syntax; nothing listens on port 1, so
			// message 104 follows.
			Assert.Equal("104 - DB2 Connection failed", Assert.Throws<Exception>(() => new DBManager().ouvreDB2Connection("Host=localhost;Port=1")).Message);
		}

		[Fact]
		public void PostgreSQLQueryClosesTheConnectionAfterRowsOrAnError()
		{
			DBManager db = new DBManager();
			NpgsqlConnection myCnx = db.ouvrePostgreSQLConnection(Serveur.obtenir("PostgreSQL").chaineConnexion);

			// After returning its rows, the query leaves the connection closed.
			Assert.Equal(2, db.renvoyerPostgreSQLDataTable("select 1 union select 2", myCnx).Rows.Count);
			Assert.Equal(ConnectionState.Closed, myCnx.State);
			// The connection is reopened because the previous call closed it.
			myCnx.Open();
			// The message carries PostgreSQL's SQLSTATE 42P01 for a missing table, and the
			// connection is closed after the error too.
			Assert.Contains("42P01", Assert.Throws<Exception>(() => db.renvoyerPostgreSQLDataTable("select * from absente", myCnx)).Message);
			Assert.Equal(ConnectionState.Closed, myCnx.State);
		}

		[Fact]
		public void AccessOpenFailsWithAnException()
		{
			// Only the type Exception is required, whatever the cause on this machine.
			Assert.Throws<Exception>(() => new DBManager().ouvreAccessConnexion("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=base.mdb"));
		}

		[Theory]
		[InlineData("PostgreSQL")]
		[InlineData("MySql")]
		[InlineData("Firebird")]
		[InlineData("DB2")]
		public void ReadsTheTestTableAndItsColumns(string typeCnx)
		{
			Serveur serveur = Serveur.obtenir(typeCnx);
			DBManager db = new DBManager();

			Assert.Contains(serveur.nomTable, serveur.lireTables(db));
			// Lower-casing the keys lets one lookup serve servers that report column names in
			// different cases.
			var champs = serveur.lireTable(db).champsTableUtilisateur.Cast<ChampUtilisateur>().ToDictionary(c => c.nomChampFixeUtilisateur.ToLower());

			Assert.Equal("string", champs["libelle"].IDTypeChampUtilisateur);
			Assert.Equal("int", champs["quantite"].IDTypeChampUtilisateur);
			Assert.Equal("int", champs["id"].IDTypeChampUtilisateur);
			Assert.True(champs["id"].isPrimaryKey);
			// The id column must come out both as the primary key and as automatic, while libelle
			// is neither.
			Assert.True(champs["id"].isChampAuto);
			Assert.False(champs["libelle"].isPrimaryKey || champs["libelle"].isChampAuto);
		}
	}
}
