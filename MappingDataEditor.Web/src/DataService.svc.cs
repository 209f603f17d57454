/*
 * Serves a delimited text table from the file named by the ReturnTablePath app setting, and
 * replaces that file from chunked uploads. The read methods either stream the whole file or skip
 * to a page, splitting each line into the first three fields of a ReturnTableEntry. An upload
 * takes three steps: GetHandle creates an UploadSession kept in the ASP.NET cache under its Guid,
 * AddChunk appends text to it, and Complete writes the accumulated text over the file. Read and
 * demo-write errors reach the client as a FaultException.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.ServiceModel.Channels;
using System.Text;
using System.Web;
using System.Web.Caching;
using System.Web.Services;

using System.Configuration;

namespace MappingDataEditor.Web
{
	#region DataService

	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class DataService : IDataService
	{
		/// <summary>
		/// Field delimiters for parsing table lines; the demo data uses ';', but tab-separated
		/// lines parse the same way.
		/// </summary>
		public char[] myInnerSeparator =
		 {
			'\t',
			';'
		};

		/// <summary>
		/// Overwrites the table file with 100,000 lines; for example, index 42 becomes 00042 and
		/// appears in each of the three semicolon-separated fields.
		/// </summary>
		public void CreateDemoData()
		{
			string _filePath = ConfigurationManager.AppSettings["ReturnTablePath"];

			try
			{
				using (StreamWriter outputFile = new StreamWriter(_filePath))
				{
					string appendix;
					for (int i = 0; i < 100000; i++)
					{
						appendix = i.ToString().PadLeft(5,'0');
						outputFile.Write("F1 " + appendix + ";F2 " + appendix + " is a long string with many characters 1234567890 1234567890 1234567890 1234567890 1234567890 1234567890;BC " + appendix + " 1234567890123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890\r\n");

					}
				}
			}
			catch (Exception)
			{
				throw new FaultException("The demo data could not be written.");
			}
		}
		

		public List<ReturnTableEntry> GetOnePage(int pStart, int pLength)
		{
			string _filePath = ConfigurationManager.AppSettings["ReturnTablePath"];
			try
			{
				List<ReturnTableEntry> _list = new List<ReturnTableEntry>();

				int _entrycounter = 0;
				int _linestoread = pLength;

				using (StreamReader _sreader = File.OpenText(_filePath))
				{
					while (!_sreader.EndOfStream && _linestoread > 0)
					{
						string _returntableLine = _sreader.ReadLine();
						if (_entrycounter >= pStart)
						{
							// A line with fewer than three fields throws here, which becomes the
							// FaultException below; extra fields are ignored.
							string[] _values = _returntableLine.Split(myInnerSeparator);
							_list.Add(
								 new ReturnTableEntry()
								{
									 Field1 = _values[0],
									 Field2 = _values[1],
									ReturnValue = _values[2],
								} );
							_linestoread--;
						}
						_entrycounter++;
					}
				}

				return _list;
			}
			catch (Exception)
			{
				throw new FaultException("The table could not be read.");
			}
		}


		public List<ReturnTableEntry> GetReturnTableEntries()
		{
			string _filePath = ConfigurationManager.AppSettings["ReturnTablePath"];

			try
			{
				List<ReturnTableEntry> _list = new List<ReturnTableEntry>();

				using (StreamReader _sreader = File.OpenText(_filePath))
				{
					while (!_sreader.EndOfStream)
					{
						string _returntableLine = _sreader.ReadLine();
						if (_returntableLine != null)
						{
							string[] _values = _returntableLine.Split(myInnerSeparator);

							_list.Add(
								new ReturnTableEntry()
								{
									Field1 = _values[0],
									Field2 = _values[1],
									ReturnValue = _values[2]
								});
						}
					}
				}

				return _list;
			}
			catch (Exception)
			{
				throw new FaultException("The table could not be read.");
			}
		}

		[WebMethod(EnableSession = true)]
		public Guid GetHandle(string pTableame)
		{
			return UploadManager.CreateSession(pTableame).Handle;
		}

		public void AddChunk(Guid pHandle, string pBlock)
		{
			UploadSession _session = UploadManager.GetSession(pHandle);
			_session.AddDataBlock(pBlock);
		}

		/// <summary>
		/// Writes the session's accumulated text over the file mapped to its table name. Only
		/// ReturnTable has a mapping, so any other name returns false without touching the disk.
		/// I/O errors also return false rather than faulting.
		/// </summary>
		public bool Complete(Guid pHandle)
		{
			UploadSession _session = UploadManager.GetSession(pHandle);

			string _contentPath = null;

			switch (_session.Tablename)
			{
				case "ReturnTable":
					_contentPath = ConfigurationManager.AppSettings["ReturnTablePath"];
					break;

			}

			if (_contentPath != null)
			{
				try
				{
					FileInfo _contentFile = new FileInfo(_contentPath);
					if (_contentFile.Exists)
					{
						_contentFile.Delete();
					}

					using (StreamWriter _fileWriter = _contentFile.CreateText())
					{
						// The text is written as received; chunks are concatenated without a
						// separator, so callers must include the line breaks themselves.
						_fileWriter.Write(_session.Contents);
					}

					return true;
				}
				catch (Exception)
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}
	}

	#endregion DataService

	#region Entities

	[DataContract]
	public class ReturnTableEntry
	{
		[DataMember]
		public string Field1;

		[DataMember]
		public string Field2;

		[DataMember]
		public string ReturnValue;

		[DataMember]
		public bool IsModified = false;
	}

	#endregion Entities

	#region Infrastructure

	/// <summary>
	/// The static store is shared by all service calls, so a handle stays valid across requests
	/// until the cache drops it.
	/// </summary>
	public class UploadManager
	{
		static UploadSessions myUploadSessions = new UploadSessions();

		internal static UploadSession CreateSession(string pTablename)
		{
			UploadSession _session = new UploadSession()
			{
				Tablename = pTablename
			};

			myUploadSessions[_session.Handle] = _session;
			return _session;
		}

		internal static UploadSession GetSession(Guid pGUID)
		{
			// Yields null for an unknown or expired handle.
			return myUploadSessions[pGUID];
		}

	}

	public class UploadSession
	{
		Guid myGuid;
		StringBuilder myStringData;
		string myTablename;
		UploadState myState;

		public Guid Handle
		{
			get { return myGuid; }
			private set { myGuid = value; }
		}

		public string Tablename
		{
			get { return myTablename; }
			set { myTablename = value; }
		}

		public UploadState State
		{
			get { return myState; }
			private set { myState = value; }
		}

		internal UploadSession()
		{
			Handle = Guid.NewGuid();
			State = UploadState.Created;
			myStringData = new StringBuilder();
		}

		public string Contents
		{
			get
			{
				return myStringData.ToString();
			}
		}

		/// <summary>
		/// Chunks are appended in arrival order, so callers must send them sequentially.
		/// </summary>
		public void AddDataBlock(string pNewData)
		{
			State = UploadState.Uploading;

			myStringData.Append(pNewData);
		}

		public void Close()
		{
			State = UploadState.Completed;

		}

	}

	public class UploadSessions
	{
		/// <summary>
		/// Backed by HttpRuntime.Cache with a five-minute sliding expiration, so a session left
		/// idle longer than that between chunks disappears. Cache.Add does not replace an existing
		/// key, which causes no conflict here because each handle is a fresh Guid.
		/// </summary>
		public UploadSession this[Guid pKey]
		{
			get
			{
				return HttpRuntime.Cache.Get(pKey.ToString()) as UploadSession;
			}

			set
			{
				HttpRuntime.Cache.Add(pKey.ToString(),
						value,
						null,
						System.Web.Caching.Cache.NoAbsoluteExpiration,
						new TimeSpan(0, 5, 0),
						System.Web.Caching.CacheItemPriority.NotRemovable,
						SessionRemoved);

			}
		}
		private void SessionRemoved(string key, object itemtoremove, CacheItemRemovedReason reason)
		{
		}
	}

	public enum UploadState
	{
		Created = 0,
		Uploading = 1,
		Completed = 2,
		Failed = 3
	};

	#endregion Infrastructure
}
