/*
 * Gives one set of helpers per database engine (SQL Server, Access through OLE DB, MySQL, DB2,
 * PostgreSQL, Firebird). Each set can open a connection from a connection string, close it, run a
 * query into a DataTable, and list tables, columns or key information from that engine's catalog.
 * The query helpers fill a DataTable and then close the connection in a finally block, so every
 * listing call built on them leaves the connection closed and the caller must reopen it before the
 * next query. The SQL Server and DB2 open and close helpers replace any failure with a localized
 * message from ErrorManager; the other engines' helpers pass the original exception text on or let
 * it through. Table and field names placed into query text go through the two private escaping
 * helpers first.
 */
using System;
using System.Globalization;
using EvsaTec.Error;

using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;

using ByteFX.Data.MySqlClient;

using IBM.Data.DB2;

using Npgsql;

using FirebirdSql.Data.Firebird;

namespace EvsaTec.DataBase
{
	/// <summary>
	/// Description résumée de DBManager.
	/// </summary>
	public class DBManager
	{
        // Constructeur
                public DBManager()
		{	
		}
   
        #region "méthodes communes"

            /// <summary>
            /// Doubles each single quote so the value can sit between quotes in a SQL literal: a
            /// table name a'b becomes a''b, which the server reads back as a'b. A null value stays
            /// null. The DB2, PostgreSQL and Firebird name filters use it.
            /// </summary>
            private static string echapperChaineSQL(string valeur)
            {
                return valeur==null ? null : valeur.Replace("'","''");
            }

            /// <summary>
            /// Wraps a MySQL identifier in backquotes and doubles any backquote inside it, so
            /// my`tab becomes `my``tab` and stays one identifier even with spaces or reserved
            /// words. A null name stays null.
            /// </summary>
            private static string echapperIdentifiantMySql(string nomIdentifiant)
            {
                return nomIdentifiant==null ? null : "`" + nomIdentifiant.Replace("`","``") + "`";
            }

            /// <summary>
            /// Opens and returns a SQL Server connection, which the caller then owns and must
            /// close. Any failure, from a malformed string to an unreachable server, is replaced by
            /// the code "100" message in the thread's current culture. The original exception is
            /// not kept as an inner exception.
            /// </summary>
            public SqlConnection ouvreSQLConnexion(string strChaineConnexion)
            {
                try
                {
                    SqlConnection myConnexion;

                    myConnexion=new SqlConnection(strChaineConnexion);
                    myConnexion.Open();

                    return myConnexion;
                }
                catch
                {
                    throw new Exception(ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture,"100"));
                }
            }

