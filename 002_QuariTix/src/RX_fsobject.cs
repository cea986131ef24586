/*
 * Wraps five XML element kinds, fscontent, fsobject, fsobject_chunk, fsobject_search and
 * fsobject_task, as RX_base objects whose attributes are named by each class's AttributeKey enum.
 * Objects come from an XPathNavigator on one element, from an XML string through FromXml where
 * that constructor exists, or from the static fromXml2List helpers, which load a document and
 * build one object per matching element at any depth. Typed P_ properties turn the stored strings
 * into int, Int64 or DateTime values, using the base Parse and ToUnixTimeStampMS, with 0 written
 * for DateTime.MinValue. Several text setters pass their value through FormatXml before storing
 * it.
 */
namespace QuariTix{
	using System;
	using System.Collections.Generic;
	using System.Xml;
	using System.Xml.XPath; 

	[Serializable()]
	public class RX_fscontent: RX_base{
	    public RX_fscontent(XPathNavigator nv) : base(NodeName){
	        // ParseAttributes runs only for elements that carry attributes; otherwise the object
	        // stays as the parameterless constructor leaves it.
	        if (nv.HasAttributes){
	            ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
	        }
	    }

	    public RX_fscontent(string xml) : base(NodeName){
	        FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
	    }

	    public RX_fscontent() : base(NodeName){}

	    public static string NodeName
	    {
	        get
	        {
	            return "fscontent";
	        }
	    }

	    /// <summary>
	    /// Returns null, not an empty list, when no fscontent element exists. RX_fsobject and
	    /// RX_fsobject_task return an empty list in that case, so callers meet both shapes.
	    /// </summary>
	    public static List<RX_fscontent> fromXml2List(string xml)
	    {
	        List<RX_fscontent> list = null;

	        XmlDocument doc = new XmlDocument();
	        doc.LoadXml(xml);
	        XPathNavigator nav = doc.CreateNavigator();
	        string selectEpr = "//" + NodeName;

	        XPathNodeIterator iter = nav.Select(selectEpr);
	        if (iter.Count > 0)
	        {
	            list = new List<RX_fscontent>();

	            while (iter.MoveNext())
	            {
	                list.Add(new RX_fscontent(iter.Current));
	            }
	        }

	        return list;
	    }

	    #region Properties

	    public enum AttributeKey
	    {
	        /// <summary>
	        /// Each name is also the XML attribute name read and written by the P_ properties
	        /// below.
	        /// </summary>
	        id,dataset_id,path,username,pwd,attr,fileattr,ctime,filters,lastprunetime
	    };
	    // fscontent attr value
	    public enum attrValue
	    {
	        /// <summary>
	        /// Bit flags stored in attr (1, 2, 4, 8, 16); P_attrString reports only one of them.
	        /// </summary>
	        Disabled = 1 << 0,
	        MarkForDelete = 1 << 1,
	        Detached = 1 << 2,
	        Offline = 1 << 3,
	        NotExist = 1 << 4
	    }

	    public string P_id
	    {
	        get { return GetAttribute(AttributeKey.id.ToString()); }
	        set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
	    }

	    public string P_dataset_id
	    {
	        get { return GetAttribute(AttributeKey.dataset_id.ToString()); }
	        set { SetAttribute(AttributeKey.dataset_id.ToString(), value.ToString()); }
	    }

	    public string P_path
	    {
	        get { return GetAttribute(AttributeKey.path.ToString()); }
	        // Path, username, pwd and fileattr go through FormatXml before storage, while id and
	        // dataset_id are stored as given.
	        set { SetAttribute(AttributeKey.path.ToString(), FormatXml(value.ToString())); }
	    }

	    public string P_username
	    {
	        get { return GetAttribute(AttributeKey.username.ToString()); }
	        set { SetAttribute(AttributeKey.username.ToString(), FormatXml(value.ToString())); }
	    }

	    public string P_pwd
	    {
	        get { return GetAttribute(AttributeKey.pwd.ToString()); }
	        set { SetAttribute(AttributeKey.pwd.ToString(), FormatXml(value.ToString())); }
	    }

