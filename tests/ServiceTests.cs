/*
 * Calls DataService directly in the test process, except for uploads, which go through AspNetHost
 * so that they run inside the ASP.NET domain it creates. Most tests first overwrite the table file
 * with SmallTable, so they start from three known rows.
 */
using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using MappingDataEditor.Web;
using Xunit;

// Every test that touches the table file shares the one path of App.config.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MappingDataEditor.Tests
{
	public class ServiceTests
	{
		/// <summary>
		/// This must name the same file the service reads and writes, because the tests check the
		/// service's work by reading this path.
		/// </summary>
		internal static readonly string TablePath = ConfigurationManager.AppSettings["ReturnTablePath"];
		// Rows split by ';' and by tab, as the service reads them.
		internal const string SmallTable = "a0;b0;c0\r\na1\tb1\tc1\r\na2;b2;c2\r\n";

		private readonly DataService myService = new DataService();

		[Fact]
		public void CreateDemoData_WritesHundredThousandRows()
		{
			myService.CreateDemoData();

			string[] zLines = File.ReadAllLines(TablePath);
			Assert.Equal(100000, zLines.Length);
			string[] zFirst = zLines[0].Split(';');
			string[] zLast = zLines[99999].Split(';');
			Assert.Equal(3, zLast.Length);
			Assert.Equal(new[] { "F1 00000", "F1 99999" }, new[] { zFirst[0], zLast[0] });
			Assert.StartsWith("F2 99999 is a long string", zLast[1]);
			Assert.StartsWith("BC 99999 1234567890", zLast[2]);
		}

		[Fact]
		public void GetOnePage_GivesTheAskedRowsAndAShortLastPage()
		{
			File.WriteAllText(TablePath, SmallTable);

			var zPage = myService.GetOnePage(1, 1);
			Assert.Single(zPage);
			Assert.Equal(new[] { "a1", "b1", "c1" }, new[] { zPage[0].Field1, zPage[0].Field2, zPage[0].ReturnValue });
			// With three rows, a start of 1 and length 5 yields only rows 1 and 2. A start of 3
			// lies past the end and gives an empty page, not an error.
			Assert.Equal(new[] { "a1", "a2" }, myService.GetOnePage(1, 5).Select(e => e.Field1));
			Assert.Empty(myService.GetOnePage(3, 5));
		}

		[Fact]
		public void GetReturnTableEntries_GivesEachStoredRowOnce()
		{
			File.WriteAllText(TablePath, SmallTable);

			var zEntries = myService.GetReturnTableEntries();

			// Reading ReturnValue shows that rows split by ';' and rows split by tab both yield
			// their third field.
			Assert.Equal(new[] { "c0", "c1", "c2" }, zEntries.Select(e => e.ReturnValue));
		}

		[Fact]
		public void Upload_InTwoChunks_WritesExactlyTheJoinedText()
		{
			File.WriteAllText(TablePath, SmallTable);

			// The second chunk continues the row cut off in the first, so the chunks must be
			// joined with nothing added between them.
			Assert.True(AspNetHost.Instance.Upload("ReturnTable", "x1;y1;z1\r\nx2;", "y2;z2"));
			Assert.Equal("x1;y1;z1\r\nx2;y2;z2", File.ReadAllText(TablePath));
		}

		[Fact]
		public void Complete_ForAnotherTable_AnswersFalseAndWritesNothing()
		{
			File.WriteAllText(TablePath, SmallTable);

			// Complete answers false for a table name other than ReturnTable and leaves the seeded
			// file untouched.
			Assert.False(AspNetHost.Instance.Upload("OtherTable", "x;y;z"));
			Assert.Equal(SmallTable, File.ReadAllText(TablePath));
		}

		[Fact]
		public void Reading_WithoutTableFile_FailsWithAFault()
		{
			File.Delete(TablePath);

			// Assert.Throws requires exactly FaultException, so the missing file must reach the
			// caller as a fault.
			Assert.Throws<FaultException>(() => myService.GetOnePage(0, 10));
			Assert.Throws<FaultException>(() => myService.GetReturnTableEntries());
		}
	}
}