            /// <summary>
            /// Closes only a connection whose State is Open, so a connection that is already closed
            /// is left alone and a second call does nothing. A null argument fails on the State
            /// read and comes out as the code "101" message, like any other failure.
            /// </summary>
            public void fermeSQLConnexion(SqlConnection mySqlConnection)
            {
                try
                {
                    if (mySqlConnection.State == ConnectionState.Open) 
                    {
                        mySqlConnection.Close();
                    }
                }
                catch
                {
                    throw new Exception(ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture,"101"));
                }
            }

            /// <summary>
            /// Runs strRequete through a SqlDataAdapter and returns the rows as the DataTable named
            /// "myTable", the only table in a fresh DataSet. The connection may be open or closed
            /// on entry, since Fill opens a closed connection itself; either way it is closed in
            /// the finally block. Failures are rethrown as a plain Exception whose message is the
            /// original's whole ToString, stack trace included, so catch blocks can no longer tell
            /// the original type.
            /// </summary>
            public DataTable renvoyerSQLDataTable(string strRequete,SqlConnection myConnexion)
            {
                string nomTable="myTable";

                try
                {
                    SqlDataAdapter myAdapter =new SqlDataAdapter(strRequete, myConnexion);
                    DataSet myDataSet =new DataSet();
           
                    //remplissage du dataset
                    myAdapter.Fill(myDataSet,nomTable);

                    return myDataSet.Tables[nomTable];
                }
                catch(Exception e)
                {
                    throw new Exception(e.ToString());
                }
                finally
                {
                    // Runs after both the return and the throw above, so the connection is closed
                    // before the caller sees either one. If closing fails, the code "101"
                    // exception thrown here replaces any exception already on its way out.
                    fermeSQLConnexion(myConnexion);
                }      
            }   

            /// <summary>
            /// sysobjects rows of type 'U' are the user tables, sorted by name; each row's id
            /// column is the value obtenirSQLChamps expects. Any failure, including one already
            /// wrapped by renvoyerSQLDataTable, is replaced by the generic code "200" message. The
            /// connection is closed on return.
            /// </summary>
            public DataTable obtenirSQLTables(SqlConnection myConnection)
            {
                try
                {
                    return renvoyerSQLDataTable("select * from sysobjects where type='U' order by name",myConnection);
                }
                catch
                {
                    throw new Exception(ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture,"200"));
                }
            }
            /// <summary>
            /// IDTable is a table's object id, taken from the id column of a row from
            /// obtenirSQLTables; as an int it is concatenated without quoting. An id that matches
            /// no table gives a DataTable with no rows rather than an error.
            /// </summary>
            public DataTable obtenirSQLChamps(int IDTable,SqlConnection myConnection)
            {
                try
                {
                    return renvoyerSQLDataTable("select * from syscolumns  WHERE (id="+IDTable+")",myConnection);
                }
                catch
                {
                    throw new Exception(ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture,"200"));
                }
                
            }

            /// <summary>
            /// Asks SQL Server through COLUMNPROPERTY whether the column is an identity column.
            /// Both names are sent as parameters, and a null name is sent as DBNull. The function
            /// returns 1 or 0, or NULL when the table or column is not found; NULL reads as an
            /// empty string here, so unknown names give false. The connection is opened if Closed
            /// and is closed in finally whatever its state on entry.
            /// </summary>
            public bool isChampSQLNumAuto(string nomTable,string stringNomChamp,SqlConnection myConnexion)
            {
                bool isCpt=false;
                
                if (myConnexion.State==ConnectionState.Closed)
                {
                    myConnexion.Open();
                }

                string StrSql="SELECT COLUMNPROPERTY(OBJECT_ID(@nomTable),@nomChamp,'IsIdentity') as isCpt";
     
                try
                {
                    SqlCommand myCommand=new SqlCommand(StrSql,myConnexion);
                    myCommand.Parameters.AddWithValue("@nomTable",(object)nomTable ?? DBNull.Value);
                    myCommand.Parameters.AddWithValue("@nomChamp",(object)stringNomChamp ?? DBNull.Value);
                    SqlDataReader myDataReader=myCommand.ExecuteReader();

                    // The SELECT has no FROM clause, so it always yields exactly one row, and the
                    // result of Read is not checked.
                    myDataReader.Read();
                    // Example: for an IDENTITY(1,1) column the value is 1 and ToString gives "1",
                    // so true; for an ordinary column it is 0, so false.
                    if (myDataReader["isCpt"].ToString()=="1")
                    {
                        isCpt=true;
                    }

                    myDataReader.Close();
                }
                catch(Exception e)
                {
                    throw new Exception(e.ToString());
                }
                finally
                {
                    myConnexion.Close();
                }

                return isCpt;                   
            }

            /// <summary>
            /// Joins TABLE_CONSTRAINTS to CONSTRAINT_COLUMN_USAGE by constraint name for the given
            /// table, keeps PRIMARY KEY constraints, then scans the key columns in C# for
            /// stringNomChamp. A two-column key (a, b) returns two rows, and either name gives
            /// true. The filter is on table name only, so same-named tables in other schemas add
            /// their key columns to the scan. The C# comparison is ordinal and case-sensitive, and
            /// the connection is closed in finally.
            /// </summary>
            public bool isChampSQLClefPrimaire(string nomTable,string stringNomChamp,SqlConnection myConnexion)
            {
                bool isClef=false;
                
                if (myConnexion.State==ConnectionState.Closed)
                {
                    myConnexion.Open();
                }

                string StrSql="select * from information_schema.TABLE_CONSTRAINTS,information_schema.CONSTRAINT_COLUMN_USAGE WHERE (information_schema.CONSTRAINT_COLUMN_USAGE.table_name=@nomTable) and (information_schema.TABLE_CONSTRAINTS.table_name=@nomTable) and (constraint_type='PRIMARY KEY') and (information_schema.TABLE_CONSTRAINTS.Constraint_Name=information_schema.CONSTRAINT_COLUMN_USAGE.Constraint_Name)";
     
                try
                {

                    SqlCommand myCommand=new SqlCommand(StrSql,myConnexion);
                    myCommand.Parameters.AddWithValue("@nomTable",(object)nomTable ?? DBNull.Value);
                    SqlDataReader myDataReader=myCommand.ExecuteReader();

                    // The loop does not stop at the first match; later rows never reset isClef to
                    // false.
                    while (myDataReader.Read())
                    {
                        if (myDataReader["COLUMN_NAME"].ToString()==stringNomChamp)
                        {
                            isClef=true;
                        }
                    }

                    myDataReader.Close();

                    return isClef;
                }
                catch(Exception e)
                {
                    throw new Exception(e.ToString());
                }
                finally
                {
                    myConnexion.Close();
                }    
            }
            #endregion

        #region "Méthodes spécifiques à Access"
            
            /// <summary>
            /// Passes cheminBase unchanged to OleDbConnection, so it must be a complete OLE DB
            /// connection string with its provider. The connection is opened and returned open.
            /// Failures are rethrown keeping only the original message.
            /// </summary>
            public OleDbConnection ouvreAccessConnexion(string cheminBase)
            {
                try
                {
                    OleDbConnection accessCnx;

                    accessCnx=new OleDbConnection(cheminBase);
                    accessCnx.Open();

                    return accessCnx;
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);	
                }            
            }            
            /// <summary>
            /// Follows the same rule as fermeSQLConnexion, closing only an Open connection. Errors
            /// keep only their message.
            /// </summary>
            public void fermeAcessConnexion(OleDbConnection myConnexion)
            {
                try
                {
                    if (myConnexion.State==ConnectionState.Open) 
                     {
                        myConnexion.Close();
                     }
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);	
                }
            }
            /// <summary>
            /// Follows the same fill-then-close pattern as renvoyerSQLDataTable over OLE DB. The
            /// result is the single "myTable" table, the connection is closed in finally, and
            /// errors carry the original's full ToString text.
            /// </summary>
            public DataTable renvoyerAccessDataTable(string strRequete, OleDbConnection myConnexion)
            {
                string nomTable="myTable";

                try
                {
                    OleDbDataAdapter myAdapter =new OleDbDataAdapter(strRequete, myConnexion);
                    DataSet myDataSet =new DataSet();
           
                    //remplissage du dataset
                    myAdapter.Fill(myDataSet,nomTable);


                    return myDataSet.Tables[nomTable];
                }
                catch(Exception e)
                {
                    throw new Exception(e.ToString());
                }
                finally
                {
                    fermeAcessConnexion(myConnexion);
                }      
            }          
            /// <summary>
            /// Reads the OLE DB Tables schema rowset, whose restrictions are catalog, schema, table
            /// name and table type; "TABLE" keeps ordinary tables and drops views and system
            /// tables. Unlike the query helpers, it needs a connection that is already open and
            /// leaves it open.
            /// </summary>
            public DataTable obtenirAccessTables(OleDbConnection myConnection)
            {

                return myConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
            }
            /// <summary>
            /// Columns restrictions are catalog, schema, table and column, and only the table is
            /// set. So one row comes back per column of nomTable, and a null nomTable returns the
            /// columns of every table. The connection is left open.
            /// </summary>
            public DataTable obtenirAccessChamps(OleDbConnection myConnection,string nomTable)
            {

                object[] restrictionValues = { null, null, nomTable, null };
                return myConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, restrictionValues);
            }
            /// <summary>
            /// Primary_Keys restrictions are catalog, schema and table, giving one row per key
            /// column. Errors are rethrown with the full ToString text, and the connection is left
            /// open.
            /// </summary>
            public DataTable obtenirClefPrimaires(OleDbConnection myConnection,string nomTable)
            {
                try
                {
                    return myConnection.GetOleDbSchemaTable(OleDbSchemaGuid.Primary_Keys,new object[] { null, null, nomTable });
                }
                catch(Exception e)
                {
                    throw new Exception(e.ToString());    
                }
            }

        #endregion
   
        #region "méthodes spécifiques à Mysql"

            /// <summary>
            /// Methode permettant d'ouvrir une connexion
            /// </summary>
            /// <param name="myChaine">Chaine de connexion à la base (ip serveur, login, mot de passe etc..)</param>
            /// <history>
            ///     23/07/2004 ouverture de la connexion
            /// </history>
            public MySqlConnection ouvreMySqlConnexion(string myChaine)
            {
                // On success the connection is returned open for the caller to close. Any failure
                // is rethrown as a plain Exception carrying only the original message.
                try
                {
                    MySqlConnection myConnexion;

                    myConnexion=new MySqlConnection(myChaine);
                    myConnexion.Open();

                    return myConnexion;
                    }
                catch(Exception e)
                {
                    throw new Exception(e.Message);	
                }
            }

            /// <summary>
            /// Has no try block, unlike the other close helpers. A failure from Close, or a null
            /// argument, reaches the caller as the original exception.
            /// </summary>
            public void fermeMySqlConnexion(MySqlConnection myConnexion)
            {
                if (myConnexion.State==ConnectionState.Open) 
                {
                    myConnexion.Close();
                }
            }
            /// <summary>
            /// Follows the same fill-then-close pattern as renvoyerSQLDataTable, over the MySQL
            /// adapter.
            /// </summary>
            public DataTable renvoyerMySqlDataTable(string strRequete, MySqlConnection myConnexion)
            {
                string nomTable="myTable";

                try
                {
                    MySqlDataAdapter myAdapter =new MySqlDataAdapter(strRequete, myConnexion);
                    DataSet myDataSet =new DataSet();
           
                    //remplissage du dataset
                    myAdapter.Fill(myDataSet,nomTable);


                    return myDataSet.Tables[nomTable];
                }
                catch(Exception e)
                {
                    throw new Exception(e.ToString());
                }
                finally
                {
                    fermeMySqlConnexion(myConnexion);
                }      
            }          
            /// <summary>
            /// SHOW TABLES returns a single column with the table names of the connection's current
            /// database. The caller's message is the full ToString of the first error, because
            /// renvoyerMySqlDataTable has already wrapped it before this catch keeps only Message.
            /// </summary>
            public DataTable obtenirMySqlTables(MySqlConnection myConnection)
            {
                try
                {
                    return renvoyerMySqlDataTable("SHOW TABLES",myConnection);
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);	
                }
            }
            public DataTable ontenirMySqlChamps(MySqlConnection myConnection,string nomTable)
            {
                try
                {
                    // The name is quoted as an identifier rather than a string literal, because
                    // SHOW COLUMNS IN takes a table name: order items becomes `order items`. One
                    // row comes back per column.
                    return renvoyerMySqlDataTable("SHOW COLUMNS IN " + echapperIdentifiantMySql(nomTable),myConnection);
                }
                catch( Exception e)
                {
                    throw new Exception(e.Message);
                }
            
            }
        #endregion

        #region "méthodes spécifiques à DB2"
            
            /// <summary>
            /// Works like ouvreSQLConnexion, but any failure becomes the code "104" message.
            /// </summary>
            public DB2Connection ouvreDB2Connection(string strChaineConnexion)
            {
                try
                {
                    DB2Connection myConnexion;

                    myConnexion=new DB2Connection(strChaineConnexion);
                    myConnexion.Open();

                    return myConnexion;
                }
                catch
                {
                    throw new Exception(ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture,"104"));
                }
            }
            /// <summary>
            /// Closes only an Open connection. Any failure, including a null argument, becomes the
            /// code "105" message.
            /// </summary>
            public void fermeDB2Connexion(DB2Connection myDB2Connection)
            {
                try
                {
                    if (myDB2Connection.State == ConnectionState.Open) 
                    {
                        myDB2Connection.Close();
                    }
                }
                catch
                {
                    throw new Exception(ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture,"105"));
                }
            }
            /// <summary>
            /// Same fill-then-close pattern. A close failure in the finally block throws the code
            /// "105" message, which replaces any query error already being thrown.
            /// </summary>
            public DataTable renvoyerDB2DataTable(string strRequete,DB2Connection myConnexion)
            {
                string nomTable="myTable";

                try
                {
                    DB2DataAdapter myAdapter =new DB2DataAdapter(strRequete, myConnexion);
                    DataSet myDataSet =new DataSet();
           
                    //remplissage du dataset
                    myAdapter.Fill(myDataSet,nomTable);


                    return myDataSet.Tables[nomTable];
                }
                catch(Exception e)
                {
                    throw new Exception(e.ToString());
                }
                finally
                {
                    fermeDB2Connexion(myConnexion);
                }      
            }   

            public DataTable obtenirDB2Tables(DB2Connection myConnection)
            {
                try
                {
                    // Keeps SYSIBM.SYSTABLES rows except those created under SYSIBM, SYSCAT and
                    // SYSSTAT, sorted by NAME. The trailing semicolon is sent as part of the
                    // command text.
                    return renvoyerDB2DataTable("SELECT * FROM SYSIBM.SYSTABLES  WHERE (CREATOR <> 'SYSIBM')  AND (CREATOR <> 'SYSCAT') AND (CREATOR <> 'SYSSTAT') ORDER BY NAME;",myConnection);
                }
                catch(Exception e)
                {
                    throw new Exception(e.Message);	
                }
            }

            public DataTable obtenirDB2Champs(DB2Connection myConnection,string nomTable)
            {
                try
                {
                    // TBNAME is matched against the escaped name with no creator filter, so the
                    // columns of same-named tables under different creators all come back.
                    return renvoyerDB2DataTable("SELECT * FROM SYSIBM.SYSCOLUMNS WHERE (TBNAME='"+ echapperChaineSQL(nomTable) + "');",myConnection);
                }
                catch(Exception e)
                {
                    throw new Exception(e.Message);	
                }
            }

        #endregion

        #region "méthodes spécifiques à POSTGRESQL"

            /// <summary>
            /// méthode d'ouverture de connexion NpgSQL
            /// </summary>
            /// <param name="strChaineConnexion">Chaine de connexion à la base (ip serveur, login, mot de passe etc..)</param>
            /// <history>
            ///     23/07/2004 ouverture de la connexion
            /// </history>
            public NpgsqlConnection ouvrePostgreSQLConnection(string strChaineConnexion)
            {
                // Any failure is rethrown keeping only the original message; on success the caller
                // owns the open connection.
                try
                {
                    NpgsqlConnection myConnection;
                    myConnection=new NpgsqlConnection(strChaineConnexion);
                    myConnection.Open();  
                    return myConnection;  
                }
                catch(Exception e)
                {
                    throw new Exception(e.Message);
                }
            }
            /// <summary>
            /// Closes only an Open connection. Failures are rethrown with their full ToString text.
            /// </summary>
            public void fermePostgreSQLConnexion(NpgsqlConnection myConnection)
            {
                try
                {
                    if (myConnection.State == ConnectionState.Open) 
                    {
                        myConnection.Close();
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(e.ToString());
                }
            }
            /// <summary>
            /// Same fill-then-close pattern as the other engines, over the Npgsql adapter.
            /// </summary>
            public DataTable renvoyerPostgreSQLDataTable(string strRequete,NpgsqlConnection myConnexion)
            {
                string nomTable="myTable";

                try
                {
                    NpgsqlDataAdapter myAdapter =new NpgsqlDataAdapter(strRequete, myConnexion);
                    DataSet myDataSet =new DataSet();
           
                    //remplissage du dataset
                    myAdapter.Fill(myDataSet,nomTable);


                    return myDataSet.Tables[nomTable];
                }
                catch(Exception e)
                {
                    throw new Exception(e.ToString());
                }
                finally
                {
                    fermePostgreSQLConnexion(myConnexion);
                }      
            }  
            public DataTable obtenirPostgreSQLTables(NpgsqlConnection myConnection)
            {
                try
                {
                    // Only the public schema is listed, sorted by table name. This view also lists
                    // views, which are told apart by table_type.
                    return renvoyerPostgreSQLDataTable("select * from information_schema.tables where (table_schema='public') order by table_name",myConnection);
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);	
                }
            }
            public DataTable obtenirPostgreSQLChamps(NpgsqlConnection myConnection,string nomTable)
            {
                try
                {
                    // ordering by ordinal_position returns the columns in the order they are
                    // defined in the table.
                    return renvoyerPostgreSQLDataTable("select * from information_schema.columns where (table_schema='public') and (table_name='" + echapperChaineSQL(nomTable) + "') order by ordinal_position",myConnection);
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);	
                }
            }
            /// <summary>
            /// constraint_column_usage lists columns of every constraint type, so its rows are joined
            /// to table_constraints by constraint and table name and only PRIMARY KEY ones are kept.
            /// </summary>
            public bool isChampPostgreSQLPrimaryKey(NpgsqlConnection myConnection,string nomChamp,string nomTable)
            {
                bool isPrimaryKey=false;

                try
                {                
                    DataTable tableTemp;
                    
                    tableTemp=renvoyerPostgreSQLDataTable("select * from information_schema.constraint_column_usage C,information_schema.table_constraints T where (C.table_name='" + echapperChaineSQL(nomTable) + "') and (T.table_name=C.table_name) and (T.constraint_name=C.constraint_name) and (T.constraint_type='PRIMARY KEY')",myConnection); 

                    // The C# comparison is case-sensitive against names as stored, and PostgreSQL
                    // stores unquoted identifiers in lower case, so "ID" does not match a column
                    // created as id. The loop keeps scanning after a match.
                    foreach(DataRow drTemp in tableTemp.Rows)
                    {
                        if (nomChamp==drTemp["column_name"].ToString())
                        {
                            isPrimaryKey=true;
                        }
                    }
                                    
                    return isPrimaryKey;
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);	
                }
            }
        #endregion
        
        #region "methodes spécifiques à FireBird"
            /// <summary>
            /// Any failure is rethrown keeping only the original message; on success the caller
            /// owns the open connection.
            /// </summary>
            public FbConnection ouvreFbConnection(string strChaineConnexion)
            {
                try
                {
                    FbConnection myConnection;
                    myConnection=new FbConnection(strChaineConnexion);
                    myConnection.Open();  
                    return myConnection;  
                }
                catch(Exception e)
                {
                    throw new Exception(e.Message);
                }
            }
            /// <summary>
            /// Closes only an Open connection. Failures are rethrown with their full ToString text.
            /// </summary>
            public void fermeFirebirdConnexion(FbConnection myConnection)
            {
                try
                {
                    if (myConnection.State == ConnectionState.Open) 
                    {
                        myConnection.Close();
                    }
                }
                catch (Exception e)
                {
                    throw new Exception(e.ToString());
                }
            }
            /// <summary>
            /// Same fill-then-close pattern as the other engines, over the Firebird adapter.
            /// </summary>
            public DataTable renvoyerFirebirdDataTable(string strRequete,FbConnection myConnexion)
            {
                string nomTable="myTable";

                try
                {
                    FbDataAdapter myAdapter =new FbDataAdapter(strRequete, myConnexion);
                    DataSet myDataSet =new DataSet();
           
                    //remplissage du dataset
                    myAdapter.Fill(myDataSet,nomTable);


                    return myDataSet.Tables[nomTable];
                }
                catch(Exception e)
                {
                    throw new Exception(e.ToString());
                }
                finally
                {
                    fermeFirebirdConnexion(myConnexion);
                }      
            }  
            public DataTable obtenirFirebirdTables(FbConnection myConnection)
            {
                try
                {
                    // rdb$system_flag=0 keeps user-defined relations, views included, sorted by
                    // rdb$relation_name.
                    return renvoyerFirebirdDataTable("select * from rdb$relations where (rdb$system_flag=0) order by rdb$relation_name",myConnection);
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);	
                }
            }

            public DataTable obtenirFirebirdChamps(FbConnection myConnection,string nomTable)
            {
                try
                {
                    // Each relation field is joined to its domain row in rdb$fields through
                    // rdb$field_source, so every column row also carries its type information.
                    // System fields are excluded.
                    return renvoyerFirebirdDataTable("select * from rdb$relation_fields R,rdb$fields F where R.rdb$field_source = F.rdb$field_name  and (R.rdb$relation_name='" + echapperChaineSQL(nomTable) + "') and (R.rdb$system_flag=0)",myConnection);
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);	
                }
            }

            /// <summary>
            /// The column's primary key index segments are read with the table that each index
            /// belongs to; only the given table's count. The 'RDB$PRIMARY%' pattern matches the
            /// names Firebird generates for primary key indexes.
            /// </summary>
            public bool isChampFirebirdPrimaryKey(FbConnection myConnection,string nomChamp,string nomTable)
            {
                bool isPrimaryKey=false;

                try
                {                
                    DataTable tableTemp;
                    // The field is filtered in SQL and the table in C# below, so every primary key
                    // index containing a field of that name, in any table, is read first.
                    tableTemp=renvoyerFirebirdDataTable("select S.*,I.rdb$relation_name from rdb$index_segments S,rdb$indices I where (S.rdb$index_name=I.rdb$index_name) and (S.rdb$field_name='" + echapperChaineSQL(nomChamp) + "') and (S.rdb$index_name like 'RDB$PRIMARY%')",myConnection);

                    // The comparison is case-sensitive after trimming, and a match does not end
                    // the loop.
                    foreach(DataRow drTemp in tableTemp.Rows)
                    {
                        // rdb$relation_name is a padded CHAR column.
                        if (nomTable==drTemp["RDB$RELATION_NAME"].ToString().Trim())
                        {
                            isPrimaryKey=true;
                        }
                    }        
                
                    return isPrimaryKey;
                }
                catch (Exception e)
                {
                    throw new Exception(e.Message);	
                }           
            }
        #endregion
    }
}