	    public string P_fileattr
	    {
	        get { return GetAttribute(AttributeKey.fileattr.ToString()); }
	        set { SetAttribute(AttributeKey.fileattr.ToString(), FormatXml(value.ToString())); }
	    }

	    public int P_attr
	    {
	        // int.Parse throws when attr is missing or not an integer; unlike RX_fsobject.P_attr,
	        // there is no zero default.
	        get { return int.Parse(GetAttribute(AttributeKey.attr.ToString())); }
	        set { SetAttribute(AttributeKey.attr.ToString(), value.ToString()); }
	    }

	    public string P_attrString
	    {
	        // Picks one status by fixed precedence: Offline, then MarkForDelete, then Disabled,
	        // then Detached, else "Enabled". For attr 3 the result is "MarkForDelete", and for 9
	        // it is "Offline". A value with only NotExist (16) set falls through to "Enabled".
	        get
	        {
	            int attr = P_attr;

	            if ((attr & (int)attrValue.Offline) > 0) // offline
	            {
	                return attrValue.Offline.ToString();
	            }
	            else if ((attr & (int)attrValue.MarkForDelete) > 0)
	            {
	                return attrValue.MarkForDelete.ToString();
	            }
	            else if ((attr & (int)attrValue.Disabled) > 0)
	            {
	                return attrValue.Disabled.ToString();
	            }
	            else if ((attr & (int)attrValue.Detached) > 0)
	            {
	                return attrValue.Detached.ToString();
	            }
	            return "Enabled";
	        }
	    }

	    public DateTime P_ctime
	    {
	        get
	        {
	            // double.Parse throws on a missing or non-numeric ctime, where the other classes
	            // use TryParse. Zero or negative reads as DateTime.MinValue, and the setter writes
	            // 0 for MinValue, so the two match up.
	            double res = double.Parse(GetAttribute(AttributeKey.ctime.ToString()));

	            if (res <= 0) return DateTime.MinValue;
	            return Parse(res);
	        }
	        set
	        {
	            Int64 a = 0;
	            if (value != DateTime.MinValue)
	            {
	                a = ToUnixTimeStampMS(value);
	            }
	            SetAttribute(AttributeKey.ctime.ToString(), a.ToString());
	        }
	    }

	    /// <summary>
	    /// Shows the path, so lists and debug output display the stored path attribute.
	    /// </summary>
	    public override string ToString() {
	        return GetAttribute(AttributeKey.path.ToString());
	    }
	    #endregion
	}

	[Serializable()]
	public class RX_fsobject: RX_base
	{
	    public RX_fsobject(XPathNavigator nv) : base(NodeName) {
	        if (nv.HasAttributes) {
	            ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
	        }
	    }

	    public RX_fsobject(string xml) : base(NodeName){
	        FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
	    }

	    public RX_fsobject() : base(NodeName){}

	    public static string NodeName {
	        get{
	            return "fsobject";
	        }
	    }

	    public static List<RX_fsobject> fromXml2List(string xml){
	        var list = new List<RX_fsobject>();

	        XmlDocument doc = new XmlDocument();
	        doc.LoadXml(xml);
	        XPathNavigator nav = doc.CreateNavigator();
	        string selectEpr = "//" + NodeName;

	        XPathExpression Expr = nav.Compile(selectEpr);
	        Expr.AddSort("count(@" + AttributeKey.sizebytes.ToString() + ")", XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Number); // count the sizebytes attribute
	        Expr.AddSort("@" + AttributeKey.path.ToString(), XmlSortOrder.Ascending, XmlCaseOrder.None, "", XmlDataType.Text);
	        XPathNodeIterator iter = nav.Select(Expr);
	        if (iter.Count > 0) {
	            while (iter.MoveNext()) {
	                list.Add(new RX_fsobject(iter.Current));
	            }
	        }

	        return list;
	    }

	    #region Properties

