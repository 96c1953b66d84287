/*
 * Builds C# source text and project files as strings for a data-access library generated from
 * table descriptions, and SaveTextFile writes them to disk. GenerateCnxBaseSource emits a CnxBase
 * class for one database provider. GenerateTableClass emits one entity class per table and adds
 * persistence methods built by GeneratePersistenceMethods with its parameter helpers. Those
 * methods call CnxBase's open, close and DataSet methods by names chosen from the culture, so
 * GenerateCnxBaseSource must receive the same names. GenerateTableClass and GenerateProjectFile
 * sanitize table names and write them back into the shared table objects, and
 * genereProjetSharpCode then reads those names as they stand.
 */
using System;
using EvsaTec.Error;
using EvsaTec.DataBase;
using System.Globalization;
namespace EvsaTec.Genere
{
	/// <summary>
	/// Holds only generation helpers. The static entry points create an instance just to reach the
	/// instance methods SanitizeIdentifier, SplitSemicolonList and GeneratePersistenceMethods, and
	/// no field keeps state between calls.
	/// </summary>
	public class CodeGenerator
	{
		/// <summary>
		/// Does no work; it exists so the static methods can create an instance.
		/// </summary>
		public CodeGenerator()
		{
		}	
		/// <summary>
		/// Returns the full CnxBase source for myPELVIVANCnx.typeCnx, or an empty string when the
		/// type is none of the six handled names. Each branch emits the same shape with its own
		/// provider types: a cnxString property set by the constructor, an open method named
		/// descOuvreCnx, a close method named descFermeCnx and a DataSet method named
		/// descGetDataSet, all inside a region titled descConnexion. description,
		/// descriptionDeconnecter and descriptionDataSet become the XML summaries of those three
		/// methods, and key goes into the header comment.
		/// </summary>
		public static string GenerateCnxBaseSource (PELVIVANCnx myPELVIVANCnx,string key, string description, string descriptionDeconnecter,  string descriptionDataSet, string descGetDataSet, string descConnexion , string descOuvreCnx, string descFermeCnx, string dotnet)
		{			
		string toReturn="";
		// The labels are matched exactly and case-sensitively, so "MySql" is recognised while
		// "MYSQL" or "mssql" falls through to the empty result.
		switch(myPELVIVANCnx.typeCnx)
		{
			case("MSSQL"):
			toReturn += "/********************************\r\n";
			toReturn += " *\r\n";
			// The key is the only part of the boxed header that varies between calls.
			toReturn += " * "+key+"\r\n";
			toReturn += " * (c)2004 Sample Software\r\n";
			toReturn += " * http://www.codegen.example\r\n";
			toReturn += " *\r\n";
			toReturn += " * ******************************/\r\n";
			toReturn += "using System;\r\n";
			toReturn += "using System.Data;\r\n";
			toReturn += "using System.Data.SqlClient;\r\n";
			toReturn += "using System.Collections;\r\n\r\n";
			// The generated class always lands in the PELVIVAN.DataBase namespace, which is why
			// GenerateTableClass adds "using PELVIVAN.DataBase;" to the entity classes that rely
			// on it.
			toReturn += "namespace PELVIVAN.DataBase\r\n{\r\n";
			toReturn += " /// <summary>\r\n";
			toReturn += " /// CnxBase \r\n";
			toReturn += " /// </summary>\r\n";
			toReturn += " public class CnxBase\r\n{\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// CnxBase\r\n";
			toReturn += "	/// </summary>\r\n\r\n";
			toReturn += "	private string _cnxString;\r\n";
			toReturn += "	public string cnxString\r\n";
			toReturn += "	{\r\n";
			toReturn += "		get\r\n";
			toReturn += "		{\r\n";
			toReturn += "			return _cnxString;\r\n";
			toReturn += "		}\r\n";
			toReturn += "		set\r\n";
			toReturn += "		{\r\n";
			toReturn += "			_cnxString = value;\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n";
			toReturn += "	public CnxBase()\r\n";
			toReturn += "	{\r\n";
			// stringCnx is pasted unchanged between the quotes of a regular string literal, so the
			// compiler of the generated code reads backslash sequences in it as escapes. The
			// ACCESS and Firebird branches use a verbatim literal instead.
			toReturn += "		cnxString = \""+myPELVIVANCnx.stringCnx+"\";\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	 #region "+descConnexion+"\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+description+"\r\n";
			toReturn += "	/// </summary>\r\n";
			// The entity methods produced by GeneratePersistenceMethods call this method as
			// "openConnection" or "ouvreConnexion", so descOuvreCnx has to carry the name that
			// matches the culture used there.
			toReturn += "	public SqlConnection "+descOuvreCnx+"(string connectionString)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		try\r\n";
			toReturn += "		{\r\n";
			toReturn += "			SqlConnection mySqlConnection = new SqlConnection(connectionString);\r\n";
			toReturn += "			mySqlConnection.Open();\r\n";
			toReturn += "			return mySqlConnection;\r\n";
			toReturn += "		}\r\n";
			// Catching and throwing a new Exception keeps only the provider's message, so callers
			// of the generated class see a plain Exception without the original type or stack.
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+descriptionDeconnecter+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public void "+descFermeCnx+"(SqlConnection mySqlConnection)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		try\r\n";
			toReturn += "		{\r\n";
			// Close is called only for an open connection, so passing a connection that is already
			// closed does nothing.
			toReturn += "			if (mySqlConnection.State == ConnectionState.Open)\r\n";
			toReturn += "			{\r\n";
			toReturn += "				mySqlConnection.Close();\r\n";
			toReturn += "			}\r\n";
			toReturn += "		}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+descriptionDataSet+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public DataSet "+descGetDataSet+"(string strSQL)\r\n";
			toReturn += "	{\r\n";
			// The method opens its connection through a fresh CnxBase, so it always uses the
			// connection string set by the constructor, never a value assigned to cnxString on the
			// instance it is called on.
			toReturn += "		CnxBase myBase = new CnxBase();\r\n";
			toReturn += "			try\r\n";
			toReturn += "			{\r\n";
			toReturn += "				SqlConnection myConn = myBase."+descOuvreCnx+"(myBase.cnxString);\r\n";
			toReturn += "				SqlDataAdapter myDataAdapter = new SqlDataAdapter (strSQL, myConn);\r\n";
			toReturn += "				DataSet myDataSet = new DataSet();\r\n";
			// The result holds a single table named "MySrcTable", whatever the query reads.
			toReturn += "				myDataAdapter.Fill(myDataSet,\"MySrcTable\");\r\n";
			toReturn += "				myBase."+descFermeCnx+"(myConn);\r\n";
			toReturn += "				return myDataSet;\r\n";
			toReturn += "			}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			// The failing SQL follows the message after " => ", so a message M for query Q becomes
			// "M => Q".
			toReturn += "			throw(new Exception(myException.Message +\" => \" + strSQL));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	#endregion\r\n\r\n";
			toReturn += " }\r\n";
			toReturn += "}\r\n";
			break;	
			// Differs from the MSSQL branch in its provider: OleDb types replace the SqlClient
			// ones, and stringCnx is used as the database file rather than as a whole connection
			// string.
			case("ACCESS"):			
			toReturn += "/********************************\r\n";
			toReturn += " *\r\n";
			toReturn += " * "+key+"\r\n";
			toReturn += " * (c)2004 Sample Software\r\n";
			toReturn += " * http://www.codegen.example\r\n";
			toReturn += " *\r\n";
			toReturn += " * ******************************/\r\n";
			toReturn += "using System;\r\n";
			toReturn += "using System.Data;\r\n";
			toReturn += "using System.Data.OleDb;\r\n";
			toReturn += "using System.Collections;\r\n\r\n";
			toReturn += "namespace PELVIVAN.DataBase\r\n{\r\n";
			toReturn += " /// <summary>\r\n";
			toReturn += " /// CnxBase \r\n";
			toReturn += " /// </summary>\r\n";
			toReturn += " public class CnxBase\r\n{\r\n\r\n";
			toReturn += "	private string _cnxString;\r\n";
			toReturn += "	public string cnxString\r\n";
			toReturn += "	{\r\n";
			toReturn += "		get\r\n";
			toReturn += "		{\r\n";
			toReturn += "			return _cnxString;\r\n";
			toReturn += "		}\r\n";
			toReturn += "		set\r\n";
			toReturn += "		{\r\n";
			toReturn += "			_cnxString = value;\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// CnxBase\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public CnxBase()\r\n";
			toReturn += "	{\r\n";
			// stringCnx becomes the Data Source of a Jet OLE DB string with an empty User ID and
			// Password. The verbatim literal keeps the backslashes of a Windows file path as they
			// are.
			toReturn += "		cnxString = @\"Provider=Microsoft.Jet.OLEDB.4.0;Data Source="+myPELVIVANCnx.stringCnx+";User ID=;Password=;\";\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	 #region "+descConnexion+"\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+description+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public OleDbConnection "+descOuvreCnx+"(string connectionString)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		try\r\n";
			toReturn += "		{\r\n";
			toReturn += "			OleDbConnection myOleDbConnection = new OleDbConnection(connectionString);\r\n";
			toReturn += "			myOleDbConnection.Open();\r\n";
			toReturn += "			return myOleDbConnection;\r\n";
			toReturn += "		}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+descriptionDeconnecter+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public void "+descFermeCnx+"(OleDbConnection myOleDbConnection)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		try\r\n";
			toReturn += "		{\r\n";
			toReturn += "			if (myOleDbConnection.State == ConnectionState.Open)\r\n";
			toReturn += "			{\r\n";
			toReturn += "				myOleDbConnection.Close();\r\n";
			toReturn += "			}\r\n";
			toReturn += "		}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+descriptionDataSet+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public DataSet "+descGetDataSet+"(string strSQL)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		CnxBase myBase = new CnxBase();\r\n";
			toReturn += "			try\r\n";
			toReturn += "			{\r\n";
			toReturn += "				OleDbConnection myConn = myBase."+descOuvreCnx+"(myBase.cnxString);\r\n";
			toReturn += "				OleDbDataAdapter myDataAdapter = new OleDbDataAdapter (strSQL, myConn);\r\n";
			toReturn += "				DataSet myDataSet = new DataSet();\r\n";
			toReturn += "				myDataAdapter.Fill(myDataSet,\"MySrcTable\");\r\n";
			toReturn += "				myBase."+descFermeCnx+"(myConn);\r\n";
			toReturn += "				return myDataSet;\r\n";
			toReturn += "			}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message +\" => \" + strSQL));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	#endregion\r\n\r\n";
			toReturn += " }\r\n";
			toReturn += "}\r\n";			
			break;
			
			// The generated code for MySql relies on the ByteFX client, so the ByteFX assemblies
			// must be referenced; GenerateProjectFile references them from cheminSortie.
			case("MySql"):
			toReturn += "/********************************\r\n";
			toReturn += " *\r\n";
			toReturn += " * "+key+"\r\n";
			toReturn += " * (c)2004 Sample Software\r\n";
			toReturn += " * http://www.codegen.example\r\n";
			toReturn += " *\r\n";
			toReturn += " * ******************************/\r\n";
			toReturn += "using System;\r\n";
			toReturn += "using System.Data;\r\n";
			toReturn += "using ByteFX;\r\n";
			toReturn += "using ByteFX.Data;\r\n";
			toReturn += "using ByteFX.Data.MySqlClient;\r\n";
			toReturn += "using System.Collections;\r\n\r\n";
			toReturn += "namespace PELVIVAN.DataBase\r\n{\r\n";
			toReturn += " /// <summary>\r\n";
			toReturn += " /// CnxBase \r\n";
			toReturn += " /// </summary>\r\n";
			toReturn += " public class CnxBase\r\n{\r\n\r\n";
			toReturn += "	private string _cnxString;\r\n";
			toReturn += "	public string cnxString\r\n";
			toReturn += "	{\r\n";
			toReturn += "		get\r\n";
			toReturn += "		{\r\n";
			toReturn += "			return _cnxString;\r\n";
			toReturn += "		}\r\n";
			toReturn += "		set\r\n";
			toReturn += "		{\r\n";
			toReturn += "			_cnxString = value;\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// CnxBase\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public CnxBase()\r\n";
			toReturn += "	{\r\n";
			// The connection string goes into a regular literal here, the same way as in the MSSQL
			// branch.
			toReturn += "		cnxString = \""+myPELVIVANCnx.stringCnx+"\";\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	 #region "+descConnexion+"\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+description+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public MySqlConnection "+descOuvreCnx+"(string connectionString)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		try\r\n";
			toReturn += "		{\r\n";
			toReturn += "			MySqlConnection myDbConnection = new MySqlConnection(connectionString);\r\n";
			toReturn += "			myDbConnection.Open();\r\n";
			toReturn += "			return myDbConnection;\r\n";
			toReturn += "		}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+descriptionDeconnecter+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public void "+descFermeCnx+"(MySqlConnection myDbConnection)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		try\r\n";
			toReturn += "		{\r\n";
			toReturn += "			if (myDbConnection.State == ConnectionState.Open)\r\n";
			toReturn += "			{\r\n";
			toReturn += "				myDbConnection.Close();\r\n";
			toReturn += "			}\r\n";
			toReturn += "		}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+descriptionDataSet+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public DataSet "+descGetDataSet+"(string strSQL)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		CnxBase myBase = new CnxBase();\r\n";
			toReturn += "			try\r\n";
			toReturn += "			{\r\n";
			toReturn += "				MySqlConnection myConn = myBase."+descOuvreCnx+"(myBase.cnxString);\r\n";
			toReturn += "				MySqlDataAdapter myDataAdapter = new MySqlDataAdapter (strSQL, myConn);\r\n";
			toReturn += "				DataSet myDataSet = new DataSet();\r\n";
			toReturn += "				myDataAdapter.Fill(myDataSet,\"MySrcTable\");\r\n";
			toReturn += "				myBase."+descFermeCnx+"(myConn);\r\n";
			toReturn += "				return myDataSet;\r\n";
			toReturn += "			}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message +\" => \" + strSQL));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	#endregion\r\n\r\n";
			toReturn += " }\r\n";
			toReturn += "}\r\n";	
			break;
			// DB2 uses the IBM.Data.DB2 provider types; the rest of the output mirrors the MSSQL
			// branch line for line.
			case("DB2"):
			toReturn += "/********************************\r\n";
			toReturn += " *\r\n";
			toReturn += " * "+key+"\r\n";
			toReturn += " * (c)2004 Sample Software\r\n";
			toReturn += " * http://www.codegen.example\r\n";
			toReturn += " *\r\n";
			toReturn += " * ******************************/\r\n";
			toReturn += "using System;\r\n";
			toReturn += "using System.Data;\r\n";
			toReturn += "using IBM.Data.DB2;\r\n";
			toReturn += "using System.Collections;\r\n\r\n";
			toReturn += "namespace PELVIVAN.DataBase\r\n{\r\n";
			toReturn += " /// <summary>\r\n";
			toReturn += " /// CnxBase \r\n";
			toReturn += " /// </summary>\r\n";
			toReturn += " public class CnxBase\r\n{\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// CnxBase\r\n";
			toReturn += "	/// </summary>\r\n\r\n";
			toReturn += "	private string _cnxString;\r\n";
			toReturn += "	public string cnxString\r\n";
			toReturn += "	{\r\n";
			toReturn += "		get\r\n";
			toReturn += "		{\r\n";
			toReturn += "			return _cnxString;\r\n";
			toReturn += "		}\r\n";
			toReturn += "		set\r\n";
			toReturn += "		{\r\n";
			toReturn += "			_cnxString = value;\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n";
			toReturn += "	public CnxBase()\r\n";
			toReturn += "	{\r\n";
			toReturn += "		cnxString = \""+myPELVIVANCnx.stringCnx+"\";\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	 #region "+descConnexion+"\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+description+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public DB2Connection "+descOuvreCnx+"(string connectionString)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		try\r\n";
			toReturn += "		{\r\n";
			toReturn += "			DB2Connection myDB2Connection = new DB2Connection(connectionString);\r\n";
			toReturn += "			myDB2Connection.Open();\r\n";
			toReturn += "			return myDB2Connection;\r\n";
			toReturn += "		}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+descriptionDeconnecter+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public void "+descFermeCnx+"(DB2Connection myDB2Connection)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		try\r\n";
			toReturn += "		{\r\n";
			toReturn += "			if (myDB2Connection.State == ConnectionState.Open)\r\n";
			toReturn += "			{\r\n";
			toReturn += "				myDB2Connection.Close();\r\n";
			toReturn += "			}\r\n";
			toReturn += "		}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+descriptionDataSet+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public DataSet "+descGetDataSet+"(string strSQL)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		CnxBase myBase = new CnxBase();\r\n";
			toReturn += "			try\r\n";
			toReturn += "			{\r\n";
			toReturn += "				DB2Connection myConn = myBase."+descOuvreCnx+"(myBase.cnxString);\r\n";
			toReturn += "				DB2DataAdapter myDataAdapter = new DB2DataAdapter (strSQL, myConn);\r\n";
			toReturn += "				DataSet myDataSet = new DataSet();\r\n";
			toReturn += "				myDataAdapter.Fill(myDataSet,\"MySrcTable\");\r\n";
			toReturn += "				myBase."+descFermeCnx+"(myConn);\r\n";
			toReturn += "				return myDataSet;\r\n";
			toReturn += "			}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message +\" => \" + strSQL));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	#endregion\r\n\r\n";
			toReturn += " }\r\n";
			toReturn += "}\r\n";
			break;
			// PostgreSQL uses the Npgsql provider types; the queries generated for it name their
			// parameters with a colon prefix, as chosen by ParameterMarker.
			case("PostgreSQL"):
			toReturn += "/********************************\r\n";
			toReturn += " *\r\n";
			toReturn += " * "+key+"\r\n";
			toReturn += " * (c)2004 Sample Software\r\n";
			toReturn += " * http://www.codegen.example\r\n";
			toReturn += " *\r\n";
			toReturn += " * ******************************/\r\n";
			toReturn += "using System;\r\n";
			toReturn += "using System.Data;\r\n";
			toReturn += "using Npgsql;\r\n";
			toReturn += "using System.Collections;\r\n\r\n";
			toReturn += "namespace PELVIVAN.DataBase\r\n{\r\n";
			toReturn += " /// <summary>\r\n";
			toReturn += " /// CnxBase \r\n";
			toReturn += " /// </summary>\r\n";
			toReturn += " public class CnxBase\r\n{\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// CnxBase\r\n";
			toReturn += "	/// </summary>\r\n\r\n";
			toReturn += "	private string _cnxString;\r\n";
			toReturn += "	public string cnxString\r\n";
			toReturn += "	{\r\n";
			toReturn += "		get\r\n";
			toReturn += "		{\r\n";
			toReturn += "			return _cnxString;\r\n";
			toReturn += "		}\r\n";
			toReturn += "		set\r\n";
			toReturn += "		{\r\n";
			toReturn += "			_cnxString = value;\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n";
			toReturn += "	public CnxBase()\r\n";
			toReturn += "	{\r\n";
			toReturn += "		cnxString = \""+myPELVIVANCnx.stringCnx+"\";\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	 #region "+descConnexion+"\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+description+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public NpgsqlConnection "+descOuvreCnx+"(string connectionString)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		try\r\n";
			toReturn += "		{\r\n";
			toReturn += "			NpgsqlConnection myPostgreSQLConnection = new NpgsqlConnection(connectionString);\r\n";
			toReturn += "			myPostgreSQLConnection.Open();\r\n";
			toReturn += "			return myPostgreSQLConnection;\r\n";
			toReturn += "		}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+descriptionDeconnecter+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public void "+descFermeCnx+"(NpgsqlConnection myPostgreSQLConnection)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		try\r\n";
			toReturn += "		{\r\n";
			toReturn += "			if (myPostgreSQLConnection.State == ConnectionState.Open)\r\n";
			toReturn += "			{\r\n";
			toReturn += "				myPostgreSQLConnection.Close();\r\n";
			toReturn += "			}\r\n";
			toReturn += "		}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+descriptionDataSet+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public DataSet "+descGetDataSet+"(string strSQL)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		CnxBase myBase = new CnxBase();\r\n";
			toReturn += "			try\r\n";
			toReturn += "			{\r\n";
			toReturn += "				NpgsqlConnection myConn = myBase."+descOuvreCnx+"(myBase.cnxString);\r\n";
			toReturn += "				NpgsqlDataAdapter myDataAdapter = new NpgsqlDataAdapter (strSQL, myConn);\r\n";
			toReturn += "				DataSet myDataSet = new DataSet();\r\n";
			toReturn += "				myDataAdapter.Fill(myDataSet,\"MySrcTable\");\r\n";
			toReturn += "				myBase."+descFermeCnx+"(myConn);\r\n";
			toReturn += "				return myDataSet;\r\n";
			toReturn += "			}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message +\" => \" + strSQL));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	#endregion\r\n\r\n";
			toReturn += " }\r\n";
			toReturn += "}\r\n";
			break;
			// Firebird uses the FirebirdSql provider types, with the same method layout as the
			// other branches.
			case("Firebird"):
			toReturn += "/********************************\r\n";
			toReturn += " *\r\n";
			toReturn += " * "+key+"\r\n";
			toReturn += " * (c)2004 Sample Software\r\n";
			toReturn += " * http://www.codegen.example\r\n";
			toReturn += " *\r\n";
			toReturn += " * ******************************/\r\n";
			toReturn += "using System;\r\n";
			toReturn += "using System.Data;\r\n";
			toReturn += "using FirebirdSql.Data.Firebird;\r\n";
			toReturn += "using System.Collections;\r\n\r\n";
			toReturn += "namespace PELVIVAN.DataBase\r\n{\r\n";
			toReturn += " /// <summary>\r\n";
			toReturn += " /// CnxBase \r\n";
			toReturn += " /// </summary>\r\n";
			toReturn += " public class CnxBase\r\n{\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// CnxBase\r\n";
			toReturn += "	/// </summary>\r\n\r\n";
			toReturn += "	private string _cnxString;\r\n";
			toReturn += "	public string cnxString\r\n";
			toReturn += "	{\r\n";
			toReturn += "		get\r\n";
			toReturn += "		{\r\n";
			toReturn += "			return _cnxString;\r\n";
			toReturn += "		}\r\n";
			toReturn += "		set\r\n";
			toReturn += "		{\r\n";
			toReturn += "			_cnxString = value;\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n";
			toReturn += "	public CnxBase()\r\n";
			toReturn += "	{\r\n";
			// Unlike the MSSQL, MySql, DB2 and PostgreSQL branches, the connection string goes
			// into a verbatim literal, so backslashes in a database path are kept literally.
			toReturn += "		cnxString = @\""+myPELVIVANCnx.stringCnx+"\";\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	 #region "+descConnexion+"\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+description+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public FbConnection "+descOuvreCnx+"(string connectionString)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		try\r\n";
			toReturn += "		{\r\n";
			toReturn += "			FbConnection myFbConnection = new FbConnection(connectionString);\r\n";
			toReturn += "			myFbConnection.Open();\r\n";
			toReturn += "			return myFbConnection;\r\n";
			toReturn += "		}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+descriptionDeconnecter+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public void "+descFermeCnx+"(FbConnection myFbConnection)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		try\r\n";
			toReturn += "		{\r\n";
			toReturn += "			if (myFbConnection.State == ConnectionState.Open)\r\n";
			toReturn += "			{\r\n";
			toReturn += "				myFbConnection.Close();\r\n";
			toReturn += "			}\r\n";
			toReturn += "		}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	/// <summary>\r\n";
			toReturn += "	/// "+descriptionDataSet+"\r\n";
			toReturn += "	/// </summary>\r\n";
			toReturn += "	public DataSet "+descGetDataSet+"(string strSQL)\r\n";
			toReturn += "	{\r\n";
			toReturn += "		CnxBase myBase = new CnxBase();\r\n";
			toReturn += "			try\r\n";
			toReturn += "			{\r\n";
			toReturn += "				FbConnection myConn = myBase."+descOuvreCnx+"(myBase.cnxString);\r\n";
			toReturn += "				FbDataAdapter myDataAdapter = new FbDataAdapter (strSQL, myConn);\r\n";
			toReturn += "				DataSet myDataSet = new DataSet();\r\n";
			toReturn += "				myDataAdapter.Fill(myDataSet,\"MySrcTable\");\r\n";
			toReturn += "				myBase."+descFermeCnx+"(myConn);\r\n";
			toReturn += "				return myDataSet;\r\n";
			toReturn += "			}\r\n";
			toReturn += "		catch(Exception myException)\r\n";
			toReturn += "		{\r\n";
			toReturn += "			throw(new Exception(myException.Message +\" => \" + strSQL));\r\n";
			toReturn += "		}\r\n";
			toReturn += "	}\r\n\r\n";
			toReturn += "	#endregion\r\n\r\n";
			toReturn += " }\r\n";
			toReturn += "}\r\n";
			break;
			
		}
					// Stays empty when typeCnx matched no case.
					return toReturn;
			
		}		
		
		
		/// <summary>
		/// Returns the full source of one entity class: header, using lines, private fields with
		/// properties, constructors and, if PELVIVANClasses is true, the persistence methods. cul
		/// picks French or English names and descriptions.
		/// </summary>
		public static string GenerateTableClass (TableUtilisateur myTable, string key, string description, PELVIVANCnx myCnx, bool PELVIVANClasses, bool defAccesseur, CultureInfo cul)
		{			
			// OUI lets a switch on a bool use "case (OUI)" and "case (!OUI)" as its true and false
			// labels; a constant is needed because case labels must be compile-time values.
			const bool OUI=true;
			CodeGenerator generator = new CodeGenerator();
			// The cleaned name is written back into the caller's table object, so later readers
			// such as the project generators see it too.
			myTable.nomTableUtilisateur = generator.SanitizeIdentifier(myTable.nomTableUtilisateur);
			string myCode="";			
			myCode+="/********************************\r\n";
			myCode+=" *\r\n";
			myCode+=" * "+key+"\r\n";
			myCode+=" * (c)2004 Sample Software\r\n";
			myCode+=" * http://www.codegen.example\r\n";
			myCode+=" * John Sample\r\n";
			myCode+=" * support@codegen.example\r\n";
			myCode+=" *\r\n";
			myCode+=" * ******************************/\r\n";
			// usingTableUtilisateur is a semicolon list. For example, "System;System.Text;" splits
			// into "System", "System.Text" and an empty entry; the empty one is skipped below,
			// giving two using lines.
			string[] usingNames = generator.SplitSemicolonList (myTable.usingTableUtilisateur);
			foreach (string usingName in usingNames)	
			{
				// Skips the empty entries left by doubled, leading or trailing semicolons.
				if(usingName.Length>0)
				{									
					myCode+="using "+usingName+";\r\n";
				}				
			}		
			//pelvivan dataset specification			
			switch (PELVIVANClasses)
			{
				// These using lines are needed only by the persistence methods, so they are added
				// only when those methods are generated; the provider list matches the one in
				// GenerateCnxBaseSource.
				case (OUI):					
					myCode+="using PELVIVAN.DataBase;\r\n";					
					myCode+="using System.Data;\r\n";
					// An unknown typeCnx adds no provider using line.
					switch (myCnx.typeCnx)
					{
						case("MSSQL"):	
							myCode+="using System.Data.SqlClient;\r\n";	
							break;
						case("ACCESS"):	
							myCode+="using System.Data.OleDb;\r\n";	
							break;
						case("MySql"):	
							myCode+="using ByteFX;\r\n";	
							myCode+="using ByteFX.Data;\r\n";	
							myCode+="using ByteFX.Data.MySqlClient;\r\n";				
							break;
						case("DB2"):	
							myCode+="using IBM.Data.DB2;\r\n";				
							break;	
						case("PostgreSQL"):	
							myCode+="using Npgsql;\r\n";				
							break;
						case("Firebird"):	
							myCode+="using FirebirdSql.Data.Firebird;\r\n";				
							break;				
					}
					break;	
				case (!OUI):					
					break;	
			}
			myCode+="\r\n";			
			// An empty namespace leaves the class at global level. The closing brace at the end is
			// added under the same test, so the braces stay balanced.
			if(myTable.nameSpaceTableUtilisateur.Length>0)
			{
				myCode+="namespace "+myTable.nameSpaceTableUtilisateur+"\r\n{\r\n";	
			}					
			myCode+="/// <summary>\r\n";
			myCode+="/// "+myTable.nomTableUtilisateur+"\r\n";			
			myCode+="/// </summary>\r\n";
			// porteeTableUtilisateur supplies the access modifier. When heritageTableUtilisateur
			// is set, it is written after a colon as the base list.
			if(myTable.heritageTableUtilisateur.Length==0)
			{
				myCode+=myTable.porteeTableUtilisateur+" class "+myTable.nomTableUtilisateur+"\r\n{\r\n\r\n";
			}else
			{
				myCode+=myTable.porteeTableUtilisateur+" class "+myTable.nomTableUtilisateur+" : "+myTable.heritageTableUtilisateur+"\r\n{\r\n\r\n";
			}	
			myCode+="	#region ***** "+description+" ***** \r\n\r\n";
			// Field names are changed in place on the ChampUtilisateur objects, so the constructor
			// and GeneratePersistenceMethods later see the prefixed and sanitized names.
			foreach (ChampUtilisateur theFields in myTable.champsTableUtilisateur)
			{
				// C# forbids a member named like its enclosing class, so a field "Client" in class
				// "Client" becomes "fClient". The comparison uses the field name before it is
				// sanitized.
				if(theFields.nomChampUtilisateur ==myTable.nomTableUtilisateur)
				{
					theFields.nomChampUtilisateur = "f"+theFields.nomChampUtilisateur;
				}
				theFields.nomChampUtilisateur= generator.SanitizeIdentifier(theFields.nomChampUtilisateur);
				// Every field gets a private backing field named with a leading underscore, for
				// example "_age" for "age".
				myCode+="	private "+theFields.IDTypeChampUtilisateur+" _"+theFields.nomChampUtilisateur+";\r\n";	
				// A field that is not read/write gets a property with only a getter. Its private
				// backing field is still emitted, and the constructor and the fetch method set it.
				if(theFields.isReadWrite)					
				{
					// A read/write field gets a property with both a getter and a setter over the
					// backing field.
					myCode+="	public "+theFields.IDTypeChampUtilisateur+" "+theFields.nomChampUtilisateur+"\r\n	{ \r\n";
					myCode+="		get \r\n		{ \r\n";
					myCode+="			return _"+theFields.nomChampUtilisateur+";\r\n";
					myCode+="		}\r\n";
					myCode+="		set \r\n        { \r\n";
					myCode+="			_"+theFields.nomChampUtilisateur+" = value;\r\n";
					myCode+="		}\r\n";
					myCode+="	}\r\n\r\n";
				}else
				{
					myCode+="	public "+theFields.IDTypeChampUtilisateur+" "+theFields.nomChampUtilisateur+"\r\n	{ \r\n";
					myCode+="		get \r\n		{ \r\n";
					myCode+="			return _"+theFields.nomChampUtilisateur+";\r\n";
					myCode+="		}\r\n";	
					myCode+="	}\r\n\r\n";
				}			
			}	
				
			myCode+="	#endregion\r\n\r\n";	
			//Constructeur;									
			myCode+="	/// <summary>\r\n";
			myCode+="	/// "+myTable.nomTableUtilisateur+"\r\n";
			myCode+="	/// </summary>\r\n";
			myCode+="	public "+myTable.nomTableUtilisateur+"()\r\n";
			myCode+="	{\r\n";
			myCode+="	}\r\n";
			//Constructeur surchargé				
			if(myTable.champsTableUtilisateur.Count>0)
			{
				string ChampConstructeur ="";
				foreach (ChampUtilisateur theFields in myTable.champsTableUtilisateur)
				{
					ChampConstructeur+=theFields.IDTypeChampUtilisateur+" "+theFields.nomChampUtilisateur+",";
				}
				// Drops the comma left after the last parameter; the list is never empty here
				// because the Count test passed.
				ChampConstructeur=ChampConstructeur.Remove(ChampConstructeur.Length-1,1);
				myCode+="\r\n\r\n";
				myCode+="	/// <summary>\r\n";
				myCode+="	/// "+myTable.nomTableUtilisateur+"\r\n";
				myCode+="	/// </summary>\r\n";
				myCode+="	public "+myTable.nomTableUtilisateur+"("+ChampConstructeur+")\r\n";
				myCode+="	{\r\n";
				foreach (ChampUtilisateur theFields in myTable.champsTableUtilisateur)
				{
					// A read-only field has no setter, so it is assigned through its backing
					// field, as in "this._id = id". A read/write field goes through its property,
					// as in "this.name = name", where the right side is the parameter.
					myCode+="		this."+(theFields.isReadWrite ? "" : "_")+theFields.nomChampUtilisateur+" = "+theFields.nomChampUtilisateur+";\r\n";
				}
				myCode+="	}\r\n";
			}
			string ThisDescFunction ="";
			// Only French gets French wording; every other language falls back to English.
			switch(cul.TwoLetterISOLanguageName)
			{
				case("fr"):
					ThisDescFunction ="methodes de gestion pour la persistance";
					break;
				default:
					ThisDescFunction ="persistance managing methods";
					break;			
			}
			switch (PELVIVANClasses)
			{
				case (!OUI):
					break;
				case (OUI):
					// The persistence methods sit inside their own region after the constructors.
					myCode+="\r\n	#region *****"+ThisDescFunction;
					myCode+="\r\n"+generator.GeneratePersistenceMethods (myTable, myCnx, defAccesseur, cul);
					myCode+="\r\n	#endregion\r\n";
					break;
			}
			// Closes the class body; the namespace brace, if any, follows.
			myCode+="\r\n\r\n}\r\n \r\n \r\n ";
			if(myTable.nameSpaceTableUtilisateur.Length>0)
			{
				myCode+="}";
			}			
			return myCode;
		}

		
		/// <summary>
		/// Builds the text of the persistence methods inside the entity class. With a primary key
		/// it emits add, delete, modify and fetch-by-key methods, in that order; without one it
		/// emits only a comment line saying they were not created. When defAccesseur is true, a
		/// method returning every row as a DataSet follows in either case. Names and summaries come
		/// from the culture. The SQL uses the fixed database names (nomTableFixeUtilisateur,
		/// nomChampFixeUtilisateur), while the C# code uses the sanitized ones.
		/// </summary>
		private string GeneratePersistenceMethods (TableUtilisateur myTable, PELVIVANCnx myCnx, bool defAccesseur, CultureInfo cul)
		{			
			const bool OUI=true;
			string myDataBaseFunction = "";
			string myIdChamp = "";
			string myIdChampFixe = "";
			string myIdType = "";
			
			// we search for the primary key field			
			foreach (ChampUtilisateur theFields in myTable.champsTableUtilisateur)
			{
				if(theFields.isPrimaryKey==true)
				{
					myIdChamp = theFields.nomChampUtilisateur;
					myIdChampFixe = theFields.nomChampFixeUtilisateur;
					myIdType = theFields.IDTypeChampUtilisateur;
				}				
			}
			string myChampSQLNot = "";	
			// Automatic fields (isChampAuto) are left out of the INSERT column list, since the
			// database fills them.
			foreach (ChampUtilisateur theFields in myTable.champsTableUtilisateur)
			{
				if(!theFields.isChampAuto)
				{
					myChampSQLNot+=theFields.nomChampFixeUtilisateur+",";
				}
			}
			if(myChampSQLNot.Length>0)
			{
				myChampSQLNot=myChampSQLNot.Substring(0,myChampSQLNot.Length-1);
			}else
			{
				// This branch keeps the empty string unchanged.
				myChampSQLNot=myChampSQLNot.Substring(0,myChampSQLNot.Length);
			}
			string reqValueChampSQLNot="";
			string insertBindings="";
			int insertParamIndex=0;
			int reqValueChampSQLNotNumeroBoucle=0;				
			// Markers are numbered only over non-automatic fields, so they stay contiguous and in
			// the same order as the column list. For example, fields id (auto), name and age give
			// the columns "name,age" and the markers "@p0,@p1" on MSSQL, ":p0,:p1" on PostgreSQL
			// and "?,?" on ACCESS, with bindings for p0 and p1 added in that order.
			foreach (ChampUtilisateur theFields in myTable.champsTableUtilisateur)
			{
				if(!theFields.isChampAuto)
				{
					reqValueChampSQLNot+=ParameterMarker(myCnx.typeCnx, "p"+insertParamIndex);
					// The binding order must match the marker order, because the "?" providers
					// bind by position rather than by name.
					insertBindings+=ParameterBinding(myCnx.typeCnx, insertParamIndex, FieldValueExpression(myTable.nomTableUtilisateur, theFields));
					insertParamIndex++;
				}
				reqValueChampSQLNotNumeroBoucle++;
				// A comma goes after each non-automatic field except the last field of the table.
				if(reqValueChampSQLNotNumeroBoucle!=myTable.champsTableUtilisateur.Count)
				{
					if(!theFields.isChampAuto)
						reqValueChampSQLNot+=",";	
				}	
			}
			// A last field that is automatic leaves a comma after the previous marker.
			reqValueChampSQLNot=reqValueChampSQLNot.TrimEnd(',');
			string reqUpdateValueChampSQLNot="";
			string updateBindings="";
			int updateParamIndex=0;
			int reqUpdateValueChampSQLNotNumeroBoucle=0;				
			// Builds the SET list the same way, for example "name=@p0,age=@p1". updateParamIndex
			// ends at the number of non-automatic fields and is reused for the key marker of the
			// UPDATE.
			foreach (ChampUtilisateur theFields in myTable.champsTableUtilisateur)
			{
				if(!theFields.isChampAuto)
				{
					reqUpdateValueChampSQLNot+=theFields.nomChampFixeUtilisateur+"="+ParameterMarker(myCnx.typeCnx, "p"+updateParamIndex);
					updateBindings+=ParameterBinding(myCnx.typeCnx, updateParamIndex, FieldValueExpression(myTable.nomTableUtilisateur, theFields));
					updateParamIndex++;
				}	
				reqUpdateValueChampSQLNotNumeroBoucle++;
				if(reqUpdateValueChampSQLNotNumeroBoucle!=myTable.champsTableUtilisateur.Count)
				{
					if(!theFields.isChampAuto)
						reqUpdateValueChampSQLNot+=",";	
				}	
			}
			reqUpdateValueChampSQLNot=reqUpdateValueChampSQLNot.TrimEnd(',');
			// The test is for more than 2045 characters while the cut is at 2040, so a list of
			// 2046 characters keeps 2040 in the first literal and 6 in the second.
			if(myChampSQLNot.Length>2045)
			{
				// The list goes on, after 2040 characters, in a second literal on the next line.
				string reqValueChampSQLNotFin = myChampSQLNot.Substring(2040);
				myChampSQLNot=myChampSQLNot.Substring(0,2040)+"\"+\r\n\""+reqValueChampSQLNotFin;
			}
			// Every generated method except the DataSet one depends on a key, so an empty
			// myIdChamp switches to the explanatory comment instead.
			if(myIdChamp!="")
			{
				string myWhenOpenCnx="";
				string myWhenCloseCnx="";
				// These must be the names given as descOuvreCnx and descFermeCnx to
				// GenerateCnxBaseSource for the same culture, or the generated calls will not
				// compile.
				switch(cul.TwoLetterISOLanguageName)
				{
					case("fr"):
						myWhenOpenCnx="ouvreConnexion";
						myWhenCloseCnx="fermeConnexion";
						break;
					default:
						myWhenOpenCnx="openConnection";
						myWhenCloseCnx="closeConnection";
						break;			
				}
				string myFuncDescAdd="";
				string myFuncName="";
				switch(cul.TwoLetterISOLanguageName)
				{
					case("fr"):
						myFuncName="ajoute";
						myFuncDescAdd="ajoute un enregistrement";
						break;
					default:
						myFuncName="add";
						myFuncDescAdd="add a record";
						break;			
				}
				
				myDataBaseFunction +="\r\n";
				myDataBaseFunction +="	/// <summary>\r\n";
				myDataBaseFunction +="	/// "+myFuncDescAdd+"\r\n";
				myDataBaseFunction +="	/// </summary>\r\n";
				myDataBaseFunction +="	/// <param name=\"myID\"></param>\r\n";
				// The parameter is named "my" plus the class name, as in "addClient(Client
				// myClient)", because FieldValueExpression builds the bound values as
				// "myClient.<field>".
				myDataBaseFunction +="	public void "+myFuncName+myTable.nomTableUtilisateur+"("+myTable.nomTableUtilisateur+ " my"+myTable.nomTableUtilisateur+")\r\n	{\r\n";
				myDataBaseFunction +="		CnxBase myBase = new CnxBase();\r\n";
				// The generated SQL string carries only markers; the values reach the command
				// through the parameters bound afterwards.
				myDataBaseFunction +="		string reqSQL = \"INSERT INTO "+myTable.nomTableFixeUtilisateur+" ("+myChampSQLNot+") VALUES ("+reqValueChampSQLNot+")\";\r\n";
				myDataBaseFunction +="			try\r\n";
				myDataBaseFunction +="			{\r\n";
				// Each provider branch declares myConn and myCommand with the same variable names,
				// because ParameterBinding and the emitted close call refer to them by those
				// names. An unknown typeCnx emits no declarations.
				switch(myCnx.typeCnx)
				{
					case("MSSQL"):
						myDataBaseFunction +="				SqlConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				SqlCommand myCommand = new SqlCommand(reqSQL,myConn);\r\n";
						break;
					case("ACCESS"):	
						myDataBaseFunction +="				OleDbConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				OleDbCommand myCommand = new OleDbCommand(reqSQL,myConn);\r\n";
						break;
					case("MySql"):	
						myDataBaseFunction +="				MySqlConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				MySqlCommand myCommand = new MySqlCommand(reqSQL,myConn);\r\n";
						break;
					case("DB2"):	
						myDataBaseFunction +="				DB2Connection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				DB2Command myCommand = new DB2Command(reqSQL,myConn);\r\n";
						break;
					case("PostgreSQL"):	
						myDataBaseFunction +="				NpgsqlConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				NpgsqlCommand myCommand = new NpgsqlCommand(reqSQL,myConn);\r\n";
						break;
					case("Firebird"):	
						myDataBaseFunction +="				FbConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				FbCommand myCommand = new FbCommand(reqSQL,myConn);\r\n";
						break;
				}				
				// Parameters are added after the command is created and before it runs.
				myDataBaseFunction +=insertBindings;
				// The connection is closed on an error too.
				myDataBaseFunction +="				try { myCommand.ExecuteNonQuery(); } finally { myBase."+myWhenCloseCnx+"(myConn); }\r\n";
				myDataBaseFunction +="			}\r\n";
				myDataBaseFunction +="			catch(Exception myErr)\r\n";
				myDataBaseFunction +="			{\r\n";
				// The error text is the full exception text followed directly by the SQL, with no
				// separator.
				myDataBaseFunction +="				throw(new Exception(myErr.ToString() + reqSQL));\r\n";
				myDataBaseFunction +="			}\r\n";
				myDataBaseFunction +="	}\r\n";
				string myFunctionAction="";
				string myFunctionActionDesc="";
				switch(cul.TwoLetterISOLanguageName)
				{
					case("fr"):
						myFunctionAction="efface";
						myFunctionActionDesc="supprime l'enregistrement de la persistance selon l'identifiant donné";
						break;
					default:
						myFunctionAction="delete";
						myFunctionActionDesc="delete record from datasource";
						break;			
				}
				myDataBaseFunction +="\r\n";
				myDataBaseFunction +="	/// <summary>\r\n";
				myDataBaseFunction +="	/// "+myFunctionActionDesc+"\r\n";
				myDataBaseFunction +="	/// </summary>\r\n";
				myDataBaseFunction +="	/// <param name=\"myID\"></param>\r\n";
				// Like the fetch method, the delete method takes the key's own C# type and binds it
				// as the parameter p0.
				myDataBaseFunction +="	public void "+myFunctionAction+myTable.nomTableUtilisateur+"("+myIdType+" myID)\r\n	{\r\n";
				myDataBaseFunction +="		CnxBase myBase = new CnxBase();\r\n";
				// The key column is compared with the single parameter p0, as in "DELETE FROM T
				// WHERE (ID=@p0)" on MSSQL.
				myDataBaseFunction +="		string reqSQL = \"DELETE FROM "+myTable.nomTableFixeUtilisateur+" WHERE ("+myIdChampFixe+"="+ParameterMarker(myCnx.typeCnx, "p0")+")\";\r\n";
				myDataBaseFunction +="			try\r\n";
				myDataBaseFunction +="			{\r\n";
				switch(myCnx.typeCnx)
				{
					case("MSSQL"):
						myDataBaseFunction +="				SqlConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				SqlCommand myCommand = new SqlCommand(reqSQL,myConn);\r\n";
						break;
					case("ACCESS"):	
						myDataBaseFunction +="				OleDbConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				OleDbCommand myCommand = new OleDbCommand(reqSQL,myConn);\r\n";
						break;	
					case("MySql"):	
						myDataBaseFunction +="				MySqlConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				MySqlCommand myCommand = new MySqlCommand(reqSQL,myConn);\r\n";
						break;
					case("DB2"):	
						myDataBaseFunction +="				DB2Connection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				DB2Command myCommand = new DB2Command(reqSQL,myConn);\r\n";
						break;
					case("PostgreSQL"):	
						myDataBaseFunction +="				NpgsqlConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				NpgsqlCommand myCommand = new NpgsqlCommand(reqSQL,myConn);\r\n";
						break;
					case("Firebird"):	
						myDataBaseFunction +="				FbConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				FbCommand myCommand = new FbCommand(reqSQL,myConn);\r\n";
						break;
				}				
				myDataBaseFunction +=ParameterBinding(myCnx.typeCnx, 0, "myID");
				// The connection is closed on an error too.
				myDataBaseFunction +="				try { myCommand.ExecuteNonQuery(); } finally { myBase."+myWhenCloseCnx+"(myConn); }\r\n";
				myDataBaseFunction +="			}\r\n";
				myDataBaseFunction +="			catch(Exception myErr)\r\n";
				myDataBaseFunction +="			{\r\n";
				// Unlike add and modify, the delete error text does not append the SQL.
				myDataBaseFunction +="				throw(new Exception(myErr.ToString()));\r\n";
				myDataBaseFunction +="			}\r\n";
				myDataBaseFunction +="	}\r\n";
				string myFuncUpdateDesc="";
				string myFuncUpdate="";
				switch(cul.TwoLetterISOLanguageName)
				{
					case("fr"):
						myFuncUpdate="modifie";
						myFuncUpdateDesc="modifie un enregistrement";
						break;
					default:
						myFuncUpdate="modify";
						myFuncUpdateDesc="modify a record";
						break;			
				}
				myDataBaseFunction +="\r\n";
				myDataBaseFunction +="	/// <summary>\r\n";
				myDataBaseFunction +="	/// "+myFuncUpdateDesc+"\r\n";
				myDataBaseFunction +="	/// </summary>\r\n";
				// Modify takes the whole object, like add, and writes every non-automatic column
				// from it.
				myDataBaseFunction +="	public void "+myFuncUpdate+myTable.nomTableUtilisateur+"("+myTable.nomTableUtilisateur+ " my"+myTable.nomTableUtilisateur+")\r\n	{\r\n";
				myDataBaseFunction +="		CnxBase myBase = new CnxBase();\r\n";
				// The key marker is numbered after the SET markers, so with two non-automatic
				// fields it is p2. Binding it last matches its place at the end of the statement,
				// which the positional "?" providers require.
				string updateKeyMarker = ParameterMarker(myCnx.typeCnx, "p"+updateParamIndex);
				updateBindings+=ParameterBinding(myCnx.typeCnx, updateParamIndex, "my"+myTable.nomTableUtilisateur+"."+myIdChamp);
				// A non-automatic key column is also part of the SET list, so it is written back
				// with its current value while the row is found through the WHERE marker.
				myDataBaseFunction +="		string reqSQL = \"UPDATE "+myTable.nomTableFixeUtilisateur+" SET "+reqUpdateValueChampSQLNot+" WHERE ("+myIdChampFixe+"="+updateKeyMarker+")\";\r\n";
				myDataBaseFunction +="			try\r\n";
				myDataBaseFunction +="			{\r\n";
				switch(myCnx.typeCnx)
				{
					case("MSSQL"):
						myDataBaseFunction +="				SqlConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				SqlCommand myCommand = new SqlCommand(reqSQL,myConn);\r\n";
						break;
					case("ACCESS"):	
						myDataBaseFunction +="				OleDbConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				OleDbCommand myCommand = new OleDbCommand(reqSQL,myConn);\r\n";
						break;
					case("MySql"):	
						myDataBaseFunction +="				MySqlConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				MySqlCommand myCommand = new MySqlCommand(reqSQL,myConn);\r\n";
						break;
					case("DB2"):	
						myDataBaseFunction +="				DB2Connection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				DB2Command myCommand = new DB2Command(reqSQL,myConn);\r\n";
						break;
					case("PostgreSQL"):	
						myDataBaseFunction +="				NpgsqlConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				NpgsqlCommand myCommand = new NpgsqlCommand(reqSQL,myConn);\r\n";
						break;
					case("Firebird"):	
						myDataBaseFunction +="				FbConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				FbCommand myCommand = new FbCommand(reqSQL,myConn);\r\n";
						break;
				}				
				myDataBaseFunction +=updateBindings;
				// The connection is closed on an error too.
				myDataBaseFunction +="				try { myCommand.ExecuteNonQuery(); } finally { myBase."+myWhenCloseCnx+"(myConn); }\r\n";
				myDataBaseFunction +="			}\r\n";
				myDataBaseFunction +="			catch(Exception myErr)\r\n";
				myDataBaseFunction +="			{\r\n";
				myDataBaseFunction +="				throw(new Exception(myErr.ToString() + reqSQL));\r\n";
				myDataBaseFunction +="			}\r\n";
				myDataBaseFunction +="	}\r\n";
				//acceseur :
				string myFuncObtiDesc="";
				string myFuncObti="";
				switch(cul.TwoLetterISOLanguageName)
				{
					case("fr"):
						myFuncObti="obtenirInstance";
						myFuncObtiDesc="récupère une instance selon l'identifiant donné";
						break;
					default:
						myFuncObti="getObject";
						myFuncObtiDesc="get an instance of object";
						break;			
				}
				myDataBaseFunction +="\r\n";
				myDataBaseFunction +="	/// <summary>\r\n";
				myDataBaseFunction +="	/// "+myFuncObtiDesc+"\r\n";
				myDataBaseFunction +="	/// </summary>\r\n";
				myDataBaseFunction +="	/// <param name=\"myID\"></param>\r\n";
				// The fetch method returns a new instance filled from the first matching row; with
				// no match it returns the instance with default field values.
				myDataBaseFunction +="	public "+myTable.nomTableUtilisateur+" "+myFuncObti+myTable.nomTableUtilisateur+"("+myIdType+" myID)\r\n	{\r\n";
				myDataBaseFunction +="		"+myTable.nomTableUtilisateur+" my"+myTable.nomTableUtilisateur+" = new "+myTable.nomTableUtilisateur+"();\r\n";
				myDataBaseFunction +="		CnxBase myBase = new CnxBase();\r\n";
				// Every field is selected, automatic ones too, in field order, so the column index
				// nboucle below lines up with each field. The list is never empty here, since a
				// key field exists.
				string reqChampSelectTexte = "";
				foreach (ChampUtilisateur theFields in myTable.champsTableUtilisateur)
				{
					reqChampSelectTexte+=theFields.nomChampFixeUtilisateur+",";	
				}
				reqChampSelectTexte=reqChampSelectTexte.Substring(0,reqChampSelectTexte.Length-1);
				string selectBindings = ParameterBinding(myCnx.typeCnx, 0, "myID");
				// Set by the provider switch; the emitted code declares its reader variable with
				// this type.
				string myReaderType = "";
				myDataBaseFunction +="		string reqSQL = \"SELECT "+reqChampSelectTexte+" FROM "+myTable.nomTableFixeUtilisateur+" WHERE ("+myIdChampFixe+"="+ParameterMarker(myCnx.typeCnx, "p0")+")\";\r\n";
				myDataBaseFunction +="		try\r\n";
				myDataBaseFunction +="		{\r\n";
				switch(myCnx.typeCnx)
				{
					case("MSSQL"):
						myDataBaseFunction +="				SqlConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				SqlCommand myCommand = new SqlCommand(reqSQL,myConn);\r\n";
						myReaderType = "SqlDataReader";
						break;
					case("ACCESS"):	
						myDataBaseFunction +="				OleDbConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				OleDbCommand myCommand = new OleDbCommand(reqSQL,myConn);\r\n";
						myReaderType = "OleDbDataReader";
						break;
					case("MySql"):	
						myDataBaseFunction +="				MySqlConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				MySqlCommand myCommand = new MySqlCommand(reqSQL,myConn);\r\n";
						myReaderType = "MySqlDataReader";
						break;
					case("DB2"):	
						myDataBaseFunction +="				DB2Connection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				DB2Command myCommand = new DB2Command(reqSQL,myConn);\r\n";
						myReaderType = "DB2DataReader";
						break;
					case("PostgreSQL"):	
						myDataBaseFunction +="				NpgsqlConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				NpgsqlCommand myCommand = new NpgsqlCommand(reqSQL,myConn);\r\n";
						myReaderType = "NpgsqlDataReader";
						break;
					case("Firebird"):	
						myDataBaseFunction +="				FbConnection myConn = myBase."+myWhenOpenCnx+"(myBase.cnxString);\r\n";
						myDataBaseFunction +="				FbCommand myCommand = new FbCommand(reqSQL,myConn);\r\n";
						myReaderType = "FbDataReader";
						break;
				}
				myDataBaseFunction +=selectBindings;
				// The reader runs inside an inner try whose finally closes the connection, so the
				// connection closes whether reading succeeds or throws.
				myDataBaseFunction +="			try\r\n			{\r\n			"+myReaderType+" myReader = myCommand.ExecuteReader();\r\n";
				// Only the first row is read; any further rows with the same key are ignored.
				myDataBaseFunction +="			if(myReader.Read())\r\n";
				myDataBaseFunction +="			{\r\n";						
				int nboucle=0; 
				foreach (ChampUtilisateur theFields in myTable.champsTableUtilisateur)
				{
					// A field that is not read/write is set through its backing field.
					string myMembre = (theFields.isReadWrite ? "" : "_")+theFields.nomChampUtilisateur;
					// The C# type name picks the conversion. A NULL column arrives as DBNull:
					// ToString turns it into an empty string, while Convert.ToInt32, ToBoolean and
					// the other Convert calls throw on it.
					switch (theFields.IDTypeChampUtilisateur)
					{
						case("string"):
							myDataBaseFunction +="				my"+myTable.nomTableUtilisateur+"."+myMembre+" = myReader["+nboucle+"].ToString();\r\n";
							break;
						case("int"):
							myDataBaseFunction +="				my"+myTable.nomTableUtilisateur+"."+myMembre+" = Convert.ToInt32(myReader["+nboucle+"]);\r\n";
							break;
						case("bool"):
							myDataBaseFunction +="				my"+myTable.nomTableUtilisateur+"."+myMembre+" = Convert.ToBoolean(myReader["+nboucle+"]);\r\n";
							break;
						case("long"):
							myDataBaseFunction +="				my"+myTable.nomTableUtilisateur+"."+myMembre+" = Convert.ToInt64(myReader["+nboucle+"]);\r\n";
							break;
						case("float"):
							myDataBaseFunction +="				my"+myTable.nomTableUtilisateur+"."+myMembre+" = Convert.ToSingle(myReader["+nboucle+"]);\r\n";
							break;
						case("DateTime"):
 							myDataBaseFunction +="				my"+myTable.nomTableUtilisateur+"."+myMembre+" = Convert.ToDateTime(myReader["+nboucle+"]);\r\n";
							break;
						case("char"):
							myDataBaseFunction +="				my"+myTable.nomTableUtilisateur+"."+myMembre+" = Convert.ToChar(myReader["+nboucle+"]);\r\n";
							break;
						// Any type name outside the seven listed falls back to ToString.
						default:
							myDataBaseFunction +="				my"+myTable.nomTableUtilisateur+"."+myMembre+" = myReader["+nboucle+"].ToString();\r\n";
							break;
					}							
					
					// nboucle advances for every field, which keeps it in step with the SELECT
					// column order.
					nboucle++;
				}
				myDataBaseFunction +="			}\r\n";
				myDataBaseFunction +="			}\r\n			finally\r\n			{\r\n		myBase."+myWhenCloseCnx+"(myConn);\r\n			}\r\n";
				myDataBaseFunction +="		}\r\n";
				myDataBaseFunction +="	catch(Exception myErr)\r\n";
				myDataBaseFunction +="	{\r\n";
				// The outer catch wraps any failure, including one from opening the connection,
				// with the SQL appended.
				myDataBaseFunction +="		throw(new Exception(myErr.ToString() + reqSQL));\r\n";
				myDataBaseFunction +="	}\r\n";
				myDataBaseFunction +="	return my"+myTable.nomTableUtilisateur+";\r\n";
				myDataBaseFunction +="	}\r\n";
			}else
			{
				// The message is emitted as a C# comment line, so the generated class still
				// compiles without the methods.
				string myError="";
				switch(cul.TwoLetterISOLanguageName)
				{
					case("fr"):
						myError="//Il n'y a pas de clef primaire dans la table correspondante. Les méthodes de gestions (ajout/modification & supression) ne sont pas créées.";
						break;
					default:
						myError="//Not primary key detected on the corresponding table. Methods add/modify & remove could not be created.";
						break;			
				}
				myDataBaseFunction +="\r\n	 "+myError+" \r\n";
			}
			// Does not depend on the primary key; the method is added whenever defAccesseur is
			// true.
			switch (defAccesseur)
			{
				case (!OUI):
					break;
				case (OUI):
					string myAccesser="";
					string myAccesserAll="";
					string AccesseurDesc="";
					switch(cul.TwoLetterISOLanguageName)
					{
						case("fr"):
							myAccesser="obtenir";
							myAccesserAll="Tous";
							AccesseurDesc="renvoie un DataSet relatif aux enregistrements";
							break;
						default:
							myAccesser="get";
							myAccesserAll="All";
							AccesseurDesc="get a DataSet from records";
							break;			
					}
					myDataBaseFunction +="\r\n";
					myDataBaseFunction +="	/// <summary>\r\n";
					myDataBaseFunction +="	/// "+AccesseurDesc+"\r\n";
					myDataBaseFunction +="	/// </summary>\r\n";
					// Produces names such as "getAllClient" or "obtenirTousClient".
					myDataBaseFunction +="	public DataSet "+myAccesser+myAccesserAll+myTable.nomTableUtilisateur+"()\r\n	{\r\n";
					myDataBaseFunction +="		CnxBase myBase = new CnxBase();\r\n";
					myDataBaseFunction +="		string reqSQL = \"SELECT * FROM "+myTable.nomTableFixeUtilisateur+"\";\r\n";
					myDataBaseFunction +="			try\r\n";
					myDataBaseFunction +="			{\r\n";
					myDataBaseFunction +="				CnxBase myPELVIVANCnx = new CnxBase();	\r\n";
					// Calls the CnxBase DataSet method as myAccesser plus "DataSet", that is
					// "getDataSet" or "obtenirDataSet", which must equal the descGetDataSet given
					// to GenerateCnxBaseSource.
					myDataBaseFunction +="				DataSet myResult = myPELVIVANCnx."+myAccesser+"DataSet(reqSQL);\r\n";
					myDataBaseFunction +="				return myResult;\r\n";
					myDataBaseFunction +="			}\r\n";
					myDataBaseFunction +="			catch(Exception myErr)\r\n";
					myDataBaseFunction +="			{\r\n";
					myDataBaseFunction +="				throw(new Exception(myErr.ToString() + reqSQL));\r\n";
					myDataBaseFunction +="			}\r\n";
					myDataBaseFunction +="	}\r\n";
					break;
			}			
			return myDataBaseFunction;
		}		

