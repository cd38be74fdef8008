/*
 * Runs the built program as a separate mono process against the ODBC data source, then reads two
 * tables back to check what its start changed. Each test first calls Prepare, which sets the
 * CONVERSIECK flags in I601 and rebuilds I603, I603EH and TMPLST29 with fixed rows. It then calls
 * Start and checks the rows through Flags or Field45. Every test shares one database, and each one
 * rebuilds these rows before the program starts.
 */
using System;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using Xunit;

// The main program's own start (conditie.exe with a terminal, a user and a client) against the database that
// conditie/db/setup.sh loads. The start stops at the column layout file (its names are hidden strings), after
// the start-up corrections have run.
public class StartTests
{
	const string Database = "DSN=conditie;UID=cmuser;PWD=conditie;";

	/// <summary>
	/// Sets the flag before running any statement, and all of it happens on one connection. Prepare
	/// passes an empty flag to let the corrections run and "X" to have them skipped.
	/// </summary>
	static void Execute(string flag, params string[] statements)
	{
		using (var connection = new OdbcConnection(Database))
		{
			connection.Open();
			var update = new OdbcCommand("update I601 set CONVERSIECK = ? where ORGTABLE in ('I603EH', 'TMPLST29')", connection);
			update.Parameters.AddWithValue("flag", flag);
			update.ExecuteNonQuery();
			foreach (var sql in statements)
			{
				new OdbcCommand(sql, connection).ExecuteNonQuery();
			}
		}
	}

	/// <summary>
	/// Binds key to the single ? and returns the first column of the first row as text. When no row
	/// matches, ExecuteScalar gives null, so the ToString call fails.
	/// </summary>
	static string Value(string sql, string key)
	{
		using (var connection = new OdbcConnection(Database))
		{
			connection.Open();
			var command = new OdbcCommand(sql, connection);
			command.Parameters.AddWithValue("key", key);
			return command.ExecuteScalar().ToString();
		}
	}

	static string Flags(string system)
	{
		// concat_ws joins the four columns with commas. Empty columns still leave their commas, so
		// S3 after Prepare reads "N,,,".
		return Value("select concat_ws(',', DS03ID58, DS03ID59, DS03ID60, DS03ID64) from I603EH where ID03SYS = ?", system);
	}

	static string Field45(string field1)
	{
		// Rows are joined in sorted order, so the B1 rows 5 and 2 read "2,5".
		return Value("select group_concat(FIELDR45 order by FIELDR45) from TMPLST29 where FIELDR1 = ?", field1);
	}

	static void Start(string arguments)
	{
		var exe = typeof(conditie.conditie).Assembly.Location;
		// Quotes the assembly path so that spaces in it survive the command line.
		var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + arguments);
		info.UseShellExecute = false;
		info.RedirectStandardOutput = true;
		info.RedirectStandardError = true;
		// With MONO_IOMAP set to all, Mono ignores differences in path case and separators on file
		// access.
		info.EnvironmentVariables["MONO_IOMAP"] = "all";
		using (var program = Process.Start(info))
		{
			// Both pipes are drained without awaiting, so the child cannot block on a full buffer
			// while the test waits.
			program.StandardOutput.ReadToEndAsync();
			program.StandardError.ReadToEndAsync();
			// Waits at most 120000 ms, which is two minutes. After that the process is killed and
			// the test fails.
			if (!program.WaitForExit(120000))
			{
				program.Kill();
				throw new TimeoutException("conditie.exe did not end");
			}
		}
	}

	static void Prepare(string flag)
	{
		// Deletes run before inserts so that repeated runs start from the same rows. I603EH holds
		// S4 with no matching I603 row, and only S3 starts with a value.
		Execute(flag, "delete from I603", "delete from I603EH", "delete from TMPLST29",
			"insert into TMPLST29 (FIELDR45, FIELDR1) values ('5', 'B1'), ('2', 'B1'), ('9', 'QA'), ('9', 'C1'), ('9', '05')",
			"insert into I603 (sys, ID03ID) values ('S1', '12'), ('S2', '58'), ('S3', '64')",
			"insert into I603EH (ID03SYS, DS03ID58, DS03ID59, DS03ID60, DS03ID64) values ('S1', '', '', '', ''), ('S2', '', '', '', ''), ('S3', 'N', '', '', ''), ('S4', '', '', '', '')");
	}

	[Fact]
	public void StartMarksTheSystemsTheCorrectionNamesWhileItsFlagIsNotSet()
	{
		Prepare("");
		Start("LOCAL@cmuser CH9999 12");
		Assert.Equal("X,X,X,X", Flags("S1"));
		Assert.Equal(",,,", Flags("S2"));
		Assert.Equal("N,,,", Flags("S3"));
		Assert.Equal(",,,", Flags("S4"));
	}

	[Fact]
	public void StartSetsField45OfTheCodesInRangeWhileItsFlagIsNotSet()
	{
		Prepare("");
		Start("LOCAL@cmuser CH9999 12");
		Assert.Equal("1,2", Field45("B1"));
		Assert.Equal("9", Field45("QA"));
		Assert.Equal("9", Field45("C1"));
		Assert.Equal("9", Field45("05"));
	}

	[Fact]
	public void StartLeavesTheTablesAloneOnceTheirFlagsAreSet()
	{
		// With both flags set to "X", every row must stay exactly as Prepare left it.
		Prepare("X");
		Start("LOCAL@cmuser CH9999 12");
		Assert.Equal(",,,", Flags("S1"));
		Assert.Equal("N,,,", Flags("S3"));
		Assert.Equal("2,5", Field45("B1"));
	}

	[Fact]
	public void StartWithoutArgumentsTakesTerminalAndClientFromCccTxt()
	{
		Prepare("");
		Start("");
		Assert.Equal("X,X,X,X", Flags("S1"));
	}
}