	    public enum AttributeKey {
	        /// <summary>
	        /// Each name is also the XML attribute name used by the accessors below.
	        /// </summary>
	        id,fscontent_id,path,sizebytes,modified,attributes, ctime, attr, dtime
	    };
	    
        // fsobject attr value
	    public enum attrValue {
	        /// <summary>
	        /// Only bits 2 and 32 are named here; any other bit set in attr is ignored by
	        /// P_attrString.
	        /// </summary>
	        MarkForDelete = 1<<1,FullTextIndexed = 1<<5
	    }

	    public string P_id {
	        get { return GetAttribute(AttributeKey.id.ToString()); }
	        set { SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
	    }

	    public string P_fscontent_id {
	        get { return GetAttribute(AttributeKey.fscontent_id.ToString()); }
	        set { SetAttribute(AttributeKey.fscontent_id.ToString(), value.ToString()); }
	    }

	    public string P_path {
	        get { return GetAttribute(AttributeKey.path.ToString()); }
	        set { SetAttribute(AttributeKey.path.ToString(), FormatXml(value.ToString())); }
	    }

	    public bool IsDirectory {
	        // True when attributes is exactly "Directory" (case-sensitive), or when path ends in a
	        // backslash or a forward slash, so "docs/" counts as a directory even without that
	        // attribute.
	        get { return P_attributes.Equals("Directory") || P_path.EndsWith("\\") || P_path.EndsWith("/"); }
	    }
	    
        /// <summary>
        /// MarkForDelete wins over FullTextIndexed. For attr 34 (2 + 32) the result is
        /// "MarkForDelete", 32 gives "FullTextIndexed", and 0 or any other bits give "Enabled".
        /// </summary>
        public string P_attrString {
	        get
	        {
	            int attr = P_attr;

	            if ((attr & (int)attrValue.MarkForDelete) > 0) // deletion
	            {
	                return attrValue.MarkForDelete.ToString();
	            }
	            else if ((attr & (int)attrValue.FullTextIndexed) > 0) // full text indexed
	            {
	                return attrValue.FullTextIndexed.ToString();
	            }

	            return "Enabled";
	        }
	    }

	    public string P_attributes
	    {
	        get { return GetAttribute(AttributeKey.attributes.ToString()); }
	        set { SetAttribute(AttributeKey.attributes.ToString(), value.ToString()); }
	    }

	    public int P_attr
	    {
	        get
	        {
	            // A missing or empty attr reads as 0, but non-numeric text still makes int.Parse
	            // throw.
	            if (string.IsNullOrEmpty(GetAttribute(AttributeKey.attr.ToString()))) return 0;
	            return int.Parse(GetAttribute(AttributeKey.attr.ToString()));
	        }
	        set { SetAttribute(AttributeKey.attr.ToString(), value.ToString()); }
	    }

	    public DateTime P_modified
	    {
	        get
	        {
	            double res = 0;
	            // TryParse leaves res at 0 for a missing or unparsable value, so such values read
	            // as DateTime.MinValue instead of throwing. The setter stores 0 for MinValue,
	            // keeping the pair consistent.
	            double.TryParse(GetAttribute(AttributeKey.modified.ToString()), out res);

	            if (res <= 0) return DateTime.MinValue;
	            return Parse(res);
	        }
	        set
	        {
	            Int64 a = 0;

	            if (value != DateTime.MinValue)
	            {
	                a = ToUnixTimeStampMS(value);
	            }
	            SetAttribute(AttributeKey.modified.ToString(), a.ToString());
	        }
	    }

	    public DateTime P_ctime
	    {
	        get
	        {
	            double res = 0;
	            // Same conversion as P_modified: bad, zero or negative ctime reads as
	            // DateTime.MinValue.
	            double.TryParse(GetAttribute(AttributeKey.ctime.ToString()), out res);

	            if (res <= 0) return DateTime.MinValue;
	            return Parse(res);
	        }
	        set
	        {
	            Int64 a = 0;
	            if (value != DateTime.MinValue)
	            {
	                a = ToUnixTimeStampMS(value);
	            }
	            SetAttribute(AttributeKey.ctime.ToString(), a.ToString());
	        }
	    }

	    public Int64 P_sizebytes
	    {
	        get
	        {
	            // An empty or missing sizebytes reads as 0; non-numeric text still throws from
	            // Int64.Parse.
	            if (!string.IsNullOrEmpty(GetAttribute(AttributeKey.sizebytes.ToString())))
	                return Int64.Parse(GetAttribute(AttributeKey.sizebytes.ToString()));
	            return 0;
	        }
	        set { SetAttribute(AttributeKey.sizebytes.ToString(), value.ToString()); }
	    }

	    public string P_sizebytesString
	    {
	        // Display form of P_sizebytes, produced by the base FormatBytes.
	        get { return FormatBytes(P_sizebytes); }
	    }

	    /// <summary>
	    /// Raw number stored in dtime; P_dtimeString reads and writes the same attribute as a
	    /// DateTime, so setting either one replaces the other.
	    /// </summary>
	    public Int64 P_dtime
        {
            get
            {
                if (!string.IsNullOrEmpty(GetAttribute(AttributeKey.dtime.ToString())))
                    return Int64.Parse(GetAttribute(AttributeKey.dtime.ToString()));
                return 0;
            }
            set { SetAttribute(AttributeKey.dtime.ToString(), value.ToString()); }
        }
		// deletion time
	    public DateTime P_dtimeString {
	        // Converts dtime the same way as P_modified: unparsable, zero or negative reads as
	        // DateTime.MinValue, and MinValue is written back as 0.
	        get {
	            double res = 0;
	            double.TryParse(GetAttribute(AttributeKey.dtime.ToString()), out res);

	            if (res <= 0) return DateTime.MinValue;
	            return Parse(res);
	        }
	        set {            
	            Int64 a = 0;
	            if (value != DateTime.MinValue) {
	                a = ToUnixTimeStampMS(value);
	            }
	            SetAttribute(AttributeKey.dtime.ToString(), a.ToString());
	        }
	    }

        #endregion
	}

