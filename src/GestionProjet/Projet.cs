using EvsaTec.DataBase;
using System;
using System.Collections;

namespace EvsaTec.GestionProjet
	{
	/// <summary>
	/// Structure décrivant la notion de projet :
	///     Objet conservant les données nécessaire à la représentation en mémoire d'un projet dans EvsaTec
	/// </summary>
	public class Projet
		{
		#region Accesseurs sur les membres des projets
		/// <summary>
		/// nom du projet codé une chaîne
		/// </summary>
		public string nomProjet
			{
			get
				{ 
				// The getter returns the field as stored. Empty after construction or reset, but
				// null if a caller assigns null.
				return (m_nomProjet); 
				}
			set
				{ 
				this.m_nomProjet = value; 
				}
			}

		/// <summary>
		/// chemin de sortie de générer
		/// </summary>
		public string cheminSortie
			{
			get
				{ 
				return (m_cheminSortie); 
				}
			set
				{ 
				this.m_cheminSortie = value; 
				}
			}

		/// <summary>
		/// version du projet codé en x.y.z
		/// </summary>
		public string versionProjet
			{
			get
				{ 
				return (m_versionProjet); 
				}
			set
				{ 
				this.m_versionProjet = value; 
				}
			}

		/// <summary>
		/// collection des classes contenues dans le projet (mode relationnel ou MVC)
		/// </summary>
		public ArrayList classesProjet
			{
			get
				{ 
				// This returns the live list, not a copy. Adding or removing classes through it
				// changes the project directly.
				return (m_classesProjet); 
				}
			set
				{ 
				this.m_classesProjet = value; 
				}
			}

		/// <summary>
		/// date de création ou modification du projet
		/// </summary>
		public DateTime dateProjet
			{
			get
				{ 
				return (m_dateProjet); 
				}
			set
				{ 
				this.m_dateProjet = value; 
				}
			}

		/// <summary>
		/// paramètres de connexion au SGBD du projet
		/// </summary>
		public PELVIVANCnx cnxProjet
			{
			get
				{ 
				// This returns the same instance on every call, so changes made through it alter
				// the project's connection settings.
				return (m_cnxProjet); 
				}
			set
				{ 
				this.m_cnxProjet = value; 
				}
			}
		#endregion

		private string m_nomProjet = "";
		private string m_versionProjet = "";
		/// <summary>
		/// This null is replaced by the constructor right away. It only stays null if a caller
		/// later assigns null through the setter.
		/// </summary>
		private ArrayList m_classesProjet = null;
		private DateTime m_dateProjet;
		private PELVIVANCnx m_cnxProjet;
        private string m_cheminSortie = "";

		/// <summary>
		/// constructeur d'une structure projet
		/// </summary>
		public Projet()
			{
			nomProjet = "";
			// The default follows the x.y.z form described on versionProjet.
			versionProjet = "0.0.0";
			// Every new project gets its own empty list, so projects never share a class
			// collection. The setter still accepts null, so code reading classesProjet cannot
			// assume it is non-null.
			classesProjet = new ArrayList();
			// This uses local time, not UTC, and is set once when the project is built.
			dateProjet = System.DateTime.Now;
			cnxProjet = new PELVIVANCnx();
            cheminSortie = "";
			}//Projet

        /// <summary>
        /// procédure de remise à zero de la structure de projet
        /// </summary>
        public void RAZProjet(Projet myProjet)
            {
            // nom du projet
            myProjet.nomProjet = "";
            // version du projet
            myProjet.versionProjet = "0.0.0";
            // collection de classes pour relationnel ou MVC
            myProjet.classesProjet = new ArrayList();
            // date de création
            myProjet.dateProjet = System.DateTime.Now;
            // class de paramétrisation des connexions SGBD
            myProjet.cnxProjet = new PELVIVANCnx();           
            // vide le chemin de sortie en mode post génération
            myProjet.cheminSortie = "";
            }//RAZProjet

		}//Projet
	}//namespace
