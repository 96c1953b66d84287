using System.Collections;

namespace EvsaTec.DataBase
	{
	/// <summary>
	/// Structure décrivant toute la table utilisateur
	/// </summary>
	public class TableUtilisateur
		{
		#region Accesseurs sur les propriétés de la table

		/// <summary>
		/// propriété de la clé primaire de la table utilisateur
		/// </summary>
		public int IDTableUtilisateur
			{
			get
				{ 
				return (m_IDTableUtilisateur); 
				}
			set
				{ 
				m_IDTableUtilisateur = value; 
				}
			}

		/// <summary>
		/// propriété pour le nom de la table utilisateur
		/// </summary>
		public string nomTableUtilisateur
			{
			get
				{ 
				return (m_nomTableUtilisateur); 
				}
			set
				{ 
				m_nomTableUtilisateur = value; 
				}
			}

		/// <summary>
		/// propriété pour le nom figé de la table utilisateur
		/// </summary>
		public string nomTableFixeUtilisateur
			{
			get
				{ 
				return (m_nomTableFixeUtilisateur); 
				}
			set
				{ 
				m_nomTableFixeUtilisateur = value; 
				}
			}

		/// <summary>
		/// collection des champs de la table utilisateur
		/// </summary>
		public ArrayList champsTableUtilisateur
			{
			get
				{ 
				return (m_champsTableUtilisateur); 
				}
			set
				{ 
				m_champsTableUtilisateur = value; 
				}
			}

		/// <summary>
		/// propriété pour le mode C#
		/// </summary>
		public string porteeTableUtilisateur
			{
			get
				{ 
				return (m_porteeTableUtilisateur); 
				}
			set
				{ 
				m_porteeTableUtilisateur = value; 
				}
			}

		/// <summary>
		/// propriété pour le mode C#
		/// </summary>
		public string nameSpaceTableUtilisateur
			{
			get
				{ 
				return (m_nameSpaceTableUtilisateur); 
				}
			set
				{ 
				m_nameSpaceTableUtilisateur = value; 
				}
			}

		/// <summary>
		/// propriété pour le mode C#
		/// </summary>
		public string heritageTableUtilisateur
			{
			get
				{ 
				return (m_heritageTableUtilisateur); 
				}
			set
				{ 
				m_heritageTableUtilisateur = value; 
				}
			}

		/// <summary>
		/// propriété pour le mode C#
		/// </summary>
		public string usingTableUtilisateur
			{
			get
				{ 
				return (m_usingTableUtilisateur); 
				}
			set
				{ 
				m_usingTableUtilisateur = value; 
				}
			}
		#endregion

		#region Variables privées des propriétés

		private int m_IDTableUtilisateur;
		private string m_nomTableUtilisateur;
		/// <summary>
		/// The constructor does not set this field, so it stays null, unlike the other names, which
		/// start as "".
		/// </summary>
		private string m_nomTableFixeUtilisateur;
		private ArrayList m_champsTableUtilisateur;
		private string m_porteeTableUtilisateur;
		private string m_nameSpaceTableUtilisateur;
		private string m_heritageTableUtilisateur;
		private string m_usingTableUtilisateur;
		#endregion

		#region "Constructeurs"

		/// <summary>
		/// constructeur d'une table utilisateur vide
		/// </summary>
		public TableUtilisateur()
			{
			// The id stays -1 until a caller sets it. Checks for an assigned id must not treat 0
			// as the unset value.
			IDTableUtilisateur = -1;
			nomTableUtilisateur = "";
			nameSpaceTableUtilisateur = "";
			// This text is the access modifier of the generated class, so it must be a valid C#
			// keyword.
			porteeTableUtilisateur = "public";
			heritageTableUtilisateur = "";
			// Each table gets its own field list. The setter allows null, so readers should not
			// assume a list is present.
			champsTableUtilisateur = new ArrayList();
			// The imports are one string, each entry ending in a semicolon. Splitting on ';' gives
			// an empty last item that must be skipped.
			usingTableUtilisateur = "System;System.Collections;";
			}
		#endregion
		}
	}
