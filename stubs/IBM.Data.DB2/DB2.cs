/*
 * Stand-in for the IBM.Data.DB2 provider: no DB2 server can be had here, so the members that
 * DBManager and the code that CodeGenerator writes call are handed on to Npgsql, on a PostgreSQL
 * database that holds the SYSIBM catalog views of sysibm.sql. The connection string is Npgsql's.
 */
using System.Data.Common;
using System.Text;
using FournisseurDelegue;
using Npgsql;

namespace IBM.Data.DB2
{
	public class DB2Connection : ConnexionDeleguee
	{
		public DB2Connection(string strChaineConnexion) : base(NpgsqlFactory.Instance, strChaineConnexion)
		{
		}

		/// <summary>
		/// DB2 lie ses marqueurs ? aux paramètres dans l'ordre de leur ajout : chacun devient $1, $2...
		/// hors des chaînes, et les paramètres perdent leur nom, comme PostgreSQL le demande.
		/// </summary>
		protected override void prepareCommande(DbCommand myCommande)
		{
			StringBuilder myRequete = new StringBuilder();
			bool dansChaine = false;
			int numeroMarqueur = 0;
			foreach (char caractere in myCommande.CommandText)
			{
				if (caractere == '\'')
				{
					dansChaine = !dansChaine;
				}
				if (caractere == '?' && !dansChaine)
				{
					myRequete.Append('$').Append(++numeroMarqueur);
				}
				else
				{
					myRequete.Append(caractere);
				}
			}
			myCommande.CommandText = myRequete.ToString();
			foreach (DbParameter myParametre in myCommande.Parameters)
			{
				myParametre.ParameterName = "";
			}
		}
	}

	public class DB2Command : CommandeDeleguee
	{
		public DB2Command(string strRequete, DB2Connection myConnexion) : base(strRequete, myConnexion)
		{
		}

		public DB2DataReader ExecuteReader()
		{
			return new DB2DataReader(this);
		}
	}

	public class DB2DataAdapter : AdaptateurDelegue
	{
		public DB2DataAdapter(string strRequete, DB2Connection myConnexion) : base(strRequete, myConnexion)
		{
		}
	}

	public class DB2DataReader : LecteurDelegue
	{
		internal DB2DataReader(DB2Command myCommande) : base(myCommande)
		{
		}
	}
}
