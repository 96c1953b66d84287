using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using EvsaTec.DataBase;
using EvsaTec.Genere;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Xunit;

namespace EvsaTec.Tests
{
	/// <summary>
	/// Décrit une table et ses champs, écrit CnxBase et ses classes avec CodeGenerator, comme un appelant, et compile
	/// le code écrit en mémoire contre les assemblages du processus (fournisseurs compris).
	/// </summary>
	public static class Generation
	{
		/// <summary>
		/// Un champ tel qu'un appelant le décrit : même nom dans la classe et dans la base.
		/// </summary>
		public static ChampUtilisateur champ(string nom, string type, bool isClef = false, bool isAuto = false)
		{
			return new ChampUtilisateur { nomChampUtilisateur = nom, nomChampFixeUtilisateur = nom, IDTypeChampUtilisateur = type, isPrimaryKey = isClef, isChampAuto = isAuto };
		}

		public static TableUtilisateur table(string nom, params ChampUtilisateur[] champs)
		{
			TableUtilisateur myTable = new TableUtilisateur { nomTableUtilisateur = nom, nomTableFixeUtilisateur = nom };
			myTable.champsTableUtilisateur.AddRange(champs);
			return myTable;
		}

		public static string cnxBase(string typeCnx, string chaineConnexion, CultureInfo cul)
		{
			PELVIVANCnx myCnx = new PELVIVANCnx { typeCnx = typeCnx, stringCnx = chaineConnexion };
			bool fr = cul.TwoLetterISOLanguageName == "fr";
			return CodeGenerator.GenerateCnxBaseSource(myCnx, "cle", "ouvre", "ferme", "dataset", fr ? "obtenirDataSet" : "getDataSet",
				"Connexion", fr ? "ouvreConnexion" : "openConnection", fr ? "fermeConnexion" : "closeConnection", "");
		}

		public static Assembly compiler(params string[] sources)
		{
			CSharpCompilation compilation = CSharpCompilation.Create("Genere" + Guid.NewGuid().ToString("N"),
				sources.Select(s => CSharpSyntaxTree.ParseText(s)),
				((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")).Split(Path.PathSeparator).Select(p => MetadataReference.CreateFromFile(p)),
				new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
			using (MemoryStream myFlux = new MemoryStream())
			{
				var resultat = compilation.Emit(myFlux);
				Assert.True(resultat.Success, string.Join("\n", resultat.Diagnostics.Where(d => d.Severity == DiagnosticSeverity.Error)));
				return Assembly.Load(myFlux.ToArray());
			}
		}
	}
}
