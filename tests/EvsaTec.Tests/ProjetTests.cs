/*
 * Tests the state held by Projet and PELVIVANCnx and the reset of each. Also covers writing the
 * settings file with enregistrePELVIVANCnx and reading each setting back through FileManager, and
 * message 102 for a missing file or an unreachable SQL Server.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using EvsaTec.DataBase;
using EvsaTec.FileSystem;
using EvsaTec.GestionProjet;
using Xunit;

namespace EvsaTec.Tests
{
	/// <summary>
	/// A project and its connection, and the connection settings file.
	/// </summary>
	public class ProjetTests
	{
		[Fact]
		public void HoldsAProjectAndItsConnectionThenResetsThem()
		{
			Projet myProjet = new Projet { nomProjet = "Gestion", versionProjet = "1.2.3", cheminSortie = "/sortie/" };
			myProjet.classesProjet.Add(new TableUtilisateur());
			PELVIVANCnx myCnx = myProjet.cnxProjet;
			myCnx.nomCnx = "gestion.xml";
			myCnx.etatCnx = true;
			SqlConnection mySqlCnx = new SqlConnection("Server=localhost");

			// The connection list returned holds the given SqlConnection first.
			Assert.Same(mySqlCnx, myCnx.peuplePELVIVANCnxSqlConnection(myCnx, mySqlCnx).cnxActive[0]);
			// After the Access call, the list returned holds exactly one entry, even though the
			// connection passed is null.
			Assert.Single(myCnx.peuplePELVIVANCnxAccessConnection(myCnx, null).cnxActive);
			// The reset empties the active connections, sets name and connection string to "none",
			// and sets the state to false.
			myCnx.RAZD4MCnx(myCnx);
			Assert.Empty(myCnx.cnxActive);
			Assert.Equal("none none False", myCnx.nomCnx + " " + myCnx.stringCnx + " " + myCnx.etatCnx);

			// RAZProjet resets the version to "0.0.0", blanks name and output path, empties the
			// classes and replaces cnxProjet with a new object.
			myProjet.RAZProjet(myProjet);
			Assert.Equal(" 0.0.0 ", myProjet.nomProjet + " " + myProjet.versionProjet + " " + myProjet.cheminSortie);
			Assert.Empty(myProjet.classesProjet);
			Assert.NotSame(myCnx, myProjet.cnxProjet);
		}

		[Fact]
		public void SavesTheSettingsFileAndReadsItBack()
		{
			// A unique file name keeps parallel or repeated runs apart.
			string myFichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			PELVIVANCnx myCnx = new PELVIVANCnx { nomCnx = myFichier, typeCnx = "PostgreSQL", stringCnx = "Host=localhost;Database=evsatec" };
			// The settings file is written at the path held in nomCnx.
			myCnx.enregistrePELVIVANCnx(myCnx, new Projet { nomProjet = "Gestion", cheminSortie = "/sortie/" });
			FileManager myFichiers = new FileManager();
			// Read-only, for root too: root passes over the mode bits, not over the immutable attribute.
			File.SetAttributes(myFichier, FileAttributes.ReadOnly);
			// The test relies on the chattr command, so every getter below must work on a file
			// that cannot be written.
			Process.Start("chattr", "+i " + myFichier).WaitForExit();
			try
			{
				Assert.Equal("PostgreSQL", myFichiers.obtenirTypeBaseDeDonnees(myFichier));
				Assert.Equal("Host=localhost;Database=evsatec", myFichiers.obtenirChaineConnexion(myFichier));
				Assert.Equal("Gestion", myFichiers.obtenirNomProjet(myFichier));
				Assert.Equal("/sortie/", myFichiers.obtenirCheminSortieProjet(myFichier));
			}
			finally
			{
				// The immutable flag must be removed first, or the file cannot be deleted.
				Process.Start("chattr", "-i " + myFichier).WaitForExit();
				File.Delete(myFichier);
			}
		}

		[Fact]
		public void MissingFileOrUnreachableSqlServerGivesMessage102()
		{
			// English is set so the message text is predictable, though only its "102 - " prefix
			// is checked.
			CultureInfo.CurrentCulture = new CultureInfo("en-US");
			string myFichier = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			FileManager myFichiers = new FileManager();

			// A file that does not exist gives 102.
			Assert.StartsWith("102 - ", Assert.Throws<Exception>(() => myFichiers.obtenirCheminSortieProjet(myFichier)).Message);
			// A readable file naming an unreachable SQL Server also gives 102, through the
			// connection it describes.
			PELVIVANCnx myCnx = new PELVIVANCnx { nomCnx = myFichier, typeCnx = "MSSQL", stringCnx = SchemaTests.sqlServerInjoignable };
			myCnx.enregistrePELVIVANCnx(myCnx, new Projet());
			Assert.StartsWith("102 - ", Assert.Throws<Exception>(() => myFichiers.obtenirSQLConnectionFromXMLFile(myFichier)).Message);
			File.Delete(myFichier);
		}
	}
}
