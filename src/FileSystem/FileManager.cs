/*
 * Reads settings from an XML file. Each method loads the whole file named by its argument, takes
 * the first element with a given tag and returns the value of that element's first child node. Any
 * failure, whether a missing file, bad XML, an absent tag or an empty element, is replaced by the
 * code "102" message from ErrorManager. obtenirSQLConnectionFromXMLFile also passes the connection
 * string it reads to DBManager and returns an open SQL Server connection.
 */
using System;
using System.IO;
using System.Globalization;
using System.Xml;

using System.Data.SqlClient;
using EvsaTec.DataBase;
using EvsaTec.Error;

namespace EvsaTec.FileSystem
{
	/// <summary>
	/// Description résumée de FileManager.
	/// </summary>
	public class FileManager
	{
        private string _nomFichier;
        public string nomFichier
        {
            get
            {
                return _nomFichier;
            }
            set
            {
                _nomFichier=value; 
            }
        }

        public FileManager()
        {
        }

        public string obtenirTypeBaseDeDonnees(string myFileName)
        {
            try
            {
                XmlDocument xdTemp=new XmlDocument();
                // DTDs and other external resources referenced by the file are not fetched while
                // it loads.
                xdTemp.XmlResolver=null;
                // FileMode.Open requires the file to exist. The file is only read, so a read-only
                // one opens too, and the stream is closed once parsed, even on a parse error.
                using (FileStream ousTemp=new FileStream(myFileName,FileMode.Open,FileAccess.Read))
                {
                    xdTemp.Load(ousTemp);
                }

                XmlNodeList xnlNode=xdTemp.GetElementsByTagName("ServerType");
                // GetElementsByTagName matches the exact, case-sensitive name anywhere in the
                // document, and only the first match in document order is used. An absent or empty
                // element throws here and ends in the catch. Example: <ServerType> X </ServerType>
                // returns " X ", spaces included.
                string typeServeur=xnlNode[0].ChildNodes[0].Value.ToString();

                return typeServeur;  
            }     
            catch
            {
                // The bare catch drops the original exception, so callers get only the localized
                // text.
                throw new Exception(Error.ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture,"102"));
            }

        }
        public string obtenirChaineConnexion(string myFileName)
        {
            try
            {
                XmlDocument xdTemp=new XmlDocument();
                xdTemp.XmlResolver=null;
                using (FileStream ousTemp=new FileStream(myFileName,FileMode.Open,FileAccess.Read))
                {
                    xdTemp.Load(ousTemp);
                }

                XmlNodeList xnlNode=xdTemp.GetElementsByTagName("cnxAction");
                // cnxAction holds the connection string that obtenirSQLConnectionFromXMLFile also
                // opens.
                string chaineConnexion=xnlNode[0].ChildNodes[0].Value.ToString();

                return chaineConnexion;  
            }     
            catch
            {
                throw new Exception(Error.ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture,"102"));
            }

        }
        public string obtenirNomProjet(string myFileName)
        {
            try
            {
                XmlDocument xdTemp=new XmlDocument();
                xdTemp.XmlResolver=null;
                using (FileStream ousTemp=new FileStream(myFileName,FileMode.Open,FileAccess.Read))
                {
                    xdTemp.Load(ousTemp);
                }

                XmlNodeList xnlNode=xdTemp.GetElementsByTagName("Project");
                string nomProjet=xnlNode[0].ChildNodes[0].Value.ToString();

                return nomProjet;  
            }     
            catch
            {
                throw new Exception(Error.ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture,"102"));
            }

        }
        public string obtenirCheminSortieProjet(string myFileName)
        {
            try
            {
                XmlDocument xdTemp=new XmlDocument();
                xdTemp.XmlResolver=null;
                using (FileStream ousTemp=new FileStream(myFileName,FileMode.Open,FileAccess.Read))
                {
                    xdTemp.Load(ousTemp);
                }

                XmlNodeList xnlNode=xdTemp.GetElementsByTagName("fileOut");
                string cheminSortie=xnlNode[0].ChildNodes[0].Value.ToString();

                return cheminSortie;  
            }     
            catch
            {
                throw new Exception(Error.ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture,"102"));
            }

        }
        /// <summary>
        /// Reads cnxAction as obtenirChaineConnexion does and opens it with
        /// DBManager.ouvreSQLConnexion. The connection comes back open, and the caller must close
        /// it or pass it to a DBManager query helper, which closes it. A connection failure's code
        /// "100" message is replaced here by the code "102" one.
        /// </summary>
        public SqlConnection obtenirSQLConnectionFromXMLFile(string myFileName)
        {
            try
            {
                XmlDocument xdTemp=new XmlDocument();
                xdTemp.XmlResolver=null;
                using (FileStream ousTemp=new FileStream(myFileName,FileMode.Open,FileAccess.Read))
                {
                    xdTemp.Load(ousTemp);
                }

                XmlNodeList xnlNode=xdTemp.GetElementsByTagName("cnxAction");
                string chaineConnexion=xnlNode[0].ChildNodes[0].Value.ToString();

                DBManager myDB=new DBManager();
                return myDB.ouvreSQLConnexion(chaineConnexion);  
            }     
            catch
            {
                throw new Exception(Error.ErrorManager.getErrorMessage(System.Globalization.CultureInfo.CurrentCulture,"102"));
            }

        }
    }
}
