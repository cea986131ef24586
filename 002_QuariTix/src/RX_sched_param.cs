using System;
using System.Collections.Generic;
using System.Xml.XPath;

namespace QuariTix
{
	/// <summary>
	/// Summary description for sched_param.
	/// </summary>
	public class RX_sched_param : RX_base
	{
		#region TYPE & ENUMS

		/// <summary>
		/// Member names are the XML attribute names for one sched_param element.
		/// </summary>
		public enum AttributeKey
		{			
			id				= 0,
			sched_id		= 1,
			name			= 2,
			value			= 3,
			type			= 4
		};
		
		/// <summary>
		/// A parameter's name attribute holds one of these names as text; the numbers are only an
		/// order and are not written.
		/// </summary>
		public enum PARAM_NAME
		{			
			dataserver_id				= 0,
			dataagent_id				= 1,
			path						= 2,	// Still need for some cases.
			secondarypath				= 3,	// Still need for some cases.
			username					= 4,	// Still need for some cases.
			password					= 5,	// Still need for some cases.
			backuptype					= 6,	// only support one backuptype. 
			olfolderpath				= 7,	// only support one olfolderpath.
			jmfoldername				= 8,	// only support one Journaling folder.
			task_id						= 9,	// Still need for some cases.
			startctime					= 10,	// Still need for some cases.
			endctime					= 11,	// Still need for some cases.
			dsname						= 12,
			instance					= 13,	// Still need for some cases.
			dbname						= 14,	// Still need for some cases.
			dbfilepath					= 15,	// Still need for some cases.
			port						= 16,	// Still need for some cases.
			sid							= 17,	// Still need for some cases.
			report_id					= 18,	// Still need for some cases.
			user_id						= 19,	// Still need for some cases.
			encrypt						= 20,	// Still need for some cases.
			restorepath					= 21,	// Still need for some cases.
			overwrite					= 22,	// Still need for some cases.
			zip						    = 23,	// Still need for some cases.
			deleteafterbackup			= 24,	// Still need for some cases.
			dbcontent					= 25,	// Still need for some cases.
			dbcontent_id				= 26,	// Still need for some cases.
			oracontent 					= 27,   // sched_param_oracontent // only support one now.
			oracontent_id 				= 28,   // sched_param_oracontent_id // only support one now.			
			excontent					= 29,
			hypervcontent				= 30,
			completebackups				= 31,
			backupoption				= 32,
			backupbatch					= 33,
			/// <summary>
			/// The value lists in these comments are repeated in the enums below; keep both in step
			/// when adding codes.
			/// </summary>
			restoreoption				= 34, // sched_param_restoreoption: QUALIFIER(0=Full, 1=FileOnly, 2=VHD, 4=VHDX)
			afterrestoreoption			= 35, // sched_param_afterrestoreoption: QUALIFIER(0=None, 1=KeepVHDOnly)
			prescript					= 36,
			prescriptworkingdir			= 37,
			postscript					= 38,
			postscriptworkingdir		= 39,
			triggertype					= 40, // sched_param_triggertype: QUALIFIER(0=None, 1=WhenDataAgentOnline)
			triggervalue				= 41,
			alerttype					= 42, 
			alertvalue					= 43,
			alertcommunity_id			= 44,
			alertrole_id				= 45,
			alertuser_id				= 46,
			localbackupselection		= 47, // sched_param_localbackupselection: QUALIFIER(0=None, 1=DefaultLocalBackupFolder, 2=SpecificLocalBackupFolder)
			localbackupoption			= 48, // sched_param_localbackupoption: QUALIFIER(0=None, 1=ReplicateAfterBackup, 2=DeleteBackupAfterReplicate, 4=ImportAfterReplicate)					
			replicatedestination		= 49, // sched_param_replicatedestination: QUALIFIER(0=RSCloud, 1=AmazonS3, 2=WindowsAzure, 4=AliYun, 8=FTPServer, 16=RSPersonalCloud, 32=FTPServerFormat, 64=HuaWeiCloud)
			replicatedestinationfolder	= 50, 
			restoresource				= 51, // sched_param_restoresource: QUALIFIER(0=LocalBackup, 1=RSCloud, 2=AmazonS3, 3=WindowsAzure, 4=AliYun, 8=FTPServer, 16=ESXiServer, 32=AmazonS3V2, 64=WindowsAzureV2, 128=HuaWeiCloudV2, 256=CephSnapshots)			
			backupdestination			= 52, // sched_param_backupdestination: QUALIFIER(0=None, 1=RSCloud, 2=LocalBackup, 4=AmazonS3, 8=WindowsAzure, 16=AliYun, 32=FTPServer, 64=RSPersonalCloud)
			restorevmoption				= 53, // sched_param_restorevmoption: QUALIFIER(0=None, 1=OracleVirtualBox, 2=WindowsHyperV)
			virtualboxinstall			= 54,			
			virtualmachinename			= 55,
			virtualmachineostype		= 56,	// support VirtualBox with Linux 64-bit.
			virtualmachinecpus			= 57,
			virtualmachinemem			= 58,
			virtualmachinevmem			= 59,
			createvhdafterbackup		= 60,
			createvhdpath				= 61,
			sftppath					= 62,
			vmwarecontent				= 63,
			vmname						= 64,			
			vmdatastore					= 65,
			vmdatastorediskformat		= 66,
			vmwaredatacenter			= 67,
			vmwarecluster				= 68,
			vmwarehost_type				= 69,
			vmwarehost					= 70,
			vmwarehost_username			= 71,
			vmwarehost_pwd				= 72,
			vmrestoretargetfolder		= 73,
			restoreacl					= 74,
			restoredevice				= 75,
			openstackcontent			= 76,
			openstackhost				= 77,
			openstackhost_username		= 78,
			openstackhost_pwd			= 79,
			openstackhost_domain		= 80,
			openstackhost_project		= 81,
			openstackhost_flavor		= 82,
			openstackhost_image			= 83,
			openstackhost_network		= 84,
			openstackhost_availability_zone	= 85,
			notifyemails                = 86,
			oracle_backupcycle          = 87,	// For schedule rule : auto // 2019-May-02 add
			oracle_arclogmin            = 88, // For schedule rule : auto // 2019-May-02 add
			oracle_arclogtrunc          = 89, // For schedule rule : auto // 2019-May-02 add  
			oracle_backupcount          = 90, // For schedule rule : auto // 2019-May-02 add
			oracle_parallelism          = 91, // 2019-May-02 add
			oracle_blocksize            = 92, // 2019-May-02 add
			oracle_arcfromtime          = 93, // 2019-May-02 add
			oracle_resetlogs            = 94, // 2019-May-02 add
			oracle_restorestreams		= 95,
			child_sched_id				= 96, // For schedule rule : auto
			parent_sched_id				= 97  // For schedule rule : auto
		};

