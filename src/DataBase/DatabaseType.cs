/*
 * Describes the database systems the program offers and turns column type descriptions into C#
 * type names. GetDatabaseTypes builds a fresh list of six DatabaseType entries, each carrying an
 * Id, a Name and an expected Version, and ConfigManager's constructor stores that list as
 * unableDataBases. Six static mapper methods each take one type description, either a numeric code
 * written as text or a type name, and return a C# type name as a string such as "int", "float",
 * "DateTime" or "string". The mappers share no state and do not call each other, and every one of
 * them returns "string" for a value it does not list.
 */
using System;
using System.Data.SqlClient;
using System.Collections;

using ByteFX.Data.MySqlClient;
using IBM.Data.DB2;
using Npgsql;
using FirebirdSql.Data.Firebird;

using EvsaTec.Configuration;
using EvsaTec.Error;

namespace EvsaTec.DataBase
{
	/// -------------------------------------------------------------------------
	/// <summary>Classe décrivant les SGBD pouvant être utilisés par le programme et la conversion de leurs types de données</summary>
	/// -------------------------------------------------------------------------
	public class DatabaseType
	{
		/// <summary>
		/// Backing fields for Id, Name and Version; the properties read and write them with no
		/// checks, so any value, including null, can be stored.
		/// </summary>
		private int _unableDataBasesIDBDD;
		private string _unableDataBasesNameBDD;
		/// <summary>
		/// The expected version is text, not a number; GetDatabaseTypes stores an empty string for
		/// entries with no expected version.
		/// </summary>
		private string _unableDataBasesVersionBDD;

		/// -------------------------------------------------------------------------
		/// <summary> Propriété spécifiant un l'ID d'un bd active </summary>
		/// -------------------------------------------------------------------------
		public int Id
		{
			get
			{
				return _unableDataBasesIDBDD;
			}
			set
			{
				_unableDataBasesIDBDD = value;
			}
		}

		/// -------------------------------------------------------------------------
		/// <summary> Propriété spécifiant le nom d'une bd active </summary>
		/// -------------------------------------------------------------------------
		public string Name
		{
			get
			{
				return _unableDataBasesNameBDD;
			}
			set
			{
				_unableDataBasesNameBDD = value;
			}
		}

		/// -------------------------------------------------------------------------
		/// <summary> Propriété spécifiant la version attendu du SGBD d'une bd active </summary>
		/// -------------------------------------------------------------------------
		public string Version
		{
			get
			{
				return _unableDataBasesVersionBDD;
			}
			set
			{
				_unableDataBasesVersionBDD = value;
			}
		}

		//-------------------------------------------
		//Bloc de définition du constructeur.
		//-------------------------------------------

		/// -------------------------------------------------------------------------
		/// <summary> Constructeur de la classe DatabaseType.</summary>
		/// -------------------------------------------------------------------------
		public DatabaseType()
		{
		}

		//-------------------------------------------
		//Bloc des méthodes publiques.
		//-------------------------------------------

		/// -------------------------------------------------------------------------
		/// <summary> Retourne dans un tableau l'ensemble des bases de données pouvant être utilisées par le programme</summary>
		/// <returns>ArrayList.</returns>
		/// -------------------------------------------------------------------------
		public static ArrayList GetDatabaseTypes()
		{
			// A new list of new objects is built on every call, so an entry changed through one
			// caller's list, such as ConfigManager.unableDataBases, does not change what a later
			// call returns.
			ArrayList myDataBases = new ArrayList();
			// One variable is reused for all six entries; each block assigns a new instance before
			// setting it, which keeps the entries distinct, whereas reusing one instance would add
			// the same object six times, all holding the last values.
			DatabaseType myDataBase;

			// Entries are added in Id order from 1 to 6, so an entry sits at index Id - 1; for
			// example PostgreSQL, Id 5, is at index 4.
			myDataBase = new DatabaseType();
			myDataBase.Id = 1;
			myDataBase.Name = "MS SQL Server";
			myDataBase.Version = "2000";
			myDataBases.Add(myDataBase);

			myDataBase = new DatabaseType();
			myDataBase.Id = 2;
			myDataBase.Name = "MS Access";
			// An empty Version means no expected version is recorded for this entry; MySql below
			// is stored the same way, so code comparing versions has to allow for the empty
			// string.
			myDataBase.Version = "";
			myDataBases.Add(myDataBase);

			myDataBase = new DatabaseType();
			myDataBase.Id = 3;
			myDataBase.Name = "MySql";
			myDataBase.Version = "";
			myDataBases.Add(myDataBase);

			myDataBase = new DatabaseType();
			myDataBase.Id = 4;
			myDataBase.Name = "DB2";
			myDataBase.Version = "8.1";
			myDataBases.Add(myDataBase);

			myDataBase = new DatabaseType();
			myDataBase.Id = 5;
			myDataBase.Name = "PostgreSQL";
			myDataBase.Version = "7.5";
			myDataBases.Add(myDataBase);

			myDataBase = new DatabaseType();
			myDataBase.Id = 6;
			myDataBase.Name = "Firebird";
			// Firebird is the last entry, so the returned list always holds exactly six items.
			myDataBase.Version = "1.5";
			myDataBases.Add(myDataBase);

			return myDataBases;
		}

