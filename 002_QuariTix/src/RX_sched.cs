/*
 * Wraps one schedule record held as the attributes of a "sched" XML element. The AttributeKey
 * names are the attribute names, and the typed P_ properties read and write them through the base
 * class's GetAttribute and SetAttribute, parsing numbers and timestamps on every read. Objects
 * come from an XPathNavigator, from an XML string, or from fromXml2List, which collects every
 * "sched" element in a document. Parsing getters throw on text that is not a number, except
 * P_nextruntimeString. The parameter and file-object lists and the backup-type display name are
 * plain fields outside the attribute set, and callers fill them in.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;

namespace QuariTix
{
	/// <summary>
	/// Summary description for RX_sched.
	/// </summary>
	[Serializable]
	public class RX_sched : RX_base
	{
		#region TYPE & ENUMS

		/// <summary>
		/// Member names double as the XML attribute names: every property looks them up with
		/// ToString(), and the constructors hand the full name list to the base parser. Renaming a
		/// member changes which attribute is read and written.
		/// </summary>
		public enum AttributeKey
		{			
			id					= 0,
			schedtype			= 1,
			name				= 2, 
			cloud_id 			= 3,
			dataserver_id		= 4,
			dataagent_id 		= 5,
			dataset_id 			= 6,
			agent_id 			= 7,
			agenttype_id 		= 8,
			user_id 			= 9,
			tasktype_id 		= 10,
			platform 			= 11,
			priority 			= 12,
			startdate 			= 13,
			enddate 			= 14,
			everyn 				= 15,
			dayofweek 			= 16,
			dayofmonth 			= 17,
			monthofyear 		= 18,
			nextruntime 		= 19,
			attr 				= 20,
			ctime 				= 21,
			notes 				= 22,
			// optional
			community_id		= 23,
			community_name		= 24,
			dataagent_name		= 25,
			dataset_name		= 26,
			agent_name			= 27
		};

		// V_V6_PUBLIC_SCHED.SCHEDTYPE: QUALIFIER(1=OneTime, 2=Hourly, 3=Daily, 4=Weekly, 5=Monthly, 6=Yearly, 7=OnDemand, 8=ByMinutes)';
		public enum schedtypeValue
		{			
			/// <summary>
			/// Zero is not a value the data server sends; P_schedtype_name maps it, and anything
			/// outside 1 to 8, to "Unknown".
			/// </summary>
			NotSpecicified				=  0,
			/// <summary>
			/// P_schedtype stores and returns a plain int, so these values are compared by number,
			/// and P_schedtype_name supplies their display text.
			/// </summary>
			One_Time					=  1,
			Hourly						=  2,
			Daily						=  3,
			Weekly						=  4,
			Monthly						=  5,
			Yearly						=  6,
			OnDemand					=  7,
			ByMinutes					=  8
		};

		// V_V6_PUBLIC_SCHED.PLATFORM: QUALIFIER(1=DataServer, 2=DataAgent)';
		// If platform=1 then DATASERVER_ID, TASKTYPE_ID are needed.
		// If platform=2 then DATAAGENT_ID, DATASET_ID, AGENT_ID, AGENTTYPE_ID are needed.		
		public enum platformValue 
		{			
			DataServer  =  1,
			DataAgent	=  2
		};

		// V_V6_PUBLIC_SCHED.MONTHOFYEAR: QUALIFIER(1=Jan, 2=Feb, 4=Mar, 8=Apr, 16=May, 32=Jun, 64=Jul, 128=Aug, 256=Sep, 512=Oct, 1024=Nov, 2048=Dec)';
		public enum monthofyearValue 
		{			
			/// <summary>
			/// Each month is its own bit, so a set of months is the sum of its members: Jan, Mar
			/// and Dec give 1 + 4 + 2048 = 2053.
			/// </summary>
			Jan =   1,
			Feb	=	2,
			Mar =   4,
			Apr	=   8,
			May	=   16,
			Jun	=	32,
			Jul =   64,
			Aug	=   128,
			Sep	=   256,
			Oct	=   512,
			Nov	=   1024,
			Dec	=   2048
		};


		// V_V6_PUBLIC_SCHED.ATTR: QUALIFIER(1=Disabled, 2=MarkForDelete, 4=Detached, 8=Offline, 16=NotExist)	
		public enum attrValue 
		{		    
            /// <summary>
            /// These flags can be combined in one attr value; P_attrString reports a single one of
            /// them by a fixed priority.
            /// </summary>
            Disabled =  1,
            MarkForDelete = 2,
            Detached    = 4,
            Offline     = 8,
            NotExist    = 16
		};
		#endregion
		#region CONSTRUCTOR

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nv"></param>
		public RX_sched(XPathNavigator nv) : base(RX_sched.NodeName)
		{  
			// Without attributes nothing is parsed and the object stays empty.
			if(nv.HasAttributes == true)
			{				
				ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}
		/// <summary>
		/// Parses the XML text with the same key list the navigator constructor uses.
		/// </summary>
		public RX_sched(String xml) : base(RX_sched.NodeName) 
		{  			
			FromXml(xml, System.Enum.GetNames(typeof(AttributeKey)));
		}
		/// <summary>
		/// Constructor
		/// </summary>
		public RX_sched() : base(RX_sched.NodeName) 
		{			
		}

		/// <summary>
		/// The element name is used both by the base constructor and by the query in fromXml2List,
		/// so changing it changes which elements are found.
		/// </summary>
		public static string NodeName
		{
			get	{ return "sched"; }
		}

		#endregion
		#region FORMAT FROM STRING

		public static List<RX_sched> fromXml2List(string xml)
		{			
			// Because the list starts out empty, a document with no sched elements yields an empty
			// list rather than null, unlike the fsobject and param versions of this method.
			List<RX_sched> entry = new List<RX_sched>();
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			// LoadXml throws on malformed XML, and nothing here catches it.
			doc.LoadXml(xml);

			XPathNavigator navigator = doc.CreateNavigator();  
			// This is a descendant query, so sched elements at any depth count:
			// <r><sched/><x><sched/></x></r> yields two objects, in document order.
			string query = "//" + RX_sched.NodeName;

			XPathNodeIterator nodes = navigator.Select(query);
			if (nodes.Count > 0) 
			{
				entry = new List<RX_sched>();
				while (nodes.MoveNext())
				{
					entry.Add(new RX_sched(nodes.Current));
				}				
			}
			return entry;
		}

		#endregion
		#region P_ATTRIBUTES

		/// <summary>
		/// id
		/// </summary>
		public string P_id
		{
			set { this.SetAttribute(AttributeKey.id.ToString(), value.ToString());}
			get { return this.GetAttribute(AttributeKey.id.ToString());}            
		}

		/// <summary>
		/// schedtype
		/// </summary>
		public int P_schedtype
		{
			set { this.SetAttribute(AttributeKey.schedtype.ToString(), value.ToString());}
			// int.Parse throws if the stored text is not an integer, and the other int getters
			// below behave the same way.
			get { return int.Parse(this.GetAttribute(AttributeKey.schedtype.ToString()));}            
		}

		/// <summary>
		/// V_V6_PUBLIC_SCHED.SCHEDTYPE: QUALIFIER(1=OneTime, 2=Hourly, 3=Daily, 4=Weekly, 5=Monthly, 6=Yearly, 7=OnDemand, 8=ByMinutes)';
		/// </summary>
		public String P_schedtype_name
		{			
			get
			{
				// Reads the raw attribute and parses it like P_schedtype, so non-numeric text
				// throws instead of returning Unknown.
				int iNumValue= int.Parse(this.GetAttribute(AttributeKey.schedtype.ToString()));
				if(iNumValue == 1)
					return "One Time";
				if(iNumValue == 2)
					return "Hourly";
				if(iNumValue == 3)
					return "Daily";
				if(iNumValue == 4)
					return "Weekly";
				if(iNumValue == 5)
					return "Monthly";
				if(iNumValue == 6)
					return "Yearly";
				if(iNumValue == 7)
					return "On-Demand";
				if(iNumValue == 8)
					return "By Minutes";
				return "Unknown";		
			}			
		}

		/// <summary>
		/// A plain field, not an XML attribute: parsing never sets it, and it starts as an empty
		/// string.
		/// </summary>
		private string  _backuptypedisplayname = "";

		public string BackupTypeDisplayName
		{
			get	{ return _backuptypedisplayname;}
			set { _backuptypedisplayname = value;}           
		}

		/// <summary>
		/// name
		/// </summary>
		public string P_name
		{
			// The name passes through FormatXml before it is stored, while the getter returns the
			// stored text unchanged. A null value throws at ToString() before anything is stored.
			set { this.SetAttribute(AttributeKey.name.ToString(), RX_base.FormatXml(value.ToString()));}
			get { return this.GetAttribute(AttributeKey.name.ToString());}            
		}

		/// <summary>
		/// cloud_id
		/// </summary>
		public string P_cloud_id
		{
			set { this.SetAttribute(AttributeKey.cloud_id.ToString(), value.ToString());}
			get { return this.GetAttribute(AttributeKey.cloud_id.ToString());}            
		}	

		/// <summary>
		/// dataserver_id
		/// </summary>
		public string P_dataserver_id
		{
			set { this.SetAttribute(AttributeKey.dataserver_id.ToString(), value.ToString());}
			get { return this.GetAttribute(AttributeKey.dataserver_id.ToString());}            
		}

		/// <summary>
		/// dataagent_id
		/// </summary>
		public string P_dataagent_id
		{
			set { this.SetAttribute(AttributeKey.dataagent_id.ToString(), value.ToString());}
			get { return this.GetAttribute(AttributeKey.dataagent_id.ToString());}            
		}	

		/// <summary>
		/// dataset_id
		/// </summary>
		public string P_dataset_id
		{
			set { this.SetAttribute(AttributeKey.dataset_id.ToString(), value.ToString());}
			get { return this.GetAttribute(AttributeKey.dataset_id.ToString());}            
		}	

		/// <summary>
		/// agent_id
		/// </summary>
		public string P_agent_id
		{
			set { this.SetAttribute(AttributeKey.agent_id.ToString(), value.ToString());}
			get { return this.GetAttribute(AttributeKey.agent_id.ToString());}            
		}	

		/// <summary>
		/// agenttype_id
		/// </summary>
		public int P_agenttype_id
		{
			set { this.SetAttribute(AttributeKey.agenttype_id.ToString(), value.ToString());}
			get { return int.Parse(this.GetAttribute(AttributeKey.agenttype_id.ToString()));}            
		}

		/// <summary>
		/// user_id
		/// </summary>
		public string P_user_id
		{
			set { this.SetAttribute(AttributeKey.user_id.ToString(), value.ToString());}
			get { return this.GetAttribute(AttributeKey.user_id.ToString());}            
		}

		/// <summary>
		/// tasktype_id
		/// </summary>
		public int P_tasktype_id
		{
			set { this.SetAttribute(AttributeKey.tasktype_id.ToString(), value.ToString());}
			get { return int.Parse(this.GetAttribute(AttributeKey.tasktype_id.ToString()));}            
		}
		public String P_tasktype_name
		{			
			get
			{
				// Codes are matched exactly, not as bits: 4096 gives Sync, but 3 gives Unknown
				// even though it is 1 plus 2.
				int iNumValue= P_tasktype_id;
				if(iNumValue == 2)
					return "Archiving";
				if(iNumValue == 1)
					return "Backup";
				if(iNumValue == 4096)
					return "Sync";
				if(iNumValue == 512)
					return "Full Text Indexing";
				if(iNumValue == 32)
					return "Pruning";
				if(iNumValue == 4)
					return "Restore";
				if(iNumValue == -6)
					return "Test Restore";
				
				return "Unknown";
			}			
		}

		/// <summary>
		/// platform
		/// </summary>
		public int P_platform
		{
			set { this.SetAttribute(AttributeKey.platform.ToString(), value.ToString());}
			get { return int.Parse(this.GetAttribute(AttributeKey.platform.ToString()));}            
		}	

		/// <summary>
		/// priority
		/// </summary>
		public int P_priority
		{
			set { this.SetAttribute(AttributeKey.priority.ToString(), value.ToString());}
			get { return int.Parse(this.GetAttribute(AttributeKey.priority.ToString()));}            
		}	

		/// <summary>
		/// startdate
		/// </summary> 		
		public System.DateTime P_startdate
		{
			set 
			{ 
				// MinValue is written as 0, and the getter maps any value at or below 0 back to
				// MinValue, so an unset date round-trips. For example, setting MinValue stores
				// "0", and reading it back gives MinValue.
				long lTime = 0;
				if (value!=System.DateTime.MinValue)
					lTime = ToUnixTimeStampMS(value);
				this.SetAttribute(AttributeKey.startdate.ToString(), lTime.ToString());
			}
			get 
			{ 
				// DataServer return -1 (invalid value) if data is invalid.
				Double dTime = Double.Parse(this.GetAttribute(AttributeKey.startdate.ToString()));

				if(dTime<=0)
					return System.DateTime.MinValue;
				return Parse(dTime);
		    }
		}

		/// <summary>
		/// enddate
		/// </summary> 		
		public System.DateTime P_enddate
		{
			set 
			{ 
				// Uses the same 0 and MinValue convention as P_startdate.
				long lTime = 0;
				if (value!=System.DateTime.MinValue)
					lTime = ToUnixTimeStampMS(value);
				this.SetAttribute(AttributeKey.enddate.ToString(), lTime.ToString());
			}
			get 
			{ 
				// DataServer return -1 (invalid value) if data is invalid.
				Double dTime = Double.Parse(this.GetAttribute(AttributeKey.enddate.ToString()));

				if(dTime<=0)
					return System.DateTime.MinValue;
				return Parse(dTime);
		    }
		}


		/// <summary>
		/// everyn
		/// </summary>
		public int P_everyn
		{
			set { this.SetAttribute(AttributeKey.everyn.ToString(), value.ToString());}
			get { return int.Parse(this.GetAttribute(AttributeKey.everyn.ToString()));}            
		}		

		/// <summary>
		/// dayofweek
		/// </summary>
		public int P_dayofweek
		{
			set { this.SetAttribute(AttributeKey.dayofweek.ToString(), value.ToString());}
			get { return int.Parse(this.GetAttribute(AttributeKey.dayofweek.ToString()));}            
		}	

		/// <summary>
		/// dayofmonth
		/// </summary>
		public int P_dayofmonth
		{
			set { this.SetAttribute(AttributeKey.dayofmonth.ToString(), value.ToString());}
			get { return int.Parse(this.GetAttribute(AttributeKey.dayofmonth.ToString()));}            
		}	

		/// <summary>
		/// monthofyear
		/// </summary>
		public int P_monthofyear
		{
			set { this.SetAttribute(AttributeKey.monthofyear.ToString(), value.ToString());}
			get { return int.Parse(this.GetAttribute(AttributeKey.monthofyear.ToString()));}            
		}

		/// <summary>
		/// nextruntime
		/// </summary>
		public long P_nextruntimeValue
		{
			// Returns the stored number without the 0 and MinValue mapping, so -1 comes back as
			// -1.
			get { return Int64.Parse(GetAttribute(AttributeKey.nextruntime.ToString()));}            
		}
		public System.DateTime P_nextruntime
		{
			set 
			{ 
				// Uses the same 0 and MinValue convention as P_startdate.
				long lTime = 0;
				if (value!=System.DateTime.MinValue)
					lTime = ToUnixTimeStampMS(value);
				this.SetAttribute(AttributeKey.nextruntime.ToString(), lTime.ToString());
			}
			get 
			{ 
				// DataServer return -1 if data is invalid.
				Double dTime = Double.Parse(this.GetAttribute(AttributeKey.nextruntime.ToString()));

				if(dTime<=0)
					return System.DateTime.MinValue;
				return Parse(dTime);
		    }
		}
		public string P_nextruntimeString
		{			
			get 
			{
				string sNumValue= this.GetAttribute(AttributeKey.nextruntime.ToString());
				double dNumValue = 0;
				// TryParse leaves dNumValue at 0 when the text is missing or not a number, so such
				// values give an empty string instead of throwing as P_nextruntime does.
				Double.TryParse(sNumValue, out dNumValue); // out parameter can not be used as property
				if(dNumValue<=0)
					return "";

				return Parse(dNumValue).ToString(); // Gets local PC time.
		    }
		}

		/// <summary>
		/// attr
		/// </summary>
		public int P_attr
		{
			set { this.SetAttribute(AttributeKey.attr.ToString(), value.ToString());}
			get { return int.Parse(this.GetAttribute(AttributeKey.attr.ToString()));}            
		}

		/// <summary>
		/// attr as text
		/// </summary>
		public string P_attrString
		{			
			get
			{
				int iAttr= P_attr;
				// Checks run in a fixed order, so when several bits are set the first match wins:
				// attr 3 (Disabled plus MarkForDelete) gives MarkForDelete, and attr 9 gives
				// Offline. NotExist is never tested, so attr 16 on its own gives Enabled.
				if( (iAttr & (int)attrValue.Offline)>0)
					return attrValue.Offline.ToString();

				if( (iAttr & (int)attrValue.MarkForDelete)>0)
					return attrValue.MarkForDelete.ToString();

				if( (iAttr & (int)attrValue.Disabled)>0)
					return attrValue.Disabled.ToString();

				if( (iAttr & (int)attrValue.Detached)>0)
					return attrValue.Detached.ToString();

				return "Enabled";
			}			
		}


		/// <summary>
		/// ctime
		/// </summary>
		public System.DateTime P_ctime
		{
			set 
			{ 
				// Uses the same 0 and MinValue convention as P_startdate.
				long lTime = 0;
				if (value!=System.DateTime.MinValue)
					lTime = ToUnixTimeStampMS(value);
				this.SetAttribute(AttributeKey.ctime.ToString(), lTime.ToString());
			}
			get 
			{ 
				// DataServer return -1 if data is invalid.
				Double dTime = Double.Parse(this.GetAttribute(AttributeKey.ctime.ToString()));

				if(dTime<=0)
					return System.DateTime.MinValue;
				return Parse(dTime);
		    }
		}

		/// <summary>
		/// notes
		/// </summary>
		public string P_notes
		{
			// Like P_name, the value passes through FormatXml on the way in but not on the way
			// out.
			set { this.SetAttribute(AttributeKey.notes.ToString(), RX_base.FormatXml(value.ToString()));}
			get { return this.GetAttribute(AttributeKey.notes.ToString());}            
		}	


		/// <summary>
		/// community_name
		/// </summary>
		public string P_community_name
		{			
			get { return this.GetAttribute(AttributeKey.community_name.ToString());}            
		}

		/// <summary>
		/// community_id
		/// </summary>
		public string P_community_id
		{			
			get { return this.GetAttribute(AttributeKey.community_id.ToString());} 
		}

		/// <summary>
		/// dataagent_name
		/// </summary>
		public string P_dataagent_name
		{			
			get { return this.GetAttribute(AttributeKey.dataagent_name.ToString());}            
		}

		/// <summary>
		/// dataset_name
		/// </summary>
		public string P_dataset_name
		{			
			get { return this.GetAttribute(AttributeKey.dataset_name.ToString());}            
		}

		/// <summary>
		/// Held as a field, not as an attribute; no constructor sets it, so it stays null until a
		/// caller assigns a list.
		/// </summary>
		private List<RX_sched_param> paramsList;
		public List<RX_sched_param> P_params
		{			
			get { return paramsList;} 
			set { paramsList = value;} 
		}

		private List<RX_sched_fsobject> fsobjectsList;
		public List<RX_sched_fsobject> P_fsobjects
		{			
			get { return fsobjectsList;} 
			set { fsobjectsList = value;} 
		}
		#endregion
		#region OVERRIDE

		/// <summary>
		/// Returns the raw name attribute, so the object shows as its name wherever it is turned
		/// into text.
		/// </summary>
		public override string  ToString()
		{
			return GetAttribute(AttributeKey.name.ToString());
		}
		#endregion

		List<RX_sched_param> lst_params;
		List<RX_sched_fsobject> lst_fsobjects;
	}
}