		// V_V6_PUBLIC_SCHED_PARAMS.VALUE: SCHED_PARAM_CAT_BACKEDUPTYPE: QUALIFIER(0=None, 1=RSCloud, 2=LocalBackup, 4=AmazonS3, 8=WindowsAzure, 16=AliYun, 32=FTPServer, 64=RSPersonalCloud)';
		public enum backupdestinationValue
		{			
			None		        = 0,
			RSCloud                 = 1,
			LocalBackup		= 2,
			AmazonS3		= 4,
			WindowsAzure		= 8,
			AliYun			= 16,
			FTPServer		= 32,
			RSPersonalCloud         = 64
		};

		// V_V6_PUBLIC_SCHED_PARAMS.VALUE: SCHED_PARAM_CAT_RESTORESOURCE: QUALIFIER(0=LocalBackup, 1=RSCloud, 2=AmazonS3, 3=WindowsAzure, 4=AliYun, 8=FTPServer, 16=ESXiServer, 32=AmazonS3V2, 64=WindowsAzureV2, 128=HuaWeiCloudV2, 256=CephSnapshots)';		
		public enum restoresourceValue
		{			
			LocalBackup		= 0,
			RSCloud			= 1,
			AmazonS3		= 2,
			WindowsAzure	= 3,
			AliYun			= 4,
			FTPServer		= 8,
			ESXiServer		= 16,
			AmazonS3V2		= 32,
			WindowsAzureV2	= 64,
			HuaWeiCloudV2	= 128,
			CephSnapshots	= 256
		};

