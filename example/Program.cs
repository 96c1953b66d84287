/*
 * Reads a settings file named by the first argument and stops with message 102 unless the file
 * names PostgreSQL. It then builds a Projet from the project name, output path and connection
 * string in that file. Every table and column is read from the database into TableUtilisateur and
 * ChampUtilisateur objects. The connection class, one class per table, a project file and
 * AssemblyInfo.cs are written into the output folder, and each path is printed. Any exception is
 * caught, its message goes to standard error and the exit code is 1; success returns 0.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using EvsaTec.DataBase;
using EvsaTec.Error;
using EvsaTec.FileSystem;
using EvsaTec.Genere;
using EvsaTec.GestionProjet;
using Npgsql;

namespace EvsaTec.Exemple
{
	/// <summary>
	/// Exemple d'appelant : génère les classes d'une base PostgreSQL d'après un fichier de paramètres
	/// (ServerType, cnxAction, Project et fileOut), dans le dossier fileOut.
	/// </summary>
	public static class Program
	{
		public static int Main(string[] args)
		{
			CultureInfo cul = CultureInfo.CurrentCulture;
			try
			{
				// With no argument an empty name is passed on, and any server type other than
				// "PostgreSQL" ends in message 102 and exit code 1.
				string myFichier = args.Length > 0 ? args[0] : "";
				FileManager myFichiers = new FileManager();
				if (myFichiers.obtenirTypeBaseDeDonnees(myFichier) != "PostgreSQL")
				{
					throw new Exception(ErrorManager.getErrorMessage(cul, "102"));
				}
				Projet myProjet = new Projet();
				myProjet.nomProjet = myFichiers.obtenirNomProjet(myFichier);
				myProjet.cheminSortie = myFichiers.obtenirCheminSortieProjet(myFichier);
				myProjet.cnxProjet.typeCnx = "PostgreSQL";
				myProjet.cnxProjet.stringCnx = myFichiers.obtenirChaineConnexion(myFichier);

				DBManager myDB = new DBManager();
				// This one connection serves every table and column query below and is closed only
				// after all tables are read.
				NpgsqlConnection myCnx = myDB.ouvrePostgreSQLConnection(myProjet.cnxProjet.stringCnx);
				foreach (DataRow myLigneTable in myDB.obtenirPostgreSQLTables(myCnx).Rows)
				{
					string nomTable = myLigneTable["table_name"].ToString();
					// The table's fixed name and its name are both the database name, so the class
					// and the generated file are named after the table.
					TableUtilisateur myTable = new TableUtilisateur { nomTableUtilisateur = nomTable, nomTableFixeUtilisateur = nomTable };
					foreach (DataRow myLigneChamp in myDB.obtenirPostgreSQLChamps(myCnx, nomTable).Rows)
					{
						ChampUtilisateur myChamp = new ChampUtilisateur();
						myChamp.nomChampUtilisateur = myLigneChamp["column_name"].ToString();
						myChamp.nomChampFixeUtilisateur = myChamp.nomChampUtilisateur;
						// udt_name holds PostgreSQL's internal type name, such as int4 or varchar.
						// The mapping is case-sensitive: the tests show "int4" gives int but
						// "INT4" gives string.
						myChamp.IDTypeChampUtilisateur = DatabaseType.MapPostgresTypeNameToCSharpType(myLigneChamp["udt_name"].ToString());
						myChamp.isPrimaryKey = myDB.isChampPostgreSQLPrimaryKey(myCnx, myChamp.nomChampUtilisateur, nomTable);
						// Un champ dont la valeur par défaut vient d'une séquence est automatique.
						myChamp.isChampAuto = myLigneChamp["column_default"].ToString().StartsWith("nextval(");
						myTable.champsTableUtilisateur.Add(myChamp);
					}
					myProjet.classesProjet.Add(myTable);
				}
				myDB.fermePostgreSQLConnexion(myCnx);

				// Les méthodes des classes appellent CnxBase sous les noms de leur culture.
				bool fr = cul.TwoLetterISOLanguageName == "fr";
				// The output path is joined to file names by plain concatenation, so it must end
				// with a separator: "/sortie/" gives "/sortie/client.cs". CreateDirectory does
				// nothing if the folder already exists.
				Directory.CreateDirectory(myProjet.cheminSortie);
				// The method names chosen here from cul must match the ones the table classes
				// call, because GenerateTableClass below gets the same culture.
				ecrit(myProjet.cheminSortie + "PELVIVANCnx.cs", CodeGenerator.GenerateCnxBaseSource(myProjet.cnxProjet, myProjet.nomProjet,
					"ouvre la connexion", "ferme la connexion", "renvoie un DataSet", fr ? "obtenirDataSet" : "getDataSet",
					"Connexion", fr ? "ouvreConnexion" : "openConnection", fr ? "fermeConnexion" : "closeConnection", ""));
				foreach (TableUtilisateur myTable in myProjet.classesProjet)
				{
					string myCode = CodeGenerator.GenerateTableClass(myTable, myProjet.nomProjet, "champs", myProjet.cnxProjet, true, true, cul);
					ecrit(myProjet.cheminSortie + myTable.nomTableUtilisateur + ".cs", myCode);
				}
				// GetRuntimeDirectory gives the folder of the running runtime, which is passed as
				// the framework folder argument of the project file.
				ecrit(myProjet.cheminSortie + myProjet.nomProjet + ".csproj", CodeGenerator.GenerateProjectFile(myProjet.classesProjet,
					myProjet.nomProjet, RuntimeEnvironment.GetRuntimeDirectory(), true, "PostgreSQL", myProjet.cheminSortie));
				ecrit(myProjet.cheminSortie + "AssemblyInfo.cs", CodeGenerator.GenerateAssemblyInfo(myProjet.nomProjet));
				return 0;
			}
			catch (Exception e)
			{
				// Only the message is printed, not the stack trace.
				Console.Error.WriteLine(e.Message);
				return 1;
			}
		}

		/// <summary>
		/// Enregistre un fichier généré et affiche son chemin.
		/// </summary>
		private static void ecrit(string myFichier, string myTexte)
		{
			CodeGenerator.SaveTextFile(myFichier, myTexte);
			Console.WriteLine(myFichier);
		}
	}
}
