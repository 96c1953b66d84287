/*
 * Checks the six DatabaseType mapping functions, one per server. Each turns a column type code or
 * name into "int", "bool", "DateTime", "float", "char" or "string". Every row lists
 * space-separated codes that must all give one type, and the "string" rows also hold codes outside
 * each table.
 */
using System;
using EvsaTec.DataBase;
using Xunit;

namespace EvsaTec.Tests
{
	/// <summary>
	/// Each server's column type mapped to a C# type, listed codes and unlisted ones.
	/// </summary>
	public class DatabaseTypeTests
	{
		[Theory]
		[InlineData("MSSQL", "37 52 55 56 63 122", "int")]
		[InlineData("MSSQL", "50", "bool")]
		[InlineData("MSSQL", "58 61 111", "DateTime")]
		[InlineData("MSSQL", "59 60 62", "float")]
		[InlineData("MSSQL", "35 39 47 167 056", "string")]
		[InlineData("ACCESS", "2 3 16 17 18 19 20 21 128 131 139", "int")]
		[InlineData("ACCESS", "7 133 134 135", "DateTime")]
		[InlineData("ACCESS", "11", "bool")]
		[InlineData("ACCESS", "129 130 72", "string")]
		[InlineData("MySql", "int(11) integer", "int")]
		[InlineData("MySql", "date datetime", "DateTime")]
		[InlineData("MySql", "text varchar(50) tinytext bit", "string")]
		[InlineData("DB2", "SMALLINT INTEGER BIGINT", "int")]
		[InlineData("DB2", "DOUBLE DECIMAL REAL", "float")]
		[InlineData("DB2", "TIMESTAMP DATE TIME", "DateTime")]
		[InlineData("DB2", "VARCHAR CHARACTER integer CLOB", "string")]
		[InlineData("PostgreSQL", "bit int2 int4 int8 int2vector money", "int")]
		[InlineData("PostgreSQL", "bool boolean", "bool")]
		[InlineData("PostgreSQL", "char", "char")]
		[InlineData("PostgreSQL", "date timestamp timetz", "DateTime")]
		[InlineData("PostgreSQL", "float4 float8 numeric", "float")]
		[InlineData("PostgreSQL", "text varchar uuid INT4", "string")]
		[InlineData("Firebird", "7 8 16", "int")]
		[InlineData("Firebird", "10 11 27", "float")]
		[InlineData("Firebird", "12", "DateTime")]
		[InlineData("Firebird", "14", "char")]
		[InlineData("Firebird", "37 35 261", "string")]
		public void MapsEachColumnTypeToItsCSharpType(string typeCnx, string codes, string type)
		{
			// Firebird is the default arm, mapped by its numeric codes.
			Func<string, string> map = typeCnx switch
			{
				"MSSQL" => DatabaseType.MapProviderCodeToCSharpType,
				"ACCESS" => DatabaseType.MapOleDbCodeToCSharpType,
				"MySql" => DatabaseType.MapNamePrefixToCSharpType,
				"DB2" => DatabaseType.MapSqlTypeNameToCSharpType,
				"PostgreSQL" => DatabaseType.MapPostgresTypeNameToCSharpType,
				_ => DatabaseType.MapNumericCodeToCSharpType
			};
			// Codes are compared as text and with case. MSSQL "056" gives string while "56" gives
			// int, DB2 "integer" gives string while "INTEGER" gives int, and PostgreSQL "INT4"
			// gives string.
			foreach (string code in codes.Split(' '))
			{
				// The failure message names the code and what it gave, since a row holds several
				// codes.
				Assert.True(map(code) == type, code + " gives " + map(code));
			}
		}

		[Fact]
		public void MySqlNameShorterThanThreeCharactersThrows()
		{
			// A MySql name under three characters throws ArgumentOutOfRangeException instead of
			// falling back to string.
			Assert.Throws<ArgumentOutOfRangeException>(() => DatabaseType.MapNamePrefixToCSharpType("ab"));
		}
	}
}
