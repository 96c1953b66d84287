using EvsaTec.DataBase;

namespace EvsaTec.Configuration
{
	/// -------------------------------------------------------------------------
	/// <summary>Classe de configuration du programme</summary>
	/// <remarks>
	/// Cet objet traite les paramètres propres au programme, en particulier pour s'adapter à l'utilisateur.
	/// </remarks>
	/// -------------------------------------------------------------------------
	public class ConfigManager
	{
		private string _version;
		/// <summary>
		/// Holds DatabaseType objects in an untyped ArrayList; readers must cast each element.
		/// </summary>
		private System.Collections.ArrayList _unableDataBases;

		/// -------------------------------------------------------------------------
		/// <summary> Propriété spécifiant la version du programme d'après le fichier de configuration. La version est nécessaire pour comparer à la version du projet contenu dans un fichier de configuration processeur</summary>
		/// -------------------------------------------------------------------------
		public string version
		{
			get
			{
				return _version;
			}
			set
			{
				_version = value;
			}
		}

		/// -------------------------------------------------------------------------
		/// <summary> Propriété spécifiant les différentes bases de données actives pour le programme </summary>
		/// -------------------------------------------------------------------------
		public System.Collections.ArrayList unableDataBases
		{
			get
			{
				return _unableDataBases;
			}
			set
			{
				_unableDataBases = value;
			}
		}

		/// -------------------------------------------------------------------------
		/// <summary> Constructeur de la classe ConfigManager.</summary>
		/// -------------------------------------------------------------------------
		public ConfigManager()
		{
			// Default version compared against a project's version; replace it when the
			// configuration file supplies one.
			version = "0.0.1";
			// Each ConfigManager builds its own fresh list of DatabaseType entries, so changing
			// one instance's list does not affect another.
			unableDataBases = DatabaseType.GetDatabaseTypes();
		}

	}
}
