/*
 * Stand-in code, not the real providers: the part shared by the provider stand-ins of stubs/
 * (ByteFX.Data.MySqlClient, IBM.Data.DB2, FirebirdSql.Data.Firebird). Each of their classes hands
 * its calls on to the connection, command, adapter and reader of a real ADO.NET provider, made by
 * the DbProviderFactory that the stand-in's connection names.
 */
using System.Data;
using System.Data.Common;

namespace FournisseurDelegue
{
	/// <summary>
	/// Connexion qui passe Open, Close et State à la connexion du fournisseur réel.
	/// </summary>
	public abstract class ConnexionDeleguee
	{
		internal readonly DbProviderFactory myFabrique;
		internal readonly DbConnection myConnexion;

		protected ConnexionDeleguee(DbProviderFactory myFabrique, string strChaineConnexion)
		{
			this.myFabrique = myFabrique;
			myConnexion = myFabrique.CreateConnection();
			myConnexion.ConnectionString = strChaineConnexion;
		}

		public ConnectionState State
		{
			get
			{
				return myConnexion.State;
			}
		}

		public void Open()
		{
			myConnexion.Open();
		}

		public void Close()
		{
			myConnexion.Close();
		}

		/// <summary>
		/// Adapte une commande au dialecte du fournisseur réel juste avant qu'elle ne s'exécute.
		/// </summary>
		protected internal virtual void prepareCommande(DbCommand myCommande)
		{
		}
	}

	/// <summary>
	/// Commande qui passe ses appels à la commande du fournisseur réel.
	/// </summary>
	public abstract class CommandeDeleguee : IDbCommand
	{
		private readonly DbCommand myCommande;
		private readonly ConnexionDeleguee myConnexion;

		protected CommandeDeleguee(string strRequete, ConnexionDeleguee myConnexion)
		{
			this.myConnexion = myConnexion;
			myCommande = myConnexion.myConnexion.CreateCommand();
			myCommande.CommandText = strRequete;
		}

		public int ExecuteNonQuery()
		{
			myConnexion.prepareCommande(myCommande);
			return myCommande.ExecuteNonQuery();
		}

		internal DbDataReader executeLecteur()
		{
			myConnexion.prepareCommande(myCommande);
			return myCommande.ExecuteReader();
		}

		private IDbCommand commande
		{
			get
			{
				return myCommande;
			}
		}

		string IDbCommand.CommandText { get => commande.CommandText; set => commande.CommandText = value; }
		int IDbCommand.CommandTimeout { get => commande.CommandTimeout; set => commande.CommandTimeout = value; }
		CommandType IDbCommand.CommandType { get => commande.CommandType; set => commande.CommandType = value; }
		IDbConnection IDbCommand.Connection { get => commande.Connection; set => commande.Connection = value; }
		IDataParameterCollection IDbCommand.Parameters => commande.Parameters;
		IDbTransaction IDbCommand.Transaction { get => commande.Transaction; set => commande.Transaction = value; }
		UpdateRowSource IDbCommand.UpdatedRowSource { get => commande.UpdatedRowSource; set => commande.UpdatedRowSource = value; }
		void IDbCommand.Cancel() => commande.Cancel();
		IDbDataParameter IDbCommand.CreateParameter() => commande.CreateParameter();
		IDataReader IDbCommand.ExecuteReader() => executeLecteur();
		IDataReader IDbCommand.ExecuteReader(CommandBehavior behavior)
		{
			myConnexion.prepareCommande(myCommande);
			return commande.ExecuteReader(behavior);
		}
		object IDbCommand.ExecuteScalar()
		{
			myConnexion.prepareCommande(myCommande);
			return commande.ExecuteScalar();
		}
		void IDbCommand.Prepare() => commande.Prepare();
		void System.IDisposable.Dispose() => commande.Dispose();
	}

	/// <summary>
	/// Adaptateur qui remplit un DataSet par l'adaptateur du fournisseur réel.
	/// </summary>
	public abstract class AdaptateurDelegue
	{
		private readonly DbDataAdapter myAdaptateur;
		private readonly ConnexionDeleguee myConnexion;

		protected AdaptateurDelegue(string strRequete, ConnexionDeleguee myConnexion)
		{
			this.myConnexion = myConnexion;
			myAdaptateur = myConnexion.myFabrique.CreateDataAdapter();
			myAdaptateur.SelectCommand = myConnexion.myConnexion.CreateCommand();
			myAdaptateur.SelectCommand.CommandText = strRequete;
		}

		public int Fill(DataSet myDataSet, string nomTable)
		{
			myConnexion.prepareCommande(myAdaptateur.SelectCommand);
			return myAdaptateur.Fill(myDataSet, nomTable);
		}
	}

	/// <summary>
	/// Lecteur qui lit les lignes du lecteur du fournisseur réel.
	/// </summary>
	public abstract class LecteurDelegue
	{
		private readonly DbDataReader myLecteur;

		protected LecteurDelegue(CommandeDeleguee myCommande)
		{
			myLecteur = myCommande.executeLecteur();
		}

		public object this[int i]
		{
			get
			{
				return myLecteur[i];
			}
		}

		public bool Read()
		{
			return myLecteur.Read();
		}
	}
}