		/// <summary>
		/// Writes myInfos to myFile, replacing any existing content since append is false;
		/// WriteLine adds a line break after the text. A failure while writing is replaced by the
		/// message ErrorManager returns for "400" under the current culture. A failure opening the
		/// file is thrown as is, since the writer is created before the try.
		/// </summary>
		public static void SaveTextFile (string myFile, string myInfos)
		{
			System.IO.StreamWriter myStreamWriter = new System.IO.StreamWriter(myFile,false);
		    try
			{ 
		        myStreamWriter.WriteLine(myInfos); 		
		    } catch 
			{ 
				throw (new Exception(ErrorManager.getErrorMessage(CultureInfo.CurrentCulture, "400"))); 		
			}  
			finally 
			{ 
		        // The writer is closed in every case, which also flushes the text to the file.
		        myStreamWriter.Close();				 
		    } 			
		}
		
		
		/// <summary>
		/// Returns the XML of a Visual Studio C# library project. It references System, System.Data
		/// and System.XML from dotNetPath, and provider assemblies from cheminSortie for MySql,
		/// DB2, PostgreSQL and Firebird. It lists AssemblyInfo.cs, one .cs file per table, and
		/// PELVIVANCnx.cs when PELVIVANClasses is true. MSSQL and ACCESS need no extra reference
		/// because their providers are in System.Data.
		/// </summary>
		public static string GenerateProjectFile (System.Collections.ArrayList myTables, string nomProjet, string dotNetPath, bool PELVIVANClasses, string myCnxType, string cheminSortie)
		{
			const bool OUI=true;
			string myProjetCSharpVisualStudio = "";			
			try 
			{
				myProjetCSharpVisualStudio+="<VisualStudioProject>\r\n";
				myProjetCSharpVisualStudio+="	<CSHARP\r\n";
				myProjetCSharpVisualStudio+="		ProjectType = 'Local'\r\n";
				myProjetCSharpVisualStudio+="		ProductVersion = '7.10.3077'\r\n";
				myProjetCSharpVisualStudio+="		SchemaVersion = '2.0'\r\n";
				myProjetCSharpVisualStudio+="		ProjectGuid = '{01234}'\r\n";
				myProjetCSharpVisualStudio+="	>\r\n";
				myProjetCSharpVisualStudio+="		<Build>\r\n";
				myProjetCSharpVisualStudio+="			<Settings\r\n";
				myProjetCSharpVisualStudio+="				ApplicationIcon = ''\r\n";
				myProjetCSharpVisualStudio+="				AssemblyKeyContainerName = ''\r\n";
				myProjetCSharpVisualStudio+="				AssemblyName = '"+nomProjet+"'\r\n";
				myProjetCSharpVisualStudio+="				AssemblyOriginatorKeyFile = ''\r\n";
				myProjetCSharpVisualStudio+="				DefaultClientScript = 'JScript'\r\n";
				myProjetCSharpVisualStudio+="				DefaultHTMLPageLayout = 'Grid'\r\n";
				myProjetCSharpVisualStudio+="				DefaultTargetSchema = 'IE50'\r\n";
				myProjetCSharpVisualStudio+="				DelaySign = 'false'\r\n";
				myProjetCSharpVisualStudio+="				OutputType = 'Library'\r\n";
				myProjetCSharpVisualStudio+="				PreBuildEvent = ''\r\n";
				myProjetCSharpVisualStudio+="				PostBuildEvent = ''\r\n";
				myProjetCSharpVisualStudio+="				RootNamespace = ''\r\n";
				myProjetCSharpVisualStudio+="				RunPostBuildEvent = 'OnBuildSuccess'\r\n";
				myProjetCSharpVisualStudio+="				StartupObject = ''\r\n";
				myProjetCSharpVisualStudio+="			>\r\n";
				myProjetCSharpVisualStudio+="				<Config\r\n";
				myProjetCSharpVisualStudio+="					Name = 'Debug'\r\n";
				myProjetCSharpVisualStudio+="					AllowUnsafeBlocks = 'false'\r\n";
				myProjetCSharpVisualStudio+="					BaseAddress = '285212672'\r\n";
				myProjetCSharpVisualStudio+="					CheckForOverflowUnderflow = 'false'\r\n";
				myProjetCSharpVisualStudio+="					ConfigurationOverrideFile = ''\r\n";
				myProjetCSharpVisualStudio+="					DefineConstants = 'DEBUG;TRACE'\r\n";
				myProjetCSharpVisualStudio+="					DocumentationFile = ''\r\n";
				myProjetCSharpVisualStudio+="					DebugSymbols = 'true'\r\n";
				myProjetCSharpVisualStudio+="					FileAlignment = '4096'\r\n";
				myProjetCSharpVisualStudio+="					IncrementalBuild = 'false'\r\n";
				myProjetCSharpVisualStudio+="					NoStdLib = 'false'\r\n";
				myProjetCSharpVisualStudio+="					NoWarn = ''\r\n";
				myProjetCSharpVisualStudio+="					Optimize = 'false'\r\n";
				myProjetCSharpVisualStudio+="					OutputPath = 'bin\\Debug\\'\r\n";
				myProjetCSharpVisualStudio+="					RegisterForComInterop = 'false'\r\n";
				myProjetCSharpVisualStudio+="					RemoveIntegerChecks = 'false'\r\n";
				myProjetCSharpVisualStudio+="					TreatWarningsAsErrors = 'false'\r\n";
				myProjetCSharpVisualStudio+="					WarningLevel = '4'\r\n";
				myProjetCSharpVisualStudio+="				/>\r\n";
				myProjetCSharpVisualStudio+="				<Config\r\n";
				myProjetCSharpVisualStudio+="					Name = 'Release'\r\n";
				myProjetCSharpVisualStudio+="					AllowUnsafeBlocks = 'false'\r\n";
				myProjetCSharpVisualStudio+="					BaseAddress = '285212672'\r\n";
				myProjetCSharpVisualStudio+="					CheckForOverflowUnderflow = 'false'\r\n";
				myProjetCSharpVisualStudio+="					ConfigurationOverrideFile = ''\r\n";
				myProjetCSharpVisualStudio+="					DefineConstants = 'TRACE'\r\n";
				myProjetCSharpVisualStudio+="					DocumentationFile = ''\r\n";
				myProjetCSharpVisualStudio+="					DebugSymbols = 'false'\r\n";
				myProjetCSharpVisualStudio+="					FileAlignment = '4096'\r\n";
				myProjetCSharpVisualStudio+="					IncrementalBuild = 'false'\r\n";
				myProjetCSharpVisualStudio+="					NoStdLib = 'false'\r\n";
				myProjetCSharpVisualStudio+="					NoWarn = ''\r\n";
				myProjetCSharpVisualStudio+="					Optimize = 'true'\r\n";
				myProjetCSharpVisualStudio+="					OutputPath = 'bin\\Release\\'\r\n";
				myProjetCSharpVisualStudio+="					RegisterForComInterop = 'false'\r\n";
				myProjetCSharpVisualStudio+="					RemoveIntegerChecks = 'false'\r\n";
				myProjetCSharpVisualStudio+="					TreatWarningsAsErrors = 'false'\r\n";
				myProjetCSharpVisualStudio+="					WarningLevel = '4'\r\n";
				myProjetCSharpVisualStudio+="				/>\r\n";
				myProjetCSharpVisualStudio+="			</Settings>\r\n";
				myProjetCSharpVisualStudio+="			<References>\r\n";
				myProjetCSharpVisualStudio+="				<Reference\r\n";
				myProjetCSharpVisualStudio+="					Name = 'System'\r\n";
				myProjetCSharpVisualStudio+="					AssemblyName = 'System'\r\n";
				// Paths are concatenated without a separator, so dotNetPath must end with one:
				// "X\" gives "X\System.dll". The same holds for cheminSortie below.
				myProjetCSharpVisualStudio+="					HintPath = '"+dotNetPath+"System.dll'\r\n";
				myProjetCSharpVisualStudio+="			/>\r\n";
				myProjetCSharpVisualStudio+="				<Reference\r\n";
				myProjetCSharpVisualStudio+="					Name = 'System.Data'\r\n";
				myProjetCSharpVisualStudio+="					AssemblyName = 'System.Data'\r\n";
				myProjetCSharpVisualStudio+="					HintPath = '"+dotNetPath+"System.Data.dll'\r\n";
				myProjetCSharpVisualStudio+="			/>\r\n";
				myProjetCSharpVisualStudio+="				<Reference\r\n";
				myProjetCSharpVisualStudio+="					Name = 'System.XML'\r\n";
				myProjetCSharpVisualStudio+="					AssemblyName = 'System.XML'\r\n";
				myProjetCSharpVisualStudio+="					HintPath = '"+dotNetPath+"System.XML.dll'\r\n";
				myProjetCSharpVisualStudio+="			/>\r\n";
				// MSSQL, ACCESS or an unknown type adds nothing here.
				switch(myCnxType)
				{
					case("MySql"):	
						myProjetCSharpVisualStudio+="				<Reference\r\n";
						myProjetCSharpVisualStudio+="					Name = 'ByteFX.MySqlClient'\r\n";
						myProjetCSharpVisualStudio+="					AssemblyName = 'ByteFX.MySqlClient'\r\n";
						myProjetCSharpVisualStudio+="					HintPath = '"+cheminSortie+"ByteFX.MySqlClient.dll'\r\n";
						myProjetCSharpVisualStudio+="			/>\r\n";
						myProjetCSharpVisualStudio+="				<Reference\r\n";
						myProjetCSharpVisualStudio+="					Name = 'ByteFX.MySqlClient.Design'\r\n";
						myProjetCSharpVisualStudio+="					AssemblyName = 'ByteFX.MySqlClient.Design'\r\n";
						myProjetCSharpVisualStudio+="					HintPath = '"+cheminSortie+"ByteFX.MySqlClient.Design.dll'\r\n";
						myProjetCSharpVisualStudio+="			/>\r\n";
						break;
					case("DB2"):
						myProjetCSharpVisualStudio+="				<Reference\r\n";
						myProjetCSharpVisualStudio+="					Name = 'IBM.Data.DB2'\r\n";
						myProjetCSharpVisualStudio+="					AssemblyName = 'IBM.Data.DB2'\r\n";
						myProjetCSharpVisualStudio+="					HintPath = '"+cheminSortie+"IBM.Data.DB2.dll'\r\n";
						myProjetCSharpVisualStudio+="			/>\r\n";
						break;
					case("PostgreSQL"):
						myProjetCSharpVisualStudio+="				<Reference\r\n";
						myProjetCSharpVisualStudio+="					Name = 'Npgsql'\r\n";
						myProjetCSharpVisualStudio+="					AssemblyName = 'Npgsql'\r\n";
						myProjetCSharpVisualStudio+="					HintPath = '"+cheminSortie+"Npgsql.dll'\r\n";
						myProjetCSharpVisualStudio+="			/>\r\n";
						break;
					case("Firebird"):
						myProjetCSharpVisualStudio+="				<Reference\r\n";
						myProjetCSharpVisualStudio+="					Name = 'FirebirdSql.Data.Firebird'\r\n";
						myProjetCSharpVisualStudio+="					AssemblyName = 'FirebirdSql.Data.Firebird'\r\n";
						myProjetCSharpVisualStudio+="					HintPath = '"+cheminSortie+"FirebirdSql.Data.Firebird.dll'\r\n";
						myProjetCSharpVisualStudio+="			/>\r\n";
						break;
				}
				myProjetCSharpVisualStudio+="			</References>\r\n";
				myProjetCSharpVisualStudio+="		</Build>\r\n";
				myProjetCSharpVisualStudio+="		<Files>\r\n";
				myProjetCSharpVisualStudio+="			<Include>\r\n";
				myProjetCSharpVisualStudio+="				<File\r\n";
				myProjetCSharpVisualStudio+="					RelPath = 'AssemblyInfo.cs'\r\n";
				myProjetCSharpVisualStudio+="					BuildAction = 'Compile'\r\n";
				myProjetCSharpVisualStudio+="				/>\r\n";
				CodeGenerator generator = new CodeGenerator();
				foreach (TableUtilisateur TheTableUtilisateur in myTables)
				{							
					// Sanitizes the same way as GenerateTableClass and writes the name back, so
					// each listed file name matches the class name emitted for that table; for
					// example, "Order Lines" becomes "OrderLines.cs".
					TheTableUtilisateur.nomTableUtilisateur = generator.SanitizeIdentifier(TheTableUtilisateur.nomTableUtilisateur);				
					myProjetCSharpVisualStudio+="				<File\r\n";
					myProjetCSharpVisualStudio+="					RelPath = '"+TheTableUtilisateur.nomTableUtilisateur+".cs'\r\n";
					myProjetCSharpVisualStudio+="					BuildAction = 'Compile'\r\n";
					myProjetCSharpVisualStudio+="				/>\r\n";
				}							 
				switch (PELVIVANClasses)
				{
					case (OUI):					
						myProjetCSharpVisualStudio+="				<File\r\n";
						// The CnxBase source has to be saved under this file name for the project
						// to compile it.
						myProjetCSharpVisualStudio+="					RelPath = 'PELVIVANCnx.cs'\r\n";
						myProjetCSharpVisualStudio+="					BuildAction = 'Compile'\r\n";
						myProjetCSharpVisualStudio+="				/>\r\n";
						break;	
				}				
				myProjetCSharpVisualStudio+="			</Include>\r\n";
				myProjetCSharpVisualStudio+="		</Files>\r\n";
				myProjetCSharpVisualStudio+="</CSHARP>";
				myProjetCSharpVisualStudio+= "</VisualStudioProject>";
				
            }catch (Exception myException) 
			{ 
				// Rethrowing keeps only the message of the original error.
				throw (new Exception(myException.Message));	
			}
			return myProjetCSharpVisualStudio;    
		}
		/// <summary>
		/// Returns an XML project in a second format, with a Contents list, references, and Debug
		/// and Release configurations named after nomProjet. Framework references go through the
		/// GAC, and provider references point into cheminSortie.
		/// </summary>
		public static string genereProjetSharpCode (System.Collections.ArrayList myTables, string nomProjet, string cheminDotNet, bool PELVIVANClasses, string myCnxType, string cheminSortie)
		{
			string myProjetMD = "";			
			try 
			{
				myProjetMD += "<Project name=\""+nomProjet+"\" standardNamespace=\""+nomProjet+"\" description=\"\" newfilesearch=\"None\" enableviewstate=\"True\" version=\"1.1\" projecttype=\"C#\">\r\n";
				myProjetMD+="<Contents>\r\n";
				myProjetMD+="<File name=\".\\AssemblyInfo.cs\" subtype=\"Code\" buildaction=\"Compile\" dependson=\"\" data=\"\" />\r\n";				
				foreach (TableUtilisateur TheTableUtilisateur in myTables)
				{							
					// Table names are used as they stand in the objects; they match the generated
					// class names only once GenerateTableClass or GenerateProjectFile has
					// sanitized them.
					myProjetMD+="<File name=\".\\"+TheTableUtilisateur.nomTableUtilisateur+".cs\" subtype=\"Code\" buildaction=\"Compile\" dependson=\"\" data=\"\" />\r\n";
				}	
				myProjetMD+="</Contents>\r\n";
				myProjetMD+="<References>\r\n";				
				myProjetMD+="<Reference type=\"Gac\" refto=\"System.Web, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a\" localcopy=\"True\" />\r\n ";
				myProjetMD+="<Reference type=\"Gac\" refto=\"System.Data, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a\" localcopy=\"True\" />\r\n ";
				switch(myCnxType)
				{
					case("MSSQL"):	
						myProjetMD+="<Reference type=\"Gac\" refto=\"System.Data.SqlClient, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a\" localcopy=\"True\" />\r\n ";
						break;
					case("ACCESS"):	
						myProjetMD+="<Reference type=\"Gac\" refto=\"System.Data.OleDb, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a\" localcopy=\"True\" />\r\n ";
						break;
					case("MySql"):	
						myProjetMD+="<Reference type=\"Assembly\" refto=\""+cheminSortie+"ByteFX.MySqlClient.Design.dll\" localcopy=\"True\" />\r\n";
						break;
					case("DB2"):	
						myProjetMD+="<Reference type=\"Assembly\" refto=\""+cheminSortie+"IBM.Data.DB2.dll\" localcopy=\"True\" />\r\n";
						break;
					case("PostgreSQL"):	
						myProjetMD+="<Reference type=\"Assembly\" refto=\""+cheminSortie+"Npgsql.dll\" localcopy=\"True\" />\r\n";
						break;
					case("Firebird"):	
						myProjetMD+="<Reference type=\"Assembly\" refto=\""+cheminSortie+"FirebirdSql.Data.Firebird.dll\" localcopy=\"True\" />\r\n";
						break;
				}						
				myProjetMD+="</References>\r\n";
				myProjetMD+=" <DeploymentInformation target=\"\" script=\"\" strategy=\"File\" /> \r\n";
				// The Debug configuration is written once on its own and again inside
				// Configurations next to Release, where Debug is marked active.
				myProjetMD+="<Configuration runwithwarnings=\"True\" name=\"Debug\">\r\n";
				myProjetMD+=" <CodeGeneration runtime=\"MsNet\" compiler=\"Csc\" compilerversion=\"\" warninglevel=\"4\" nowarn=\"\" includedebuginformation=\"True\" optimize=\"False\" unsafecodeallowed=\"False\" generateoverflowchecks=\"True\" mainclass=\"\" target=\"Library\" definesymbols=\"\" generatexmldocumentation=\"False\" win32Icon=\"\" noconfig=\"False\" nostdlib=\"False\" />\r\n ";
				myProjetMD+="<Execution commandlineparameters=\"\" consolepause=\"False\" />\r\n";
				myProjetMD+="<Output directory=\"..\\bin\\Debug\" assembly=\""+nomProjet+"\" executeScript=\"\" executeBeforeBuild=\"\" executeAfterBuild=\"\" executeBeforeBuildArguments=\"\" executeAfterBuildArguments=\"\" />\r\n";
				myProjetMD+="</Configuration>\r\n";
				myProjetMD+="<Configurations active=\"Debug\">\r\n";
				myProjetMD+="<Configuration runwithwarnings=\"True\" name=\"Debug\">\r\n";
				myProjetMD+="<CodeGeneration runtime=\"MsNet\" compiler=\"Csc\" compilerversion=\"\" warninglevel=\"4\" nowarn=\"\" includedebuginformation=\"True\" optimize=\"False\" unsafecodeallowed=\"False\" generateoverflowchecks=\"True\" mainclass=\"\" target=\"Library\" definesymbols=\"\" generatexmldocumentation=\"False\" win32Icon=\"\" noconfig=\"False\" nostdlib=\"False\" />\r\n";			
				myProjetMD+="<Execution commandlineparameters=\"\" consolepause=\"False\" />\r\n";
				myProjetMD+="<Output directory=\"..\\bin\\Debug\" assembly=\""+nomProjet+"\" executeScript=\"\" executeBeforeBuild=\"\" executeAfterBuild=\"\" executeBeforeBuildArguments=\"\" executeAfterBuildArguments=\"\" />\r\n";
				myProjetMD+="</Configuration>\r\n";
				myProjetMD+="<Configuration runwithwarnings=\"True\" name=\"Release\">\r\n";
				myProjetMD+="<CodeGeneration runtime=\"MsNet\" compiler=\"Csc\" compilerversion=\"\" warninglevel=\"4\" nowarn=\"\" includedebuginformation=\"False\" optimize=\"True\" unsafecodeallowed=\"False\" generateoverflowchecks=\"False\" mainclass=\"\" target=\"Library\" definesymbols=\"\" generatexmldocumentation=\"False\" win32Icon=\"\" noconfig=\"False\" nostdlib=\"False\" />\r\n";
				myProjetMD+="<Execution commandlineparameters=\"\" consolepause=\"False\" />\r\n";
				myProjetMD+="<Output directory=\"..\\bin\\Release\" assembly=\""+nomProjet+"\" executeScript=\"\" executeBeforeBuild=\"\" executeAfterBuild=\"\" executeBeforeBuildArguments=\"\" executeAfterBuildArguments=\"\" />\r\n";
				myProjetMD+="</Configuration>\r\n";
				myProjetMD+="</Configurations>\r\n";
				myProjetMD+="</Project>";
            }catch (Exception myException) 
			{ 
				throw (new Exception(myException.Message));	
			}
			return myProjetMD;    
		}

