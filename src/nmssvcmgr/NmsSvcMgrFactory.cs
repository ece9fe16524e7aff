/*
 * Defines the data contracts for a server status reply and the products it lists, plus a
 * COM-visible factory that gives COM clients NmsSvcMgr.Instance through INmsSvcMgrFactory.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Xml.Serialization;
using System.Runtime.InteropServices;

namespace nasservices.nmssvcmgr
{
	[DataContract]
	public class Product
	{
		[DataMember]
		public string ClientVersionFilter;
		[DataMember]
		public Guid GUID;
		[DataMember]
		public string Name;
		[DataMember]
		public int UID;
	}

    /// <summary>
    /// XmlRoot lets XmlSerializer read a ServiceStatusResponse element in the data-contract
    /// namespace into this class.
    /// </summary>
    [XmlRoot("ServiceStatusResponse", Namespace = "http://schemas.datacontract.org/2004/07/Nuance.NAS.Connector.DictationTranscription")]
	[DataContract]
	public class StatusResponse
	{
		[DataMember]
		public string Status;
		[DataMember]
		public string ServerDateTimeUTC;
		[DataMember]
		public string NMSVersion;
		[DataMember]
		public List<Product> Products;
	}

    [Guid("F7018975-E07B-435E-9E35-3C9C0DBCF413")]
    [ComVisible(true)]
	public class NmsSvcMgrFactory : INmsSvcMgrFactory
	{
		public INmsSvcMgr GetSvcMgr()
		{
			return NmsSvcMgr.Instance;
		}
	}
}
