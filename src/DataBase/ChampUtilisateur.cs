/*
 * Holds the description of one column as a set of read-write properties, each backed by a private
 * field and assigned with no checks; the constructor is the only code that gives them starting
 * values.
 */
namespace EvsaTec.DataBase
{
	/// -------------------------------------------------------------------------
	/// <summary>Classe caractérisant un champs utilisateur</summary>
	/// <remarks>
	/// Le champs utilisateur est une information dans le modèle relationnel caractérisant une colonne en base.
	/// </remarks>
	/// -------------------------------------------------------------------------
	public class ChampUtilisateur
	{
		//-------------------------------------------
		//Bloc de déclaration des attributs.
		//-------------------------------------------

		int _IDChampUtilisateur;
		/// <summary>
		/// The type identifier is kept as a string while the column's own identifier is an int, and
		/// nothing in this class compares or converts one to the other.
		/// </summary>
		string _IDTypeChampUtilisateur;
		string _nomChampUtilisateur;
		string _nomChampFixeUtilisateur;
		string _porteeChampUtilisateur;
		bool _isReadWrite;
		bool _isPrimaryKey;
		bool _isChampAuto;

		//-------------------------------------------
		//Bloc de déclaration des propriétés.
		//-------------------------------------------

		public int IDChampUtilisateur
		{
			get
			{
				return _IDChampUtilisateur;
			}
			set
			{
				_IDChampUtilisateur = value;
			}
		}

		public string IDTypeChampUtilisateur
		{
			get
			{
				return _IDTypeChampUtilisateur;
			}
			set
			{
				_IDTypeChampUtilisateur = value;
			}
		}

		public string nomChampUtilisateur
		{
			get
			{
				return _nomChampUtilisateur;
			}
			set
			{
				_nomChampUtilisateur = value;
			}
		}

		public string nomChampFixeUtilisateur
		{
			get
			{
				return _nomChampFixeUtilisateur;
			}
			set
			{
				_nomChampFixeUtilisateur = value;
			}
		}

		public string porteeChampUtilisateur
		{
			get
			{
				return _porteeChampUtilisateur;
			}
			set
			{
				_porteeChampUtilisateur = value;
			}
		}

		public bool isReadWrite
		{
			get
			{
				return _isReadWrite;
			}
			set
			{
				_isReadWrite = value;
			}
		}

		public bool isPrimaryKey
		{
			get
			{
				return _isPrimaryKey;
			}
			set
			{
				_isPrimaryKey = value;
			}
		}

		public bool isChampAuto
		{
			get
			{
				return _isChampAuto;
			}
			set
			{
				_isChampAuto = value;
			}
		}

		//-------------------------------------------
		//Bloc de définition du constructeur
		//-------------------------------------------
		/// -------------------------------------------------------------------------
		/// <summary> Constructeur de la classe ChampUtilisateur.</summary>
		/// -------------------------------------------------------------------------
		public ChampUtilisateur()
		{
			// Starts at -1 rather than the int default of 0, so a new instance can be told apart
			// from one given an identifier of 0.
			IDChampUtilisateur = -1;
			// Only the type identifier and the name start as empty strings;
			// nomChampFixeUtilisateur and porteeChampUtilisateur are not set here, so they stay
			// null until assigned.
			IDTypeChampUtilisateur = "";
			nomChampUtilisateur = "";
			// isReadWrite starts true; isPrimaryKey is set false and isChampAuto is left at its
			// default, which is also false.
			isReadWrite = true;
			isPrimaryKey = false;
		}
	}
}