		/// <summary>
		/// Returns an AssemblyInfo.cs with empty descriptive attributes and the version "1.0.*",
		/// which lets the C# compiler fill in the build and revision numbers.
		/// </summary>
		public static string GenerateAssemblyInfo (string assemblyName)
		{			
			string myAssemblyInfo=""; 	
			try 
			{		
				myAssemblyInfo += "using System.Reflection;\r\n";
				myAssemblyInfo += "using System.Runtime.CompilerServices;\r\n\r\n\r\n";
				myAssemblyInfo += "[assembly: AssemblyTitle(\"\")]\r\n";
				myAssemblyInfo += "[assembly: AssemblyDescription(\"\")]\r\n";
				myAssemblyInfo += "[assembly: AssemblyConfiguration(\"\")]\r\n";
				myAssemblyInfo += "[assembly: AssemblyCompany(\"\")]\r\n";
				myAssemblyInfo += "[assembly: AssemblyProduct(\"\")]\r\n";
				myAssemblyInfo += "[assembly: AssemblyCopyright(\"\")]\r\n";
				myAssemblyInfo += "[assembly: AssemblyTrademark(\"\")]\r\n";
				myAssemblyInfo += "[assembly: AssemblyCulture(\"\")]\r\n\r\n";
				myAssemblyInfo += "[assembly: AssemblyVersion(\"1.0.*\")]\r\n\r\n";
				myAssemblyInfo += "[assembly: AssemblyDelaySign(false)]";
				myAssemblyInfo += "[assembly: AssemblyKeyFile(\"\")]\r\n";
				myAssemblyInfo += "[assembly: AssemblyKeyName(\"\")]\r\n";				
			}catch (Exception myException) 
			{ 
				throw (new Exception(myException.Message));	
			}
			return myAssemblyInfo;
		}
		
