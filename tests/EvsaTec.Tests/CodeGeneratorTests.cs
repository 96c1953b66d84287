/*
 * Generates source with CodeGenerator, compiles it in memory through Generation.compiler and
 * checks the resulting types by reflection. Other tests parse the project XML or read back a
 * written file. The persistence test drives the generated class against a live server obtained
 * from Serveur. The other tests only generate and compile, so they need no server.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using EvsaTec.DataBase;
using EvsaTec.Genere;
using Xunit;
using static EvsaTec.Tests.Generation;

namespace EvsaTec.Tests
{
	/// <summary>
	/// The code, project files and text files that CodeGenerator writes.
	/// </summary>
	public class CodeGeneratorTests
	{
		[Theory]
		[InlineData("MSSQL")]
		[InlineData("ACCESS")]
		[InlineData("MySql")]
		[InlineData("DB2")]
		[InlineData("PostgreSQL")]
		[InlineData("Firebird")]
		public void CnxBaseCompilesForEachServer(string typeCnx)
		{
			// "Data Source=x" is never opened: the test only needs each server's CnxBase to
			// compile against the assemblies of the test process.
			Assembly myAssemblage = Generation.compiler(Generation.cnxBase(typeCnx, "Data Source=x", new CultureInfo("en-US")));

			Assert.NotNull(myAssemblage.GetType("PELVIVAN.DataBase.CnxBase").GetMethod("getDataSet"));
			// An unsupported server type such as "Oracle" gives an empty source rather than an
			// exception.
			Assert.Equal("", Generation.cnxBase("Oracle", "", CultureInfo.InvariantCulture));
		}

		[Theory]
		[InlineData("PostgreSQL", "fr-FR")]
		[InlineData("MySql", "en-US")]
		[InlineData("Firebird", "fr-FR")]
		[InlineData("DB2", "en-US")]
		public void EntityClassPersistsARecord(string typeCnx, string culture)
		{
			Serveur serveur = Serveur.obtenir(typeCnx);
			CultureInfo cul = new CultureInfo(culture);
			PELVIVANCnx myCnx = new PELVIVANCnx { typeCnx = typeCnx, stringCnx = serveur.chaineConnexion };
			TableUtilisateur myTable = serveur.lireTable(new DBManager());
			// Both sources are compiled together because the table class calls CnxBase. The type
			// is then looked up by the table name alone, with no namespace.
			Type classe = Generation.compiler(Generation.cnxBase(typeCnx, serveur.chaineConnexion, cul),
				CodeGenerator.GenerateTableClass(myTable, "cle", "champs", myCnx, true, true, cul)).GetType(serveur.nomTable);
			bool fr = culture == "fr-FR";
			// The method name is a verb plus the table name, for example "add" plus the table
			// name. Each call runs on a fresh instance, so the test relies on no state being kept
			// between calls.
			Func<string, object[], object> appelle = (nom, args) => classe.GetMethod(nom + serveur.nomTable).Invoke(Activator.CreateInstance(classe), args);
			// The lookup ignores case, so "libelle" finds the property whatever casing the
			// generator gave it.
			Func<object, string, object> lit = (o, nom) => classe.GetProperty(nom, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
			Action<object, string, object> ecrit = (o, nom, valeur) => classe.GetProperty(nom, BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance).SetValue(o, valeur);

			object article = Activator.CreateInstance(classe);
			ecrit(article, "libelle", "Stylo");
			ecrit(article, "quantite", 3);
			ecrit(article, "paru", new DateTime(1989, 5, 1));
			// The id is never set; it is read back from the getAll result below, which shows the
			// server fills in the auto column.
			appelle(fr ? "ajoute" : "add", new[] { article });
			// A single row proves that the table started empty and that add inserted exactly one
			// record.
			DataTable tous = ((DataSet)appelle(fr ? "obtenirTous" : "getAll", null)).Tables["MySrcTable"];
			Assert.Single(tous.Rows);
			// Convert.ToInt32 accepts whatever integer type the provider returns for the key.
			int id = Convert.ToInt32(tous.Rows[0]["id"]);

			object lu = appelle(fr ? "obtenirInstance" : "getObject", new object[] { id });
			Assert.Equal("Stylo", lit(lu, "libelle"));
			Assert.Equal(3, lit(lu, "quantite"));
			Assert.Equal(new DateTime(1989, 5, 1), lit(lu, "paru"));
			ecrit(lu, "quantite", 5);
			appelle(fr ? "modifie" : "modify", new[] { lu });
			Assert.Equal(5, lit(appelle(fr ? "obtenirInstance" : "getObject", new object[] { id }), "quantite"));

			// delete takes the key value, not the object.
			appelle(fr ? "efface" : "delete", new object[] { id });
			Assert.Empty(((DataSet)appelle(fr ? "obtenirTous" : "getAll", null)).Tables["MySrcTable"].Rows);
		}

		[Theory]
		[InlineData("MSSQL")]
		[InlineData("ACCESS")]
		public void EntityClassCompilesInItsNamespaceWithCleanedAndClashingNames(string typeCnx)
		{
			// Neither MSSQL nor ACCESS has a server here, so this test only compiles and inspects
			// the class.
			PELVIVANCnx myCnx = new PELVIVANCnx { typeCnx = typeCnx, stringCnx = "x" };
			ChampUtilisateur myCree = champ("cree", "DateTime");
			myCree.isReadWrite = false;
			// The names exercise the cleanup. A field named like its class, "client", becomes
			// "fclient", since C# forbids a member with its class's name. "code-postal" becomes
			// "codepostal", and "âge (ans)" loses its accent, space and parentheses to become
			// "ageans".
			TableUtilisateur myTable = table("client", champ("client", "int", true), champ("code-postal", "string"), champ("âge (ans)", "int"), myCree);
			// The empty entry between the two semicolons must not break compilation.
			myTable.usingTableUtilisateur = "System;;System.Collections;";
			myTable.nameSpaceTableUtilisateur = "Gestion";

			Type classe = Generation.compiler(Generation.cnxBase(typeCnx, "x", CultureInfo.InvariantCulture),
				CodeGenerator.GenerateTableClass(myTable, "cle", "champs", myCnx, true, true, CultureInfo.InvariantCulture)).GetType("Gestion.client");

			Assert.NotNull(classe.GetProperty("fclient"));
			Assert.NotNull(classe.GetProperty("codepostal"));
			Assert.NotNull(classe.GetProperty("ageans"));
			Assert.NotNull(classe.GetMethod("getObjectclient"));
			// A field with isReadWrite false becomes a property with no setter.
			Assert.False(classe.GetProperty("cree").CanWrite);
		}

		[Fact]
		public void SqlNamesTheKeyColumnBindsAStringKeyAndLeavesNoTrailingComma()
		{
			PELVIVANCnx myCnx = new PELVIVANCnx { typeCnx = "PostgreSQL" };
			string myCode = CodeGenerator.GenerateTableClass(table("article", champ("réf", "string", true), champ("libelle", "string"),
				champ("prix", "int"), champ("id", "int", false, true)), "cle", "champs", myCnx, true, true, CultureInfo.InvariantCulture);

			// PostgreSQL parameters are numbered :p0, :p1… in column order. The auto column id is
			// left out of INSERT and UPDATE but read by SELECT. The UPDATE key takes :p3, after
			// the three SET values. The closing quote right after each statement proves there is
			// no trailing comma.
			Assert.Contains("INSERT INTO article (réf,libelle,prix) VALUES (:p0,:p1,:p2)\"", myCode);
			Assert.Contains("UPDATE article SET réf=:p0,libelle=:p1,prix=:p2 WHERE (réf=:p3)\"", myCode);
			Assert.Contains("SELECT réf,libelle,prix,id FROM article WHERE (réf=:p0)\"", myCode);
			Assert.Contains("DELETE FROM article WHERE (réf=:p0)\"", myCode);
			Type classe = Generation.compiler(Generation.cnxBase("PostgreSQL", "x", CultureInfo.InvariantCulture), myCode).GetType("article");
			// The delete parameter takes the key column's type, string here.
			Assert.Equal(typeof(string), classe.GetMethod("deletearticle").GetParameters()[0].ParameterType);
		}

		[Fact]
		public void WithoutPrimaryKeyOnlyTheGetAllMethodIsWritten()
		{
			PELVIVANCnx myCnx = new PELVIVANCnx { typeCnx = "PostgreSQL" };
			// A table with no primary key, written for the French culture, so the comment and
			// method names come out in French.
			string myCode = CodeGenerator.GenerateTableClass(table("journal", champ("texte", "string")), "cle", "champs", myCnx, true, true, new CultureInfo("fr-FR"));

			Assert.Contains("//Il n'y a pas de clef primaire", myCode);
			Assert.DoesNotContain("INSERT INTO", myCode);
			Assert.Contains("public DataSet obtenirTousjournal()", myCode);
		}

		[Theory]
		[InlineData("MySql", "ByteFX.MySqlClient", "ByteFX.MySqlClient.Design.dll")]
		[InlineData("DB2", "IBM.Data.DB2", "IBM.Data.DB2.dll")]
		[InlineData("PostgreSQL", "Npgsql", "Npgsql.dll")]
		[InlineData("Firebird", "FirebirdSql.Data.Firebird", "FirebirdSql.Data.Firebird.dll")]
		public void ProjectFilesListEachTableAndTheProvider(string typeCnx, string assemblage, string fichier)
		{
			// The table "ligne commande" must yield the file name "lignecommande.cs", without the
			// space.
			System.Collections.ArrayList myTables = new System.Collections.ArrayList { table("client"), table("ligne commande") };

			// The two formats differ. GenerateProjectFile uses Reference AssemblyName and File
			// RelPath. genereProjetSharpCode names references by path under the output folder and
			// files with a ".\\" prefix.
			XDocument myProjet = XDocument.Parse(CodeGenerator.GenerateProjectFile(myTables, "Gestion", "/net/", true, typeCnx, "/sortie/"));
			XDocument myProjetSharp = XDocument.Parse(CodeGenerator.genereProjetSharpCode(myTables, "Gestion", "/net/", true, typeCnx, "/sortie/"));

			Assert.Contains(myProjet.Descendants("Reference"), r => (string)r.Attribute("AssemblyName") == assemblage);
			Assert.Contains(myProjetSharp.Descendants("Reference"), r => (string)r.Attribute("refto") == "/sortie/" + fichier);
			foreach (string nomFichier in new[] { "client.cs", "lignecommande.cs", "PELVIVANCnx.cs", "AssemblyInfo.cs" })
			{
				Assert.Contains(myProjet.Descendants("File"), f => (string)f.Attribute("RelPath") == nomFichier);
			}
			Assert.Contains(myProjetSharp.Descendants("File"), f => (string)f.Attribute("name") == ".\\lignecommande.cs");
			// AssemblyInfo is only checked to compile.
			Generation.compiler(CodeGenerator.GenerateAssemblyInfo("Gestion"));
		}

		[Fact]
		public void SaveTextFileReplacesTheFile()
		{
			string myFichier = Path.GetTempFileName();

			// A longer text followed by a shorter one shows the file is fully replaced, not partly
			// overwritten. The expected content also shows a newline is added after the text.
			CodeGenerator.SaveTextFile(myFichier, "premier texte plus long");
			CodeGenerator.SaveTextFile(myFichier, "second");

			Assert.Equal("second" + Environment.NewLine, File.ReadAllText(myFichier));
			File.Delete(myFichier);
		}
	}
}
