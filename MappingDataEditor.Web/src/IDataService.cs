/*
 * Declares the WCF contract for whole-table and paged reads, demo-data generation, and the handle,
 * chunk and complete upload sequence that DataService implements.
 */
using System.Collections.Generic;
using System;
using System.ServiceModel;

namespace MappingDataEditor.Web
{
	[ServiceContract]
	public interface IDataService
	{
		[OperationContract]
		List<ReturnTableEntry> GetReturnTableEntries();

		[OperationContract]
		Guid GetHandle(string pTableame);

		[OperationContract]
		void AddChunk(Guid pHandle, string pBlock);

		[OperationContract]
		bool Complete(Guid pHandle);

		[OperationContract]
		void CreateDemoData();

		[OperationContract]
		List<ReturnTableEntry> GetOnePage(int pStart,int pLength);

	}

	
}