		#region Convertion DataType
		/// -------------------------------------------------------------------------
		/// <summary> Retourne un datatype en fonction du string qui lui est associé dans le SGBD utilisateur</summary>
		/// <returns>string.</returns>
		/// -------------------------------------------------------------------------
        public static string MapProviderCodeToCSharpType(string myColTagID)
		{
			
			// The empty start value is never returned: each value not listed reaches the default
			// label, which assigns "string".
			string myColTag="";
            // Matching is an exact, ordinal comparison of the whole text, so "037" or " 37" does
            // not match "37" and falls to the default; a null argument also reaches the default
            // and gives "string".
            switch (myColTagID)
            {
                // Several codes share a result, and the labels are distinct constants, so their
                // order does not matter; for example "37" gives "int", "58" gives "DateTime" and
                // an unlisted "99" gives "string".
                case "35":
                    {
                        myColTag = "string";
                        break;
                    }
                case "37":
                    {
                        myColTag = "int";
                        break;
                    }
                case "39":
                    {
                        myColTag = "string";
                        break;
                    }
                case "47":
                    {
                        myColTag = "string";
                        break;
                    }
                case "50":
                    {
                        myColTag = "bool";
                        break;
                    }
                case "52":
                    {
                        myColTag = "int";
                        break;
                    }
                case "55":
                    {
                        myColTag = "int";
                        break;
                    }
                case "56":
                    {
                        myColTag = "int";
                        break;
                    }
                case "58":
                    {
                        myColTag = "DateTime";
                        break;
                    }
                case "59":
                    {
                        myColTag = "float";
                        break;
                    }
                case "60":
                    {
                        myColTag = "float";
                        break;
                    }
                case "61":
                    {
                        myColTag = "DateTime";
                        break;
                    }
                case "62":
                    {
                        myColTag = "float";
                        break;
                    }
                case "63":
                    {
                        myColTag = "int";
                        break;
                    }
				// "111" and "122" are the only three-digit codes listed; "111" gives "DateTime"
				// and "122" gives "int".
				case "111":
                    {
                        myColTag = "DateTime";
                        break;
                    }
                case "122":
                    {
                        myColTag = "int";
                        break;
                    }
                // Any unlisted value gives "string", the same result as codes "35", "39" and "47",
                // so those three cases give the same output as leaving them out.
                default:
                    {
                        myColTag = "string";
                        break;
                    }
            }
			// The result is a bare C# type name with no namespace, for example "DateTime" rather
			// than "System.DateTime".
			return myColTag;
        }
		#endregion

		#region Convertion DataType
		/// -------------------------------------------------------------------------
		/// <summary> Retourne un datatype en fonction du string qui lui est associé dans le SGBD utilisateur</summary>
		/// <returns>string.</returns>
		/// -------------------------------------------------------------------------
        public static string MapOleDbCodeToCSharpType(string myColTagID)
		{
			string myColTag="";
            // Codes arrive as decimal text, so a caller holding an integer code must pass its
            // ToString form; for example 3 becomes "3" and yields "int", while "3.0" matches
            // nothing and yields "string".
            switch (myColTagID)
            {
                case "2":
                    {
                        myColTag = "int";
                        break;
                    }
                case "3":
                    {
                        myColTag = "int";
                        break;
                    }
				// Only "7", "133", "134" and "135" give "DateTime" and only "11" gives "bool";
				// every other listed code gives "int" or "string".
				case "7":
                    {
                        myColTag = "DateTime";
                        break;
                    }
				case "11":
                    {
                        myColTag = "bool";
                        break;
                    }
                case "16":
                    {
                        myColTag = "int";
                        break;
                    }
                case "17":
                    {
                        myColTag = "int";
                        break;
                    }
                case "18":
                    {
                        myColTag = "int";
                        break;
                    }
                case "19":
                    {
                        myColTag = "int";
                        break;
                    }
                case "20":
                    {
                        myColTag = "int";
                        break;
                    }
                case "21":
                    {
                        myColTag = "int";
                        break;
                    }
                case "128":
                    {
                        myColTag = "int";
                        break;
                    }
                // Of the listed codes, only "129" and "130" map to "string", the same value the
                // default returns for unlisted codes.
                case "129":
                    {
                        myColTag = "string";
                        break;
                    }
                case "130":
                    {
                        myColTag = "string";
                        break;
                    }
				case "131":
                    {
                        myColTag = "int";
                        break;
                    }
				case "133":
                    {
                        myColTag = "DateTime";
                        break;
                    }
				case "134":
                    {
                        myColTag = "DateTime";
                        break;
                    }
				case "135":
                    {
                        myColTag = "DateTime";
                        break;
                    }
				case "139":
                    {
                        myColTag = "int";
                        break;
                    }
                default:
                    {
                        myColTag = "string";
                        break;
                    }
            }
			return myColTag;
        }
		#endregion
		
