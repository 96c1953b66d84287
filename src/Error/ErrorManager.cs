/*
 * Maps an error code and a culture to message text in French or English. The outer switch picks
 * the code, and the inner one picks the language from the culture's two-letter ISO name. DBManager
 * uses codes 100, 101, 104, 105 and 200, and FileManager uses 102, each passing
 * CultureInfo.CurrentCulture. Every message starts with its own code, so the code stays visible to
 * whoever reads the text.
 */
using System; 

namespace EvsaTec.Error
{
	/// <summary>
	/// Description résumée de ErrorManager.
	/// </summary>
	public class ErrorManager
	{
		public ErrorManager()
		{
		}

        /// <summary>
        /// Méthode publique, renvoyant un message d'erreur en fonction d'un code et d'une langue
        /// </summary>
        /// <param name="myCulture">Informations concernant le client (langues des messages d'erreur)</param>
        /// <param name="myErrorCode">code de l'erreur</param>
        /// <returns>String. Renvoi un message d'erreur</returns>
        public static string getErrorMessage(System.Globalization.CultureInfo myCulture,string myErrorCode)
        {
            // This initial value is returned whenever no case matches. An unknown code, a null
            // code, or any language other than "fr" and "en" all return this empty string without
            // an error. Example: code "100" under de-DE gives "de", which matches neither inner
            // case.
            string strMsgError="";

            // Codes are compared as exact, case-sensitive strings, so "a100" or " 100" match
            // nothing. myCulture is read only inside a matched case, so a null culture throws
            // NullReferenceException only for a known code.
            switch (myErrorCode)
            {
                case "999":
                    // TwoLetterISOLanguageName drops the region, so fr-FR and fr-CA both give
                    // "fr", and en-US and en-GB both give "en". Each variant therefore gets the
                    // same text.
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="999 - Message d'erreur de test";
                            break;
                        case ("en"):
                            strMsgError="999 - Test Error Message";
                            break;
                    }
                    break;
                case "A100":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="A100 - Probleme lors de l'appel du gestionnaire de configuration";
                            break;
                        case("en"):
                            strMsgError="A100 - Configuration Error";
                            break;
                    }
                    break;
                // Thrown by ouvreSQLConnexion for any failure to open: under fr-FR the caller sees
                // the French MSSQL connection text, and under en-US the English one.
                case "100":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="100 - Connexion impossible au serveur MSSQL";
                            break;
                        case ("en"):
                            strMsgError="100 - MSSQL Connection Error";
                            break;
                    }
                    break;
                case "101":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="101 - Fermeture impossible de la connexion MSSQL";
                            break;
                        case("en"):
                            strMsgError="101 - MSSQL Connection Close Error";
                            break;
                    }
                    break;
                // FileManager throws this code for every failure while reading its XML file or
                // opening the connection named in it. That is why the text points at both the file
                // and the server.
                case "102":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="102 - Impossible d'obtenir une connexion. Vérifier le fichier XML et le serveur SQL";
                            break;
                        case ("en"):
                            strMsgError="102 - Connection failed. Verify your XML configuration file and your server";
                            break;
                    }
                    break;
                // Codes 104 and 105 are the DB2 open and close failures, thrown by
                // ouvreDB2Connection and fermeDB2Connexion.
                case "104":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="104 - Impossible d'obtenir une connexion au serveur DB2";
                            break;
                        case ("en"):
                            strMsgError="104 - DB2 Connection failed";
                            break;
                    }
                    break;
                case "105":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="105 - Fermeture impossible de la connexion DB2";
                            break;
                        case ("en"):
                            strMsgError="105 - Error closing DB2 Connection";
                            break;
                    }
                    break;
                case "106":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="106 - Impossible d'obtenir une connexion au serveur PostgreSQL";
                            break;
                        case ("en"):
                            strMsgError="106 - PostgreSQL Connection failed";
                            break;
                    }
                    break;
                case "107":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="107 - Fermeture impossible de la connexion PostgreSQL";
                            break;
                        case ("en"):
                            strMsgError="107 - Error closing PostgreSQL Connection";
                            break;
                    }
                    break;
                // Thrown by obtenirSQLTables and obtenirSQLChamps, whatever the underlying query
                // error was.
                case "200":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="200 - Erreur de requete SQL";
                            break;
                        case ("en"):
                            strMsgError="200 - SQL Request Error";
                            break;
                    }
                    break;
                case "300":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="300 - Erreur de traitement interne";
                            break;
                        case ("en"):
                            strMsgError="300 - Internal Application Error";
                            break;
                    }
                    break;
                case "A102":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="A102 - Impossible d'ouvrir cette connexion";
                            break;
                        case("en"):
                            strMsgError="A102 - Connexion failed";
                            break;
                    }
                    break;
                case "400":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="400 - Impossible d'enregistrer cette connexion";
                            break;
                        case("en"):
                            strMsgError="400 - Save connexion Failed";
                            break;
                    }
                    break;
                case "103":
                    switch (myCulture.TwoLetterISOLanguageName)
                    {
                        case ("fr"):
                            strMsgError="103 - Impossible de récuperer les tables de la base active";
                            break;
                        case("en"):
                            strMsgError="103 - Cannot get Tables from active DataBase";
                            break;
                    }
                    break;
            }

            return strMsgError;
        }
    }
}