		/// <summary>
		/// Removes a fixed set of punctuation and some accented letters, and maps others to their
		/// base letter; any character not listed passes through. For example, "Date d'entrée" loses
		/// its spaces, apostrophe and é and becomes "Datedentre". Matching is case-sensitive, so
		/// uppercase accented letters are kept, and a null name throws on the first Replace.
		/// </summary>
		public string SanitizeIdentifier(string name)
		{			
			name = name.Replace(" ", "");
			name = name.Replace("&", "");
			// é, è, ç and à are deleted outright, while ê, ë, â, ä, î, ï, ô, ö, û and ü further
			// down are replaced with their base letters.
			name = name.Replace("é", "");
			name = name.Replace("\"", "");
			name = name.Replace("'", "");
			name = name.Replace("(", "");
			name = name.Replace("-", "");
			name = name.Replace("è", "");
			name = name.Replace("ç", "");
			name = name.Replace("à", "");
			name = name.Replace(")", "");
			name = name.Replace("=", "");
			name = name.Replace("$", "");
			name = name.Replace("£", "");
			name = name.Replace("%", "");
			name = name.Replace("*", "");
			name = name.Replace("#", "");
			name = name.Replace("{", "");
			name = name.Replace("[", "");
			name = name.Replace("|", "");
			name = name.Replace("`", "");
			name = name.Replace("\\", "");
			name = name.Replace("^", "");
			name = name.Replace("@", "");
			name = name.Replace("]", "");
			name = name.Replace("}", "");
			name = name.Replace(",", "");
			name = name.Replace(";", "");
			name = name.Replace(":", "");
			name = name.Replace("!", "");
			name = name.Replace("?", "");
			name = name.Replace(".", "");
			name = name.Replace("/", "");
			name = name.Replace("§", "");
			name = name.Replace("ê", "e");
			name = name.Replace("ë", "e");
			name = name.Replace("â", "a");
			name = name.Replace("ä", "a");
			name = name.Replace("î", "i");
			name = name.Replace("ï", "i");
			name = name.Replace("ô", "o");
			name = name.Replace("ö", "o");
			name = name.Replace("û", "u");
			name = name.Replace("ü", "u");
			return name;
		}
			
