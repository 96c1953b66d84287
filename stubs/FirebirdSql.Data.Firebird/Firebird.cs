/*
 * Stand-in for the FirebirdSql.Data.Firebird provider (not served by any registry): the members
 * that DBManager and the code that CodeGenerator writes call, each handed on to
 * FirebirdSql.Data.FirebirdClient.
 */
using FournisseurDelegue;
using FirebirdSql.Data.FirebirdClient;

namespace FirebirdSql.Data.Firebird
{
	public class FbConnection : ConnexionDeleguee
	{
		public FbConnection(string strChaineConnexion) : base(FirebirdClientFactory.Instance, strChaineConnexion)
		{
		}
	}

	public class FbCommand : CommandeDeleguee
	{
		public FbCommand(string strRequete, FbConnection myConnexion) : base(strRequete, myConnexion)
		{
		}

		public FbDataReader ExecuteReader()
		{
			return new FbDataReader(this);
		}
	}

	public class FbDataAdapter : AdaptateurDelegue
	{
		public FbDataAdapter(string strRequete, FbConnection myConnexion) : base(strRequete, myConnexion)
		{
		}
	}

	public class FbDataReader : LecteurDelegue
	{
		internal FbDataReader(FbCommand myCommande) : base(myCommande)
		{
		}
	}
}
