/*
 * Checks ConfigManager's version and its list of supported servers, and ErrorManager's messages
 * chosen by the culture's language.
 */
using System.Globalization;
using System.Linq;
using EvsaTec.Configuration;
using EvsaTec.DataBase;
using EvsaTec.Error;
using Xunit;

namespace EvsaTec.Tests
{
	/// <summary>
	/// The supported servers with the program's version, and the error messages.
	/// </summary>
	public class ConfigurationTests
	{
		[Fact]
		public void ListsTheSupportedServersAndTheVersion()
		{
			ConfigManager myConfig = new ConfigManager();

			Assert.Equal("0.0.1", myConfig.version);
			// Ids run 1 to 6 in this order, each followed by name and version. MS Access and MySql
			// have no version text, which leaves a trailing space.
			Assert.Equal(new[] { "1 MS SQL Server 2000", "2 MS Access ", "3 MySql ", "4 DB2 8.1", "5 PostgreSQL 7.5", "6 Firebird 1.5" },
				myConfig.unableDataBases.Cast<DatabaseType>().Select(d => d.Id + " " + d.Name + " " + d.Version));
			// Each ConfigManager builds its own list.
			Assert.NotSame(myConfig.unableDataBases, new ConfigManager().unableDataBases);
		}

		[Theory]
		[InlineData("fr-CA", "100", "100 - Connexion impossible au serveur MSSQL")]
		[InlineData("en-GB", "104", "104 - DB2 Connection failed")]
		[InlineData("de-DE", "100", "")]
		[InlineData("fr-FR", "108", "")]
		public void GivesTheMessageInTheCulturesLanguage(string culture, string code, string message)
		{
			// The language, not the region, picks the text: fr-CA gets French and en-GB English.
			// German, and code 108 in French, give an empty message.
			Assert.Equal(message, ErrorManager.getErrorMessage(new CultureInfo(culture), code));
		}
	}
}