		// V_V6_PUBLIC_SCHED_PARAMS.VALUE: SCHED_PARAM_CAT_REPLICATEDESTINATION: QUALIFIER(0=RSCloud, 1=AmazonS3, 2=WindowsAzure, 4=AliYun, 8=FTPServer, 16=RSPersonalCloud, 32=FTPServerFormat, 64=HuaWeiCloud)';
		public enum replicatedestinationValue
		{
			RSCloud					= 0,
			AmazonS3				= 1,
			WindowsAzure			= 2,
			AliYun					= 4,
			FTPServer				= 8,
			RSPersonalCloud			= 16,
			FTPServerFormat			= 32,
			HuaWeiCloud				= 64
		};

		// V_V6_PUBLIC_SCHED_PARAMS.VALUE: SCHED_PARAM_CAT_RESTOREOPTION: QUALIFIER(0=Full, 1=FileOnly, 2=VHD, 4=VHDX)
		public enum restoreoptionValue
		{			
			Full					= 0,
			FileOnly				= 1,
			VHD						= 2,
			VHDX					= 4
		};

		// V_V6_PUBLIC_SCHED_PARAMS.VALUE: SCHED_PARAM_CAT_LOCALBACKUPOPTION: QUALIFIER(0=None, 1=ReplicateAfterBackup, 2=DeleteBackupAfterReplicate, 4=ImportAfterReplicate, 8=KeepMostRecentSnapshot, 16=DeleteSnapshotAfterBackup)
		public enum localbackupoptionValue
		{			
			None					= 0,
			ReplicateAfterBackup	= 1,
			DeleteBackupAfterReplicate = 2,
			ImportAfterReplicate	= 4,
			KeepMostRecentSnapshot  = 8,
			DeleteSnapshotAfterBackup = 16
		};

		// V_V6_PUBLIC_SCHED_PARAMS.VALUE: SCHED_PARAM_CAT_LOCALBACKUPSELECTION: QUALIFIER(0=None, 1=DefaultLocalBackupFolder, 2=SpecificLocalBackupFolder)
		public enum localbackupselectionValue
		{			
			None							= 0,
			DefaultLocalBackupFolder		= 1,
			SpecificLocalBackupFolder		= 2
		};

		// V_V6_PUBLIC_SCHED_PARAMS.VALUE: SCHED_PARAM_CAT_RESTOREVMOPTION: QUALIFIER(0=None, 1=OracleVirtualBox, 2=WindowsHyperV)
		public enum restorevmoptionValue
		{
			None				= 0,
			OracleVirtualBox 	= 1,
			WindowsHyperV		= 2
		};

		// V_V6_PUBLIC_SCHED_PARAMS.VALUE: SCHED_PARAM_CAT_AFTERRESTOREOPTION: QUALIFIER(0=None, 1=KeepVHDOnly)
		public enum afterrestoreoptionValue
		{
			None				= 0,
			KeepVHDOnly			= 1,
		};

		// V_V6_PUBLIC_SCHED_PARAMS.VALUE: SCHED_PARAM_CAT_OVERWRITE: QUALIFIER(0=None, 1=OverwriteIfNewer, 2=NotOverwrite, 4=OverwriteAll)
		public enum overwriteValue
		{
			None					= 0,
			OverwriteIfNewer		= 1,
			NotOverwrite			= 2,
			OverwriteAll			= 4			
		};

		// V_V6_PUBLIC_SCHED_PARAMS.VALUE: SCHED_PARAM_CAT_BACKUPOPTION: QUALIFIER(0=None, 1=Shutdown, 2=Hibernate)
		public enum backupoptionValue
		{
			None					= 0,
			Shutdown				= 1,	// 2018-Sep-29
			Hibernate				= 2		// 2018-Dec-28
		};

