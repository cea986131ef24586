/*
 * Models olaccount, olattachment, olfolder and olobject XML elements as RX_base attribute sets
 * keyed by each class's AttributeKey member names. Each class can start empty or be filled from an
 * XPathNavigator, and an element without attributes skips parsing. RX_olobject can also be built
 * from an XmlNode: it rebuilds the node's attributes into a standalone element string and parses
 * that with FromXml. Every class carries an attrValue enum of single-bit flags, and RX_olobject
 * maps its messageclass attribute to a file name for the item.
 */
using System;
using System.Xml;
using System.Xml.XPath;

namespace QuariTix
{
    /// <summary>
    /// Represents .NET model class that corresponds to olaccount
    /// </summary>
    public class RX_olaccount : RX_base
    {
        #region Constructor
        public RX_olaccount(XPathNavigator nv)
            : base(RX_olaccount.NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(System.Enum.GetNames(typeof(RX_olaccount.AttributeKey)), nv);
            }
        }
        public RX_olaccount()
            : base(RX_olaccount.NodeName)
        {
        }
        #endregion

        public static String NodeName
        {
            get { return "olaccount"; }
        }

        public enum AttributeKey
        {
            id, dataset_id, accounttype, displayname, profile, username, pwd, smtpaddress, attr, ctime
        };
        public enum attrValue { Disabled = 0x01, MarkForDelete = 0x02, Detached = 0x04,
            Offline = 0x08, NotExist = 0x10 };
    }

    public class RX_olattachment : RX_base
    {
        #region Constructor
        public RX_olattachment() : base(RX_olattachment.NodeName) { }
        public RX_olattachment(XPathNavigator nv) : base(RX_olattachment.NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(System.Enum.GetNames(typeof(RX_olattachment.AttributeKey)), nv);
            }
        }
        #endregion

        public static String NodeName
        {
            get { return "olattachment"; }
        }

        public enum AttributeKey
        {
            id, olobject_id, type, displayname, filename, olindex, position, pathname, sizebytes, attr, ctime
        };
        public enum attrValue
        {
            Disabled = 0x01, MarkForDelete = 0x02, Detached = 0x04, Offline = 0x08, NotExist = 0x10
        };
    }

    public class RX_olfolder : RX_base
    {
        #region Constructor
        public RX_olfolder()
            : base(RX_olfolder.NodeName)
        {
        }
        public RX_olfolder(XPathNavigator nv)
            : base(RX_olfolder.NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(System.Enum.GetNames(typeof(RX_olfolder.AttributeKey)), nv);
            }
        }
        #endregion

        public static String NodeName
        {
            get { return "olfolder"; }
        }

        public enum AttributeKey
        {
            id, parent_id, olstore_id, entryid, name, folderpath, fullfolderpath, defaultitemtype,
            defaultmessageclass, description, lastarchivingtime, attr, ctime
        };
        /// <summary>
        /// Adds IncludeAllSubFolder and TaskAdded bits above the five flags shared with the other
        /// ol classes.
        /// </summary>
        public enum attrValue
        {
            Disabled = 0x01, MarkForDelete = 0x02, Detached = 0x04, Offline = 0x08, NotExist = 0x10,
            IncludeAllSubFolder = 0x20, TaskAdded = 0x40
        };
    }
    /// <summary>
    /// Represents .NET model class that corresponds to olobject
    /// </summary>
    public class RX_olobject : RX_base
    {
        public RX_olobject() : base(RX_olobject.NodeName) { }
        /// <summary>
        /// n must be an element node, since Attributes is read without a null check. Only
        /// attributes with an empty NamespaceURI are copied, which drops xmlns declarations and
        /// prefixed attributes, and OuterXml keeps each value escaped. For example id=5 plus
        /// xmlns:x and x:tag become &lt;olobject id="5" /&gt;, which FromXml then reads. Child
        /// nodes are not copied.
        /// </summary>
        public RX_olobject(XmlNode n) : base(RX_olobject.NodeName)
        {
            string attributes = "";
            for (int i = 0; i < n.Attributes.Count; i++)
            {
                if (n.Attributes[i].NamespaceURI.Length == 0)
                    attributes += n.Attributes[i].OuterXml + " ";
            }
            attributes = "<" + RX_olobject.NodeName + " " + attributes + "/>";
            this.FromXml(attributes, System.Enum.GetNames(typeof(RX_olobject.AttributeKey)));
        }
        #region Constructor
        public RX_olobject(XPathNavigator nv) : base(RX_olobject.NodeName)
        {
            if (nv.HasAttributes)
            {
                this.ParseAttributes(System.Enum.GetNames(typeof(RX_olobject.AttributeKey)), nv);
            }
        }
        #endregion

        public static String NodeName
        {
            get { return "olobject"; }
        }
        /// <summary>
        /// Compares messageclass exactly and case-sensitively against six names; for example
        /// _MailItem gives MailItem.msg, and any other text gives OtherItem.msg. Equals is called
        /// on the attribute text, so that text must not be null.
        /// </summary>
        public string getObjectName()
        {
            string objectName = null;
            string messageClass = GetAttribute(RX_olobject.AttributeKey.messageclass.ToString());
            if (messageClass.Equals("_AppointmentItem"))
            {
                objectName = "AppointmentItem.msg";
            }
            else if (messageClass.Equals("_ContactItem"))
            {
                objectName = "ContactItem.msg";
            }
            else if (messageClass.Equals("_MailItem"))
            {
                objectName = "MailItem.msg";
            }
            else if (messageClass.Equals("_MeetingItem"))
            {
                objectName = "MeetingItem.msg";
            }
            else if (messageClass.Equals("_NoteItem"))
            {
                objectName = "NoteItem.msg";
            }
            else if (messageClass.Equals("_TaskItem"))
            {
                objectName = "TaskItem.msg";
            }
            else
            {
                objectName = "OtherItem.msg";
            }
            return objectName;
        }

        public enum AttributeKey
        {
            id, olfolder_id, task_id, entryid, messageclass, createtime, sizebytes,
            attr, ctime
        };
        public enum attrValue
        {
            Disabled = 0x01, MarkForDelete = 0x02, Detached = 0x04, Offline = 0x08, NotExist = 0x10
        };
    }
}