		#region Convertion DataType
		/// -------------------------------------------------------------------------
		/// <summary> Retourne un datatype en fonction du string qui lui est associé dans le SGBD utilisateur</summary>
		/// <returns>string.</returns>
		/// -------------------------------------------------------------------------
        public static string MapSqlTypeNameToCSharpType(string myColTagID)
		{
			string myColTag="";
			// Type names are matched exactly and case-sensitively, so only upper-case spellings
			// hit these cases: "INTEGER" gives "int", but "integer" or "INTEGER " with a trailing
			// space falls to the default and gives "string".
			switch (myColTagID)
            {
				case "SMALLINT":
                    {
                        myColTag = "int";
                        break;
                    }
                case "INTEGER":
                    {
                        myColTag = "int";
                        break;
                    }
                case "BIGINT":
                    {
                        myColTag = "int";
                        break;
                    }
                // DOUBLE, DECIMAL and REAL map to "float", so a fractional part is kept.
                case "DOUBLE":
                    {
                        myColTag = "float";
                        break;
                    }
				case "DECIMAL":
                    {
                        myColTag = "float";
                        break;
                    }
				case "REAL":
                    {
                        myColTag = "float";
                        break;
                    }
				// VARCHAR and CHARACTER give "string", the same as the default, so any other text
				// type name such as "CLOB" also ends up as "string" without its own case.
				case "VARCHAR":
                    {
                        myColTag = "string";
                        break;
                    }
				case "CHARACTER":
                    {
                        myColTag = "string";
                        break;
                    }
				// TIMESTAMP, DATE and TIME all give "DateTime", so a time-only column is also
				// described by a DateTime.
				case "TIMESTAMP":
                    {
                        myColTag = "DateTime";
                        break;
                    }
				case "DATE":
                    {
                        myColTag = "DateTime";
                        break;
                    }
                case "TIME":
                    {
                        myColTag = "DateTime";
                        break;
                    }
				default:
                    {
                        myColTag = "string";
                        break;
                    }
            }
			return myColTag;
        }
		#endregion
		
		#region DataType For MySQL version > 4.1.1
		/// -------------------------------------------------------------------------
		/// <summary> Retourne un dt4m en fonction du string qui lui est associé dans le SGBD utilisateur</summary>
		/// <params>string | myColTag : type actuel de MySQL.</params>
		/// <returns>string.</returns>
		/// -------------------------------------------------------------------------
        public static string MapNamePrefixToCSharpType(String myColTag)
        {
			string typePELVIVAN="";
			// The argument must hold at least three characters: Substring(0,3) throws
			// ArgumentOutOfRangeException on a shorter string and a null argument throws
			// NullReferenceException, so unlike the other mappers this one does not send such
			// input to the default.
			switch (myColTag.Substring(0,3))
				{
					// Only the three-letter prefix is compared, case-sensitively: "int(11)" gives
					// "int", "datetime" gives "DateTime" through "dat", and "varchar(255)" reduces
					// to "var", which no label lists, so it gives "string".
					case "int":
						{
							typePELVIVAN = "int";
							break;
						}
					// Any name starting with "tex" gives "string", which is also the default's
					// result, so this case changes no output.
					case "tex":
						{
							typePELVIVAN = "string";
							break;
						}
					case "dat":
						{
							typePELVIVAN = "DateTime";
							break;
						}
					default:
						{
							typePELVIVAN = "string";
							break;
						}
				}
			return typePELVIVAN;
        }
		#endregion
		