		// V_V6_PUBLIC_SCHED_PARAMS.VALUE: SCHED_PARAM_CAT_TRIGGERTYPE: QUALIFIER(0=None, 1=WhenDataAgentOnline)
		public enum triggertypeValue
		{
			None                    = 0,
			WhenDataAgentOnline     = 1 // 2018-Aug-24
		};

		// V_V6_PUBLIC_SCHED_PARAMS.VALUE: SCHED_PARAM_CAT_ALERTTYPE: QUALIFIER(0=None, 1=WhenTaskStateChange)
		public enum alerttypeValue
		{
			None                    = 0,
			WhenTaskStateChange     = 1 // 2019-Jan-13
		};

		/// <summary>
		/// Values for P_type, telling how the value string is meant to be read.
		/// </summary>
		public const int TYPE_INTEGER 		= 	1;
		public const int TYPE_STRING 		= 	2;
		
		#endregion
		#region CONSTRUCTOR

		/// <summary>
        /// Constructor
        /// </summary>
        /// <param name="nv"></param>
        public RX_sched_param(XPathNavigator nv) : base(RX_sched_param.NodeName)
        {  
			if(nv.HasAttributes == true)
			{				
				ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
			}
        }

		public RX_sched_param(String xml) : base(RX_sched_param.NodeName) 
		{  			
			FromXml(xml, System.Enum.GetNames(typeof(AttributeKey)));
		}

		/// <summary>
        /// Constructor
        /// </summary>
		public RX_sched_param() : base(RX_sched_param.NodeName) 
        {			
        }

        public static string NodeName
        {
            get	{ return "sched_param"; }
        }
		#endregion
		#region P_ATTRIBUTES

		/// <summary>
		/// id
		/// </summary>
		public int P_id
        {
			set { this.SetAttribute(AttributeKey.id.ToString(), value.ToString());}
			get { return int.Parse(this.GetAttribute(AttributeKey.id.ToString()));}            
        }	

		/// <summary>
		/// sched_id
		/// </summary>
		public string P_sched_id
        {
			set { this.SetAttribute(AttributeKey.sched_id.ToString(), value.ToString());}
			get { return this.GetAttribute(AttributeKey.sched_id.ToString());}            
        }			

		/// <summary>
		/// name
		/// </summary>
		public string P_name
        {
			set { this.SetAttribute(AttributeKey.name.ToString(), RX_base.FormatXml(value.ToString()));}
			get { return this.GetAttribute(AttributeKey.name.ToString());}            
        }

		/// <summary>
		/// value
		/// </summary>
		public string P_value
        {
			// The value is always stored as text, even for integer parameters; P_type says which
			// kind it is.
			set { this.SetAttribute(AttributeKey.value.ToString(), RX_base.FormatXml(value.ToString()));}
			get { return this.GetAttribute(AttributeKey.value.ToString());}            
        }

		/// <summary>
		/// type
		/// </summary>
		public int P_type
        {
			set { this.SetAttribute(AttributeKey.type.ToString(), value.ToString());}
			get { return int.Parse(this.GetAttribute(AttributeKey.type.ToString()));}            
        }
		#endregion
		#region FORMAT FROM STRING
		/// <summary>
		/// Returns null when no sched_param element is found.
		/// </summary>
		public static List<RX_sched_param> fromXml2List(string xml)
		{			
			List<RX_sched_param> entry = null;
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(xml);

			XPathNavigator navigator = doc.CreateNavigator();  
			string query = "//" + RX_sched_param.NodeName;

			XPathNodeIterator nodes = navigator.Select(query);
			if (nodes.Count > 0) 
			{
				entry = new List<RX_sched_param>();
				while (nodes.MoveNext())
				{
					entry.Add(new RX_sched_param(nodes.Current));
				}				
			}
			return entry;
		}
		#endregion
    }
}
