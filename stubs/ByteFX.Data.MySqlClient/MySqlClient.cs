/*
 * Stand-in for the ByteFX.Data.MySqlClient provider (not served by any registry): the members that
 * DBManager and the code that CodeGenerator writes call, each handed on to MySqlConnector.
 */
using FournisseurDelegue;
using MySqlConnector;

namespace ByteFX.Data.MySqlClient
{
	public class MySqlConnection : ConnexionDeleguee
	{
		public MySqlConnection(string strChaineConnexion) : base(MySqlConnectorFactory.Instance, strChaineConnexion)
		{
		}
	}

	public class MySqlCommand : CommandeDeleguee
	{
		public MySqlCommand(string strRequete, MySqlConnection myConnexion) : base(strRequete, myConnexion)
		{
		}

		public MySqlDataReader ExecuteReader()
		{
			return new MySqlDataReader(this);
		}
	}

	public class MySqlDataAdapter : AdaptateurDelegue
	{
		public MySqlDataAdapter(string strRequete, MySqlConnection myConnexion) : base(strRequete, myConnexion)
		{
		}
	}

	public class MySqlDataReader : LecteurDelegue
	{
		internal MySqlDataReader(MySqlCommand myCommande) : base(myCommande)
		{
		}
	}
}
