using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.IO;
using System.Globalization;
using System.Collections;
using System.Security;

using EvsaTec.Configuration;
using EvsaTec.Error;
using EvsaTec.GestionProjet;

namespace EvsaTec.DataBase
{
	/// -------------------------------------------------------------------------
	/// <summary>Classe caractérisant une connexion</summary>
	/// <remarks>
	/// La connexion permet de se connecter à la base de données.
	/// </remarks>
	/// -------------------------------------------------------------------------
	public class PELVIVANCnx
	{
		//-------------------------------------------
		//Bloc de déclaration des attributs.
		//-------------------------------------------

		private string _nomCnx;
		private string _stringCnx;
		private string _typeCnx;
		private bool _etatCnx;
		/// <summary>
		/// Holds at most one provider connection object, SqlConnection or OleDbConnection, as set
		/// by the peuple methods. It stays null until one of them or RAZD4MCnx runs.
		/// </summary>
		private ArrayList _cnxActive;

		/// -------------------------------------------------------------------------
		/// <summary> Propriété indiquant le nom de la connexion.</summary>
		/// -------------------------------------------------------------------------
		public string nomCnx
		{
			get
			{
				return _nomCnx;
			}
			set
			{
				_nomCnx = value;
			}
		}

		public string typeCnx
		{
			get
			{
				return _typeCnx;
			}
			set
			{
				_typeCnx = value;
			}
		}

		/// -------------------------------------------------------------------------
		/// <summary> Propriété indiquant la chaîne de connexion, c-a-d les informations comme le nom de l'utilisateur, le mot de passe, la base de données désirée ou le fichier de base de donnée.</summary>
		/// -------------------------------------------------------------------------
		public string stringCnx
		{
			get
			{
				return _stringCnx;
			}
			set
			{
				_stringCnx = value;
			}
		}

		public bool etatCnx
		{
			get
			{
				return _etatCnx;
			}
			set
			{
				_etatCnx = value;
			}
		}

		public ArrayList cnxActive
		{
			get
			{
				return _cnxActive;
			}
			set
			{
				_cnxActive = value;
			}
		}

		//-------------------------------------------
		//Bloc de définition du constructeur.
		//-------------------------------------------

		/// -------------------------------------------------------------------------
		/// <summary> Constructeur de la classe PELVIVANCnx.</summary>
		/// -------------------------------------------------------------------------
		public PELVIVANCnx()
		{
			// "none" is the sentinel for an unset connection; RAZD4MCnx restores the same values,
			// so the two must stay in step.
			nomCnx = "none";
			stringCnx = "none";
			etatCnx = false;
		}

		//-------------------------------------------
		//Bloc des méthodes publiques.
		//-------------------------------------------

		/// -------------------------------------------------------------------------
		/// <summary> Remplit la PELVIVANCnx avec une connexion SQL SERVER</summary>
		/// <params>PELVIVANCnx | mySqlCnx.</params>
		/// <returns>PELVIVANCnx.</returns>
		/// -------------------------------------------------------------------------
		public PELVIVANCnx peuplePELVIVANCnxSqlConnection(PELVIVANCnx myPELVIVANCnx, System.Data.SqlClient.SqlConnection mySqlCnx)
		{
			try
			{
				// A new list replaces any previous one, so an earlier connection is dropped from
				// this PELVIVANCnx without being closed.
				ArrayList myCnxActive = new ArrayList();
				myCnxActive.Add(mySqlCnx);
				// Only the argument is changed. This instance is untouched unless it is passed as
				// myPELVIVANCnx. etatCnx is not set here.
				myPELVIVANCnx.cnxActive = myCnxActive;
				return myPELVIVANCnx;
			}
			catch
			{
				// Any failure surfaces as the localized message for code "400"; the original
				// exception is discarded.
				throw new Exception(ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture, "400"));
			}
		}

		/// -------------------------------------------------------------------------
		/// <summary> Remplit la PELVIVANCnx avec une connexion OLEDB</summary>
		/// -------------------------------------------------------------------------
		public PELVIVANCnx peuplePELVIVANCnxAccessConnection(PELVIVANCnx myPELVIVANCnx, System.Data.OleDb.OleDbConnection myAccessCnx)
		{
			try
			{
				ArrayList myCnxActive = new ArrayList();
				myCnxActive.Add(myAccessCnx);
				myPELVIVANCnx.cnxActive = myCnxActive;
				return myPELVIVANCnx;
			}
			catch (Exception e)
			{
				// Rethrowing with only the message loses the original exception type and stack
				// trace.
				throw new Exception(e.Message);
			}
		}

		/// -------------------------------------------------------------------------
		/// <summary> Remet à zéro une PELVIVANCnx.</summary>
		/// -------------------------------------------------------------------------
		public PELVIVANCnx RAZD4MCnx(PELVIVANCnx myPELVIVANCnx)
		{
			// The list is emptied rather than nulled, so callers can count cnxActive after a
			// reset. Connections it held are not closed.
			ArrayList myCnxActive = new ArrayList();
			myPELVIVANCnx.cnxActive = myCnxActive;
			myPELVIVANCnx.etatCnx = false;
			myPELVIVANCnx.nomCnx = "none";
			myPELVIVANCnx.stringCnx = "none";
			return myPELVIVANCnx;
		}

		/// <summary>
		/// Writes a small XML-like settings file whose path is the connection name. It overwrites
		/// any existing file.
		/// </summary>
		public void enregistrePELVIVANCnx(PELVIVANCnx myPELVIVANCnx, Projet myProjet)
		{
			// append is false, so the file is truncated. With nomCnx still "none", this writes a
			// file literally named "none" in the working directory.
			StreamWriter myCnxFile = new StreamWriter(myPELVIVANCnx.nomCnx, false);
			try
			{
				// Values are escaped for XML, so a name or string containing '<' or '&' reads back
				// as written. The connection string, including any password, is written in clear.
				myCnxFile.WriteLine("<D4Modelyzer>" + "\r\n" + "<Project>" + SecurityElement.Escape(myProjet.nomProjet) + "</Project>" + "\r\n" + "<ServerType>" + SecurityElement.Escape(myPELVIVANCnx.typeCnx) + "</ServerType>" + "\r\n" + "<cnxAction>" + SecurityElement.Escape(myPELVIVANCnx.stringCnx) + "</cnxAction>" + "\r\n" + "<fileOut>" + SecurityElement.Escape(myProjet.cheminSortie) + "</fileOut>" + "\r\n" + "</D4Modelyzer>");
			}
			catch
			{
				throw new Exception(ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture, "400"));
			}
			finally
			{
				// The writer is closed even when writing fails, so the file handle is always
				// released.
				myCnxFile.Close();
			}
		}
	}												 
}