	/// <summary>
	/// Has no string constructor and no typed accessors, so objects come only from an
	/// XPathNavigator or empty, and the key list only tells ParseAttributes what to read. It is the
	/// one class in this group without Serializable.
	/// </summary>
	public class RX_fsobject_chunk : RX_base
	{
		public RX_fsobject_chunk(XPathNavigator nv) : base(NodeName){
			if (nv.HasAttributes){
				ParseAttributes(Enum.GetNames(typeof(AttributeKey)),nv);
			}
		}

		public RX_fsobject_chunk() : base(NodeName){}

		public static string NodeName{
			get{
				return "fsobject_chunk";
			}
		}

		/// <summary>
		/// Returns null when no fsobject_chunk element exists in the document.
		/// </summary>
		public static List<RX_fsobject_chunk> fromXml2List(string xml){
			List<RX_fsobject_chunk> list = null;

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XPathNavigator nav = doc.CreateNavigator();
			string selectEpr = "//" + NodeName;

			XPathNodeIterator iter = nav.Select(selectEpr);
			if (iter.Count > 0){
				list = new List<RX_fsobject_chunk>();

				while (iter.MoveNext()){
					list.Add(new RX_fsobject_chunk(iter.Current));
				}
			}

			return list;
		}

		#region Properties
		public enum AttributeKey{
			dataserver_id,fsobject_task_id,fsobject_id,fscontent_id,task_id,path,sizebytes,instancesizebytes,objectsizebytes,
            offset,modified,attributes,mountpath_id,volume_id,chunk_id,segment,maxsegment,ctime,fileversion,format,blockoffset,
            blocksize,pathhash,newest,deduppathhash,delete,attr,delete_object_task_id
		};
		#endregion
	}

	/// <summary>
	/// There is no parameterless constructor, so each instance starts from an element or an XML
	/// string.
	/// </summary>
	[Serializable()]
	public class RX_fsobject_search: RX_base
	{
	    public RX_fsobject_search(XPathNavigator nv) : base(NodeName){
	        if (nv.HasAttributes){
	            ParseAttributes(Enum.GetNames(typeof(AttributeKey)), nv);
	        }
	    }

