/*
 * Exercises spiTransaction's ExecuteImmediate and OpenTrans against an in-memory SQLite database,
 * chosen through SPI_DB in the constructor.
 */
using System;
using SPIExternalService;
using Xunit;

public class spiTransactionTests
{
	spiTransaction t = new spiTransaction();

	public spiTransactionTests()
	{
		Environment.SetEnvironmentVariable("SPI_DB", ":memory:");
	}

	[Fact]
	public void ExecuteImmediateReturnsRows()
	{
		var dret = t.ExecuteImmediate(" select 'a' UNION ALL SELECT 'b'");
		Assert.Equal(2, dret.Tables[0].Rows.Count);
		Assert.Equal("b", dret.Tables[0].Rows[1][0]);
	}

	[Fact]
	public void ExecuteImmediateRefusesAndFails()
	{
		// An empty command and a DELETE both give null, while a SELECT on an unknown table gives a
		// result with no tables.
		Assert.Null(t.ExecuteImmediate(""));
		Assert.Null(t.ExecuteImmediate("DELETE FROM tags"));
		Assert.Empty(t.ExecuteImmediate("SELECT * FROM unknown").Tables);
	}

	[Fact]
	public void OpenTransAnswers101()
	{
		Assert.Equal(101, t.OpenTrans());
	}
}