		private static string ParameterMarker(string typeCnx, string name)
		{
			switch(typeCnx)
			{
				case("ACCESS"):
				case("DB2"):
					return "?";
				case("PostgreSQL"):
					return ":"+name;
				default:
					return "@"+name;
			}
		}

		/// <summary>
		/// Emits four lines that create, name, fill and add one parameter on myCommand. Going
		/// through the IDbCommand interface lets the same text work for every provider's command
		/// class.
		/// </summary>
		private static string ParameterBinding(string typeCnx, int index, string valueExpr)
		{
			string name = "p"+index;
			string marker = ParameterMarker(typeCnx, name);
			// A "?" marker carries no name, so the parameter gets the bare "p" plus index;
			// otherwise its name is the marker itself, such as "@p0" or ":p0".
			string paramName = (marker == "?") ? name : marker;
			// The variable name myParameter0, myParameter1 and so on comes from the index, so two
			// bindings in one generated method need distinct indexes.
			string varName = "myParameter"+index;
			string binding = "";
			binding +="				IDbDataParameter "+varName+" = ((IDbCommand)myCommand).CreateParameter();\r\n";
			binding +="				"+varName+".ParameterName = \""+paramName+"\";\r\n";
			binding +="				"+varName+".Value = "+valueExpr+";\r\n";
			binding +="				((IDbCommand)myCommand).Parameters.Add("+varName+");\r\n";
			return binding;
		}

		/// <summary>
		/// Builds the C# expression for one field's value in the add and modify methods. A string
		/// field is read as "(myClient.name == null ? String.Empty : myClient.name)", so a null
		/// string is stored as an empty one; other types are read directly. The property name is
		/// used even for read-only fields, since those still have a getter.
		/// </summary>
		private static string FieldValueExpression(string tableName, ChampUtilisateur field)
		{
			string access = "my"+tableName+"."+field.nomChampUtilisateur;
			if(field.IDTypeChampUtilisateur=="string")
			{
				return "("+access+" == null ? String.Empty : "+access+")";
			}
			return access;
		}

		/// <summary>
		/// Splits on ';' and keeps empty entries; for example, "" yields one empty string, which
		/// GenerateTableClass skips. A null text fails and is rethrown as an Exception carrying the
		/// original error text.
		/// </summary>
		public string[] SplitSemicolonList(string text)
		{
			try
			{
				return text.Split(';');
			}
			catch(Exception myErr)
			{
				throw(new Exception(myErr.ToString()));
			}			
		}
		
	}
}