	    public RX_fsobject_search(string xml) : base(NodeName){
	        FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
	    }

	    public static string NodeName{
	        get{
	            return "fsobject_search";
	        }
	    }

	    /// <summary>
	    /// Returns null, not an empty list, when no fsobject_search element is found.
	    /// </summary>
	    public static List<RX_fsobject_search> fromXml2List(string xml){
	        List<RX_fsobject_search> list = null;

	        XmlDocument doc = new XmlDocument();
	        doc.LoadXml(xml);
	        XPathNavigator nav = doc.CreateNavigator();
	        string selectEpr = "//" + NodeName;

	        XPathNodeIterator iter = nav.Select(selectEpr);
	        if (iter.Count > 0){
	            list = new List<RX_fsobject_search>();

	            while (iter.MoveNext()) {
	                list.Add(new RX_fsobject_search(iter.Current));
	            }
	        }

	        return list;
	    }

	    #region Properties

	    public enum AttributeKey
	    {
	        path, sizebytes, modified, nextindex, totalhits
	    };

	    public string P_path{
	        get { return GetAttribute(AttributeKey.path.ToString()); }
	    }

	    public int P_totalhits{
	        get {
	            // int.Parse throws if totalhits is missing or not a number, whereas P_nextindex
	            // below falls back to 0 when empty.
	            return int.Parse(GetAttribute(AttributeKey.totalhits.ToString()));
	        }
	    }

	    public int P_nextindex{
	        get {
	            if (string.IsNullOrEmpty(GetAttribute(AttributeKey.nextindex.ToString()))) return 0;
	            return int.Parse(GetAttribute(AttributeKey.nextindex.ToString()));
	        }
	    }

	    public DateTime P_modified {
	        get {
	            // An unparsable, zero or negative modified reads as DateTime.MinValue, and the
	            // setter writes 0 for MinValue.
	            double res = 0;
	            double.TryParse(GetAttribute(AttributeKey.modified.ToString()), out res);

	            if (res <= 0) return DateTime.MinValue;
	            return Parse(res);
	        }
	        set {
                Int64 a = 0;
	            if (value != DateTime.MinValue)
	            {
	                a = ToUnixTimeStampMS(value);
	            }
	            SetAttribute(AttributeKey.modified.ToString(), a.ToString());
	        }
	    }
	    public Int64 P_sizebytes
	    {
	        get
	        {
	            // An empty or missing sizebytes reads as 0, and P_sizebytesString formats the same
	            // value.
	            if (!string.IsNullOrEmpty(GetAttribute(AttributeKey.sizebytes.ToString())))
	                return Int64.Parse(GetAttribute(AttributeKey.sizebytes.ToString()));
	            return 0;
	        }
	        set { SetAttribute(AttributeKey.sizebytes.ToString(), value.ToString()); }
	    }

	    public string P_sizebytesString
	    {
	        get { return FormatBytes(P_sizebytes); }
	    }
	    #endregion
	}

	[Serializable()]
	public class RX_fsobject_task: RX_base
	{
		public RX_fsobject_task(XPathNavigator nv) : base(NodeName){
			if (nv.HasAttributes){
				ParseAttributes(Enum.GetNames(typeof(AttributeKey)),nv);
			}
		}

		public RX_fsobject_task(string xml) : base(NodeName){
			FromXml(xml, Enum.GetNames(typeof(AttributeKey)));
		}

		public static string NodeName{
			get{
				return "fsobject_task";
			}
		}

		/// <summary>
		/// Returns an empty list, never null, when no fsobject_task element exists.
		/// </summary>
		public static List<RX_fsobject_task> fromXml2List(string xml){
            var list = new List<RX_fsobject_task>();

			XmlDocument doc = new XmlDocument();
			doc.LoadXml(xml);
			XPathNavigator nav = doc.CreateNavigator();
			string selectEpr = "//" + NodeName;

			XPathNodeIterator iter = nav.Select(selectEpr);
			if (iter.Count > 0){
				while (iter.MoveNext()){
					list.Add(new RX_fsobject_task(iter.Current));
				}
			}

			return list;
		}

