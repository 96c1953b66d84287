using System.Linq;
using EvsaTec.DataBase;
using Xunit;

namespace EvsaTec.Tests
{
	/// <summary>
	/// Jobs 8 to 11: the test table's schema read through DBManager from each local server.
	/// </summary>
	public class SchemaTests
	{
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
			var champs = serveur.lireTable(db).champsTableUtilisateur.Cast<ChampUtilisateur>().ToDictionary(c => c.nomChampFixeUtilisateur.ToLower());

			Assert.Equal("string", champs["libelle"].IDTypeChampUtilisateur);
			Assert.Equal("int", champs["quantite"].IDTypeChampUtilisateur);
			Assert.Equal("int", champs["id"].IDTypeChampUtilisateur);
			Assert.True(champs["id"].isPrimaryKey);
			Assert.True(champs["id"].isChampAuto);
			Assert.False(champs["libelle"].isPrimaryKey || champs["libelle"].isChampAuto);
		}
	}
}
