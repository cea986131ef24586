/*
 * Holds mail server settings read from or written to an "smtp" XML element, with each property
 * mapping one AttributeKey name to an attribute in the base class's store. The port is kept as
 * text, and the password alone passes through FormatXml when it is set. useSSL is stored as "1" or
 * "0".
 */
using System;
using System.Xml.XPath;

namespace QuariTix
{
	/// <summary>
	/// Summary description for smtp.
	/// </summary>
	[Serializable]
	public class RX_smtp : RX_base
	{
		public enum AttributeKey
		{			
			host		= 0,
			login		= 1,
			password	= 2,
			port		= 3,
			useSSL		= 4,
			community_id = 5  // 2019-Apr-03, optional
		};

		/// <summary>
		/// Constructor
		/// </summary>
		public RX_smtp() : base(RX_smtp.NodeName) 
		{			
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="nv"></param>
		public RX_smtp(XPathNavigator nv) : base(RX_smtp.NodeName)
		{  
			if(nv.HasAttributes == true)
			{				
				ParseAttributes(System.Enum.GetNames(typeof(AttributeKey)), nv);
			}
		}
		public static string NodeName
		{
			get	{ return "smtp"; }
		}
		#region P_ATTRIBUTES
		
		/// <summary>
		/// host
		/// </summary>
		public string P_host
		{
			set { this.SetAttribute(AttributeKey.host.ToString(), value);}
			get { return this.GetAttribute(AttributeKey.host.ToString());}            
		}

		/// <summary>
		/// community_id, 2019-Apr-03, optional
		/// </summary>
		public string P_community_id
		{
			set { this.SetAttribute(AttributeKey.community_id.ToString(), value);}
			get { return this.GetAttribute(AttributeKey.community_id.ToString());}
		}

		/// <summary>
		/// login
		/// </summary>
		public string P_login
		{
			set { this.SetAttribute(AttributeKey.login.ToString(), value);}
			get { return this.GetAttribute(AttributeKey.login.ToString());}            
		}

		/// <summary>
		/// password
		/// </summary>
		public string P_password
		{
			// A null password throws at ToString() before anything is stored, whereas the other
			// setters pass the value straight through.
			set { this.SetAttribute(AttributeKey.password.ToString(), RX_base.FormatXml(value.ToString()));}
			get { return this.GetAttribute(AttributeKey.password.ToString());}            
		}

		/// <summary>
		/// port
		/// </summary>
		public string P_port
		{
			set { this.SetAttribute(AttributeKey.port.ToString(), value);}
			get { return this.GetAttribute(AttributeKey.port.ToString());}            
		}

		/// <summary>
		/// useSSL
		/// </summary>
		public bool P_useSSL
		{
			set 
			{
				if(value)
					this.SetAttribute(AttributeKey.useSSL.ToString(), "1");				
				else
					this.SetAttribute(AttributeKey.useSSL.ToString(), "0");
			}
			get 
			{
				string sValue = this.GetAttribute(AttributeKey.useSSL.ToString());
				// Only the exact text "1" reads as true; "true", "yes", an empty value or a
				// missing value all read as false without throwing.
				if(sValue=="1")
					return true;
				else
					return false;
			}
		}
		#endregion
	}
}