		#region Properties

		public enum AttributeKey{
			id,fsobject_id,fscontent_id,sizebytes,offset,task_id,mountpath_id,volume_id,chunk_id,segment,ctime,attr,modified,
            path
		};

		public enum attrValue{
			/// <summary>
			/// Bit flags 1, 2, 4 and 8 for attr. This class has no status-string view, so callers
			/// test bits against P_attr, for example (P_attr &amp; (int)attrValue.FullFile) != 0.
			/// </summary>
			Confirmed = 1<<0,FullFile = 1<<1,Delete = 1<<2, FileDedup = 1<<3
		};

		public string P_id
		{
			get{return GetAttribute(AttributeKey.id.ToString());}
			set{ SetAttribute(AttributeKey.id.ToString(), value.ToString()); }
		}

		public string P_fscontent_id{
			get{return GetAttribute(AttributeKey.fscontent_id.ToString());}
			set{ SetAttribute(AttributeKey.fscontent_id.ToString(), value.ToString()); }
		}

		public string P_path
		{
			get{return GetAttribute(AttributeKey.path.ToString());}
			// Path is stored as given here, while fsobject_id and task_id pass through FormatXml.
			set { SetAttribute(AttributeKey.path.ToString(), value.ToString()); }
		}

		public string P_fsobject_id{
			get{return GetAttribute(AttributeKey.fsobject_id.ToString());}
			set { SetAttribute(AttributeKey.fsobject_id.ToString(), FormatXml(value.ToString())); }
		}

		public string P_task_id{
			get{return GetAttribute(AttributeKey.task_id.ToString());}
			set { SetAttribute(AttributeKey.task_id.ToString(), FormatXml(value.ToString())); }
		}

		public int P_attr
		{
			get
			{
				// A missing or empty attr reads as 0 instead of throwing.
				if (string.IsNullOrEmpty(GetAttribute(AttributeKey.attr.ToString()))) return 0;
				return int.Parse(GetAttribute(AttributeKey.attr.ToString()));
			}
			set { SetAttribute(AttributeKey.attr.ToString(), value.ToString()); }
		}

		public DateTime P_ctime
		{
			get
			{
				// An unparsable, zero or negative ctime reads as DateTime.MinValue, and MinValue
				// is stored as 0.
				double res = 0;
				double.TryParse(GetAttribute(AttributeKey.ctime.ToString()), out res);
				
				if (res <= 0) return DateTime.MinValue;
				return Parse(res);
			}
			set
			{
				Int64 a = 0;
				if (value != DateTime.MinValue){					
                    a = ToUnixTimeStampMS(value);;	
				}
				SetAttribute(AttributeKey.ctime.ToString(), a.ToString());
			}
		}

		public DateTime P_modified
		{
			get{
				// Same rule for modified: a bad or non-positive value reads as DateTime.MinValue.
				double res = 0;
				double.TryParse(GetAttribute(AttributeKey.modified.ToString()), out res);

				if (res <= 0) return DateTime.MinValue;
			    return Parse(res);
			}
			set{
				Int64 a = 0;

				if (value != DateTime.MinValue){
				    a = ToUnixTimeStampMS(value);
				}
				SetAttribute(AttributeKey.modified.ToString(), a.ToString());
			}
		}
		public Int64 P_sizebytes
		{
			get
			{
				// An empty or missing sizebytes reads as 0; any other non-numeric text throws from
				// Int64.Parse.
				if (!string.IsNullOrEmpty(GetAttribute(AttributeKey.sizebytes.ToString())))
					return Int64.Parse(GetAttribute(AttributeKey.sizebytes.ToString()) );
				return 0;
			}
			set{ SetAttribute(AttributeKey.sizebytes.ToString(), value.ToString());}
		}

		public string P_sizebytesString
		{
			get {return FormatBytes(P_sizebytes);}
		}
		#endregion
	}
}
