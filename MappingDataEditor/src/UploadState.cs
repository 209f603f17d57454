using System;
using System.ComponentModel;
using MappingDataEditor.DataServiceReference;

namespace MappingDataEditor
{
	/// <summary>
	/// Handles uploading data to WebService.
	/// </summary>
	public class UploadState
	{
		private DataServiceClient myDataClient;
		private bool myCancel;
		private string myData;
		/// <summary>
		/// Chunk size in characters of the string, not in encoded bytes.
		/// </summary>
		private const int cBLOCKSIZE = 8192;


		public event EventHandler<ProgressEventArgs> ProgressChanged;
		public event EventHandler<CompleteCompletedEventArgs> Completed;
		public event EventHandler<ProgressEventArgs> Cancelled;


		public string Tablename { get; private set; }
		/// <summary>
		/// Counted in characters, like BytesSent, so progress and the chunk offsets stay
		/// consistent.
		/// </summary>
		public int Length { get; private set; }
		public Guid Handle { get; private set; }
		public int BlockNumber { get; private set; }
		public int BytesSent { get; private set; }


		public UploadState(string pTablename, string pData)
		{
			myDataClient = new DataServiceClient();
			Tablename = pTablename;
			myData = pData;
			// An empty string gives Length 0; its only progress report, before the commit, is 100.
			Length = myData.Length;
		}


		public void StartUpload()
		{
			// Each completion callback starts the next request, so chunks go one at a time in
			// order; calling StartUpload twice adds the handlers twice.
			myDataClient.GetHandleCompleted += delegate(object sender, GetHandleCompletedEventArgs e)
			{
				//Schritt 1: Handle holen
				// A failed call ends the upload: its error goes to Completed and no commit is sent.
				if (e.Error != null)
				{
					Completed(this, new CompleteCompletedEventArgs(null, e.Error, false, null));
					return;
				}
				Handle = e.Result;
				BlockNumber = 0;
				BytesSent = 0;
				PushOneBlock();
			};
			myDataClient.AddChunkCompleted += delegate(object sender, AsyncCompletedEventArgs e)
			{
				//Schritt 2: Blockweise Daten übertragen
				if (e.Error != null)
				{
					Completed(this, new CompleteCompletedEventArgs(null, e.Error, false, null));
					return;
				}
				PushOneBlock();
			};
			myDataClient.CompleteCompleted += delegate(object sender, CompleteCompletedEventArgs e)
			{
				//Schritt 3: Commit
				Completed(this, e);
			};
			myDataClient.GetHandleAsync(Tablename);
		}
		private void PushOneBlock()
		{
			// Reported before each step, so the last report of 100 comes just before CompleteAsync
			// is sent.
			OnProgressChanged((Length == 0) ? 100.0d : ((double)BytesSent / Length) * 100.0d); //Progress melden

			// Cancellation is only checked between chunks; the chunk in flight still finishes, no
			// commit is sent and Cancelled must have a handler.
			if (myCancel)
			{
				Cancelled(this, null);
				return;
			}

			//Noch zu übertragende Bytes vorhanden?
			if (BytesSent < Length)
			{
				string zBlock;
				//Block vorbereiten (Auf jeden Fall das 8192 Byte voll machen, ausser der letzte Block ist kleiner)
				if (Length > BytesSent + cBLOCKSIZE)
				{
					//Noch zu übertragende Restdaten grössser 8192 Bytes --> max 8192 Bytes übertragen
					zBlock = myData.Substring(BytesSent, cBLOCKSIZE);
					BytesSent += cBLOCKSIZE;
				}
				else
				{
					//Restliche Bytes weniger als 8192 Bytes --> Rest übertragen
					zBlock = myData.Substring(BytesSent);
					BytesSent = Length;
				}
				myDataClient.AddChunkAsync(Handle, zBlock);
				BlockNumber++;
			}
			else
			{
				myDataClient.CompleteAsync(Handle);
			}
		}
		public void Cancel()
		{
			myCancel = true;
		}


		//Eventhandler
		private void OnProgressChanged(double pProgress)
		{
			if (ProgressChanged != null)
			{
				ProgressChanged(this, new ProgressEventArgs(pProgress));
			}
		}
	}


	//Eventargs
	public class DataUploadedEventArgs : EventArgs
	{
		public DataUploadedEventArgs(Guid pID)
		{
			ID = pID;
		}

		public Guid ID { get; private set; }
	}
	public class ProgressEventArgs : EventArgs
	{
		public ProgressEventArgs(double pProgress)
		{
			Progress = pProgress;
		}

		public double Progress { get; private set; }
	}
}
