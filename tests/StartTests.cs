using System;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using Xunit;

// The main program's own start (conditie.exe with a terminal, a user and a client) against the database that
// 001_conditie/db/setup.sh loads. The start stops at the column layout file (its names are hidden strings), after
// the start-up corrections have run.
public class StartTests
{
	const string Database = "DSN=conditie;UID=cmuser;PWD=conditie;";

	static void Execute(string flag, params string[] statements)
	{
		using (var connection = new OdbcConnection(Database))
		{
			connection.Open();
			var update = new OdbcCommand("update I601 set CONVERSIECK = ? where ORGTABLE = 'I603EH'", connection);
			update.Parameters.AddWithValue("flag", flag);
			update.ExecuteNonQuery();
			foreach (var sql in statements)
			{
				new OdbcCommand(sql, connection).ExecuteNonQuery();
			}
		}
	}

	static string Flags(string system)
	{
		using (var connection = new OdbcConnection(Database))
		{
			connection.Open();
			var command = new OdbcCommand("select concat_ws(',', DS03ID58, DS03ID59, DS03ID60, DS03ID64) from I603EH where ID03SYS = ?", connection);
			command.Parameters.AddWithValue("sys", system);
			return command.ExecuteScalar().ToString();
		}
	}

	static void Start()
	{
		var exe = typeof(conditie.conditie).Assembly.Location;
		var info = new ProcessStartInfo("mono", "\"" + exe + "\" LOCAL@cmuser CH9999 12");
		info.UseShellExecute = false;
		info.RedirectStandardOutput = true;
		info.RedirectStandardError = true;
		info.EnvironmentVariables["MONO_IOMAP"] = "all";
		using (var program = Process.Start(info))
		{
			program.StandardOutput.ReadToEndAsync();
			program.StandardError.ReadToEndAsync();
			if (!program.WaitForExit(120000))
			{
				program.Kill();
				throw new TimeoutException("conditie.exe did not end");
			}
		}
	}

	static void Prepare(string flag)
	{
		Execute(flag, "delete from I603", "delete from I603EH",
			"insert into I603 (sys, ID03ID) values ('S1', '12'), ('S2', '58'), ('S3', '64')",
			"insert into I603EH (ID03SYS, DS03ID58, DS03ID59, DS03ID60, DS03ID64) values ('S1', '', '', '', ''), ('S2', '', '', '', ''), ('S3', 'N', '', '', ''), ('S4', '', '', '', '')");
	}

	[Fact]
	public void StartMarksTheSystemsTheCorrectionNamesWhileItsFlagIsNotSet()
	{
		Prepare("");
		Start();
		Assert.Equal("X,X,X,X", Flags("S1"));
		Assert.Equal(",,,", Flags("S2"));
		Assert.Equal("N,,,", Flags("S3"));
		Assert.Equal(",,,", Flags("S4"));
	}

	[Fact]
	public void StartLeavesTheSystemsAloneOnceTheFlagIsSet()
	{
		Prepare("X");
		Start();
		Assert.Equal(",,,", Flags("S1"));
		Assert.Equal("N,,,", Flags("S3"));
	}
}
