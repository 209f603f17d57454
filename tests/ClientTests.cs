/*
 * Runs the generated DataServiceClient and UploadState against the DataService that
 * ServiceHostFixture opens through AspNetHost. Each test attaches its completion handler, starts
 * the asynchronous call, then blocks on a ManualResetEvent for at most 120 seconds. Values the
 * handler stores in captured locals are asserted only after that wait succeeds. The tests share
 * the table file named by ServiceTests.TablePath, and seed it with ServiceTests.SmallTable where
 * they need known content.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using MappingDataEditor.DataServiceReference;
using Xunit;

namespace MappingDataEditor.Tests
{
	/// <summary>
	/// As an xUnit class fixture it is built once for ClientTests, so the service host is opened a
	/// single time before any test here calls the client endpoint.
	/// </summary>
	public class ServiceHostFixture
	{
		public ServiceHostFixture()
		{
			AspNetHost.Instance.OpenService();
		}
	}

	/// <summary>
	/// The proxy and the upload as MainPage uses them; their completions arrive on a pool thread.
	/// </summary>
	public class ClientTests : IClassFixture<ServiceHostFixture>
	{
		private static readonly TimeSpan cTimeout = TimeSpan.FromSeconds(120);

		[Fact]
		public void Create_ThenLoadPaged_LoadsPagesUntilAShortOne()
		{
			ManualResetEvent zCreated = new ManualResetEvent(false);
			AsyncCompletedEventArgs zCreateArgs = null;
			DataServiceClient zDsc = new DataServiceClient();
			// The handler is attached before the call starts, so a quick completion still reaches
			// it.
			zDsc.CreateDemoDataCompleted += (s, e) => { zCreateArgs = e; zCreated.Set(); };
			zDsc.CreateDemoDataAsync();
			Assert.True(zCreated.WaitOne(cTimeout));
			Assert.Null(zCreateArgs.Error);

			// As myBtLoadPaged_Click and myDscPage_GetOnePageCompleted: each page is asked for at
			// the row count so far, until a page is shorter than the page size.
			const int cPageSize = 30000;
			SortCollectionView<ReturnTableEntry> zView = new SortCollectionView<ReturnTableEntry>();
			ManualResetEvent zLoaded = new ManualResetEvent(false);
			Exception zError = null;
			int zPage = 0;
			DataServiceClient zDscPage = new DataServiceClient();
			// Every page's rows are appended to the view, and a full page of 30000 asks for the
			// next page at the new row count. With the 100000 demo rows this gives pages of 30000,
			// 30000, 30000 and 10000, so zPage ends at 4.
			zDscPage.GetOnePageCompleted += (s, e) =>
			{
				zError = e.Error;
				if (e.Error == null)
				{
					zPage++;
					foreach (ReturnTableEntry zEntry in e.Result)
					{
						zView.Add(zEntry);
					}
					if (e.Result.Count == cPageSize)
					{
						zDscPage.GetOnePageAsync(zView.Content.Count, cPageSize);
						// Returning here keeps zLoaded unset while the next page is pending; only
						// a short page or an error reaches Set.
						return;
					}
				}
				zLoaded.Set();
			};
			zDscPage.GetOnePageAsync(zView.Content.Count, cPageSize);

			Assert.True(zLoaded.WaitOne(cTimeout));
			Assert.Null(zError);
			Assert.Equal(4, zPage);
			Assert.Equal(100000, zView.Count);
			// Index 30000 is the first row of the second page, so this also checks that the pages
			// join in order.
			Assert.Equal(new[] { "F1 00000", "F1 30000", "F1 99999" }, new[] { zView[0].Field1, zView[30000].Field1, zView[99999].Field1 });
			Assert.StartsWith("BC 99999 ", zView[99999].ReturnValue);
		}

		[Fact]
		public void Load_ReturnsTheStoredRows()
		{
			File.WriteAllText(ServiceTests.TablePath, ServiceTests.SmallTable);
			ManualResetEvent zLoaded = new ManualResetEvent(false);
			GetReturnTableEntriesCompletedEventArgs zArgs = null;
			DataServiceClient zDsc = new DataServiceClient();
			zDsc.GetReturnTableEntriesCompleted += (s, e) => { zArgs = e; zLoaded.Set(); };

			zDsc.GetReturnTableEntriesAsync();

			Assert.True(zLoaded.WaitOne(cTimeout));
			Assert.Null(zArgs.Error);
			Assert.Equal(3, zArgs.Result.Count);
			// Row 1 of SmallTable is the tab-separated one, so this checks that a row split by
			// tabs comes back as three fields.
			Assert.Equal(new[] { "a1", "b1", "c1" }, new[] { zArgs.Result[1].Field1, zArgs.Result[1].Field2, zArgs.Result[1].ReturnValue });
		}

		[Fact]
		public void Save_UploadsInChunksWithProgressAndWritesTheText()
		{
			// As GetReturnTableContent joins the grid's rows: fields by ';', rows by CRLF.
			string zText = String.Join("\r\n", Enumerable.Range(0, 1000).Select(i => "F1 " + i + ";F2 " + i + ";RV " + i));
			List<double> zProgress = new List<double>();
			ManualResetEvent zCompleted = new ManualResetEvent(false);
			CompleteCompletedEventArgs zArgs = null;
			UploadState zState = new UploadState("ReturnTable", zText);
			zState.ProgressChanged += (s, e) => zProgress.Add(e.Progress);
			zState.Completed += (s, e) => { zArgs = e; zCompleted.Set(); };

			zState.StartUpload();

			Assert.True(zCompleted.WaitOne(cTimeout));
			Assert.Null(zArgs.Error);
			Assert.True(zArgs.Result);
			Assert.Equal(3, zState.BlockNumber);
			// The expected values assume 8192-character blocks. This text is 21668 characters
			// long, which gives three blocks and progress 0, 37, 75 and 100 once truncated to int.
			Assert.Equal(new[] { 0, 8192 * 100 / zText.Length, 16384 * 100 / zText.Length, 100 }, zProgress.Select(p => (int)p));
			// Mono's WCF client sends a CRLF inside a text as LF; the service writes what it gets.
			Assert.Equal(zText.Replace("\r\n", "\n"), File.ReadAllText(ServiceTests.TablePath));
		}

		[Fact]
		public void Save_Cancelled_SendsNoChunkAndNoCommit()
		{
			File.WriteAllText(ServiceTests.TablePath, ServiceTests.SmallTable);
			ManualResetEvent zCancelled = new ManualResetEvent(false);
			bool zCompleted = false;
			UploadState zState = new UploadState("ReturnTable", "x;y;z");
			zState.Cancelled += (s, e) => zCancelled.Set();
			zState.Completed += (s, e) => zCompleted = true;

			// Cancel comes before StartUpload, so the test expects no block sent, the Cancelled
			// event instead of Completed, and the seeded table left as it was.
			zState.Cancel();
			zState.StartUpload();

			Assert.True(zCancelled.WaitOne(cTimeout));
			Assert.False(zCompleted);
			Assert.Equal(0, zState.BlockNumber);
			Assert.Equal(ServiceTests.SmallTable, File.ReadAllText(ServiceTests.TablePath));
		}
	}
}
