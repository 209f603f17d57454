using System;
using System.IO;
using System.ServiceModel;
using System.Web.Hosting;
using MappingDataEditor.Web;

namespace MappingDataEditor.Tests
{
	/// <summary>
	/// Runs the service in an ASP.NET application domain over this folder (assemblies in bin/,
	/// settings in Web.config), as fastcgi-mono-server4 runs it over the web root. Under Mono the
	/// first use of HttpRuntime.Cache (UploadManager) makes every later setting come from the web
	/// root's Web.config, which only such a domain has.
	/// </summary>
	public class AspNetHost : MarshalByRefObject
	{
		private static AspNetHost myInstance;
		private ServiceHost myServiceHost;

		/// <summary>
		/// Made on first use only: the domain it makes starts with a new AspNetHost too.
		/// </summary>
		public static AspNetHost Instance
		{
			get
			{
				if (myInstance == null)
				{
					myInstance = (AspNetHost)ApplicationHost.CreateApplicationHost(
						typeof(AspNetHost), "/", Path.GetDirectoryName(AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\')));
				}
				return myInstance;
			}
		}

		/// <summary>
		/// Serves DataService as Web.config declares it, at the address of the client endpoint there.
		/// </summary>
		public void OpenService()
		{
			myServiceHost = new ServiceHost(typeof(DataService));
			myServiceHost.Open();
		}

		/// <summary>
		/// GetHandle, AddChunk for each chunk, then Complete, and its answer.
		/// </summary>
		public bool Upload(string pTablename, params string[] pChunks)
		{
			DataService zService = new DataService();
			Guid zHandle = zService.GetHandle(pTablename);
			foreach (string zChunk in pChunks)
			{
				zService.AddChunk(zHandle, zChunk);
			}
			return zService.Complete(zHandle);
		}

		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