		#region DataType For PostGreSQL
		/// -------------------------------------------------------------------------
		/// <summary> Retourne un datatype en fonction du string qui lui est associé dans le SGBD utilisateur</summary>
		/// <returns>string.</returns>
		/// -------------------------------------------------------------------------
        public static string MapPostgresTypeNameToCSharpType(String myColTag)
        {
            // Declared without a start value; the compiler accepts the return only because every
            // label, including the default, assigns it, so removing the default would stop the
            // method compiling.
            string typePELVIVAN;
            // The whole name is compared exactly and case-sensitively, so "int4" gives "int" but
            // "INT4" or "varchar(20)" match nothing and give "string".
            switch (myColTag)
            {
                case "bit":
                    {
                        typePELVIVAN = "int";
                        break;
                    }
                // Both spellings share one block, so "bool" and "boolean" give "bool".
                case "bool":
                case "boolean":
                    {
                        typePELVIVAN = "bool";
                        break;
                    }
                // Here "char" gives the C# "char" type, whereas varchar and text give "string";
                // this method and MapNumericCodeToCSharpType are the only mappers that can return
                // "char".
                case "char":
                    {
                        typePELVIVAN = "char";
                        break;
                    }
                case "date":
                    {
                        typePELVIVAN = "DateTime";
                        break;
                    }
                case "float4":
                    {
                        typePELVIVAN = "float";
                        break;
                    }
                case "float8":
                    {
                        typePELVIVAN = "float";
                        break;
                    }
                // int2, int4 and int8 all give "int", as does bit.
                case "int2":
                    {
                        typePELVIVAN = "int";
                        break;
                    }
                case "int4":
                    {
                        typePELVIVAN = "int";
                        break;
                    }
                case "int8":
                    {
                        typePELVIVAN = "int";
                        break;
                    }
                // int2vector gives "int" like the scalar integer names.
                case "int2vector":
                    {
                        typePELVIVAN = "int";
                        break;
                    }
                // numeric maps to "float", so a fractional part is kept. money stays "int": PostgreSQL
                // casts no float to money, so a float property could not be written back.
                case "money":
                    {
                        typePELVIVAN = "int";
                        break;
                    }
                case "numeric":
                    {
                        typePELVIVAN = "float";
                        break;
                    }
                case "text":
                    {
                        typePELVIVAN = "string";
                        break;
                    }				
                // Besides date, only timestamp and timetz give "DateTime"; other spellings such as
                // "time" or "timestamptz" reach the default and give "string".
                case "timestamp":
                    {
                        typePELVIVAN = "DateTime";
                        break;
                    }
                case "timetz":
                    {
                        typePELVIVAN = "DateTime";
                        break;
                    }
                case "varchar":
                    {
                        typePELVIVAN = "string";
                        break;
                    }
                default:
                    {
                        typePELVIVAN = "string";
                        break;
                    }
            } 
            return typePELVIVAN;
        }
		#endregion
		#region DataType For Firebird
		/// -------------------------------------------------------------------------
		/// <summary> Retourne un datatype en fonction du string qui lui est associé dans le SGBD utilisateur</summary>
		/// <returns>string.</returns>
		/// -------------------------------------------------------------------------
        public static string MapNumericCodeToCSharpType(string myColTagID)
        {
			string myColTag="";
            // Codes are matched as exact text; the labels are listed out of numeric order, which
            // has no effect because each is a distinct constant.
            switch (myColTagID)
            {
                // "14" is the only code here that gives "char".
                case "14":
                    {
                        myColTag = "char";
                        break;
                    }
                // Codes "11", "27" and "10" give "float"; for example "27" gives "float" while
                // "28" is unlisted and gives "string".
                case "11":
                    {
                        myColTag = "float";
                        break;
                    }
                case "27":
                    {
                        myColTag = "float";
                        break;
                    }
                case "10":
                    {
                        myColTag = "float";
                        break;
                    }
                // "16", "8" and "7" give "int" and "12" gives "DateTime".
                case "16":
                    {
                        myColTag = "int";
                        break;
                    }
				case "8":
                    {
                        myColTag = "int";
                        break;
                    }
				case "7":
                    {
                        myColTag = "int";
                        break;
                    }
				case "12":
                    {
                        myColTag = "DateTime";
                        break;
                    }
				// "37" gives "string", the same value the default gives, so listing it changes no
				// output.
				case "37":
                    {
                        myColTag = "string";
                        break;
                    }
                default:
                    {
                        myColTag = "string";
                        break;
                    }
            }
			// A null argument reaches the default, as in the other switch-based mappers, so this
			// method always returns a non-empty type name.
			return myColTag;
        }
		#endregion
    }
}
