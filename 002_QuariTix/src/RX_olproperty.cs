/*
 * Turns an XML string into a list of records, one for each "olproperty" element. The static list
 * builder loads the document and selects every olproperty element at any depth, in document order.
 * It then builds one record per element with the navigator constructor, which passes the
 * AttributeKey names to ParseAttributes from RX_base. The class also holds an enum of bit values
 * and enums of property names grouped by item kind: appointment, contact, folder, mail, note and
 * task.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Xml;

namespace QuariTix
{
    /// <summary>
    /// Each instance stands for one element. The name given to the base constructor and the XPath
    /// query in fromXml2List both come from NodeName, so the two stay in step only while both read
    /// from it.
    /// </summary>
    public class RX_olproperty : RX_base   
    {
        /// <summary>
        /// The member names are the keys handed to ParseAttributes. Renaming a member changes the
        /// key string passed in, for example olobject_id.
        /// </summary>
        public enum AttributeKey
        {
            id,
            olobject_id,
            name,
            value,
        }

        /// <summary>
        /// Each value is a distinct bit, so several can share one number. For example, 9 decomposes
        /// as 1 (Disabled) plus 8 (Offline), and 16 alone is NotExist.
        /// </summary>
        public enum attrValue
        {
            Disabled    = 1 ,
            MarkForDelete = 2 ,
            Detached    = 4 ,
            Offline     = 8 ,
            NotExist    = 16 ,
        }

        /// <summary>
        /// Members take implicit values from 0 in declaration order: AllDayEvent is 0, Body is 1,
        /// and so on up to Subject at 20. Inserting a member shifts the value of every later one,
        /// so anything that keeps the number instead of the name would then point at a different
        /// property.
        /// </summary>
        public enum Property_AppointmentItem
        {
                AllDayEvent,
                Body,
                Categories,
                Duration,
                EndUTC,
                GlobalAppointmentID,
                Importance,
                IsRecurring,
                IsOnlineMeeting,
                IsConflict,
                LastModificationTime,
                Location,
                MeetingStatus,
                OptionalAttendees,
                Organizer,
                Recipients,
                RecurrenceState,
                RequiredAttendees,
                ResponseStatus,
                StartUTC,
                Subject,
            }


        public enum Property_ContactItem
        {
            Account,
            Anniversary,
            AssistantName,
            AssistantTelephoneNumber,
            BillingInformation,
            Birthday,
            Body,
            Business2TelephoneNumber,
            BusinessAddress,
            BusinessAddressCity,
            BusinessAddressCountry,
            BusinessAddressPostalCode,
            BusinessAddressPostOfficeBox,
            BusinessAddressState,
            BusinessAddressStreet,
            BusinessCardLayoutXml,
            BusinessCardType,
            BusinessFaxNumber,
            BusinessHomePage,
            BusinessTelephoneNumber,
            CallbackTelephoneNumber,
            CarTelephoneNumber,
            Categories,
            Children,
            Companies,
            CompanyAndFullName,
            CompanyLastFirstNoSpace,
            CompanyLastFirstSpaceOnly,
            CompanyMainTelephoneNumber,
            CompanyName,
            ComputerNetworkName,
            CustomerID,
            Department,
            Email1Address,
            Email1AddressType,
            Email1DisplayName,
            Email1EntryID,
            Email2Address,
            Email2AddressType,
            Email2DisplayName,
            Email2EntryID,
            Email3Address,
            Email3AddressType,
            Email3DisplayName,
            Email3EntryID,
            FileAs,
            FirstName,
            FTPSite,
            FullName,
            FullNameAndCompany,
            Gender,
            GovernmentIDNumber,
            HasPicture,
            Hobby,
            Home2TelephoneNumber,
            HomeAddress,
            HomeAddressCity,
            HomeAddressCountry,
            HomeAddressPostalCode,
            HomeAddressPostOfficeBox,
            HomeAddressState,
            HomeAddressStreet,
            HomeFaxNumber,
            HomeTelephoneNumber,
            IMAddress,
            Importance,
            Initials,
            InternetFreeBusyAddress,
            ISDNNumber,
            JobTitle,
            Language,
            LastFirstAndSuffix,
            LastFirstNoSpace,
            LastFirstNoSpaceAndSuffix,
            LastFirstNoSpaceCompany,
            LastFirstSpaceOnly,
            LastFirstSpaceOnlyCompany,
            LastModificationTime,
            LastName,
            LastNameAndFirstName,
            MailingAddress,
            MailingAddressCity,
            MailingAddressCountry,
            MailingAddressPostalCode,
            MailingAddressPostOfficeBox,
            MailingAddressState,
            MailingAddressStreet,
            ManagerName,
            MiddleName,
            MobileTelephoneNumber,
            NetMeetingAlias,
            NickName,
            OfficeLocation,
            OrganizationalIDNumber,
            OtherAddress,
            OtherAddressCity,
            OtherAddressCountry,
            OtherAddressPostalCode,
            OtherAddressPostOfficeBox,
            OtherAddressState,
            OtherAddressStreet,
            OtherFaxNumber,
            OtherTelephoneNumber,
            PagerNumber,
            PersonalHomePage,
            Profession,
            RadioTelephoneNumber,
            ReferredBy,
            SelectedMailingAddress,
            Sensitivity,
            Spouse,
            Suffix,
            TelexNumber,
            Title,
            TTYTDDTelephoneNumber,
            WebPage,
            YomiCompanyName,
            YomiFirstName,
            YomiLastName
        }

        public enum Property_Folder
        {
            AddressBookName,
        }

        public enum Property_MailItem
        {
                BCC,
                Body,
                BodyFormat,
                Categories,
                CC,
                CreationTime,
                ExpiryTime,
                HTMLBody,
                LastModificationTime,
                SenderEmailAddress,
                SenderEmailType,
                SenderName,
                Subject,
                To,
            }

        public enum Property_NoteItem
        {
                Body,
                Categories,
                Color,
                Height,
                LastModificationTime,
                Left,
                Subject,
                Top,
                Width,
            }

        public enum Property_TaskItem
        {
                ActualWork,
                Body,
                Categories,
                Complete,
                DateCompleted,
                DelegationState,
                DueDate,
                Importance,
                LastModificationTime,
                Owner,
                Ownership,
                PercentComplete,
                ReminderTime,
                Role,
                SchedulePlusPriority,
                Sensitivity,
                StartDate,
                Status,
                Subject,
                TeamTask,
                TotalWork,
            }
        
        public RX_olproperty() :
            base(RX_olproperty.NodeName)
        {

        }
        /// <summary>
        /// Attributes are parsed only when the node has some, so an element such as
        /// &lt;olproperty/&gt; gives the same empty record as the parameterless constructor. A null
        /// nv throws NullReferenceException, because HasAttributes is read first.
        /// </summary>
        public RX_olproperty(XPathNavigator nv) :
            base(RX_olproperty.NodeName)
        {
            if (nv.HasAttributes) ParseAttributes(Enum.GetNames(typeof(RX_olproperty.AttributeKey)), nv);
        }

        public static string NodeName
        {
            get
            {
                return "olproperty";
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when the XML has no olproperty element, so callers must
        /// check for null before iterating.
        /// </summary>
        public static List<RX_olproperty> fromXml2List(string xml)
        {
            List<RX_olproperty> retV = null;
            // Create an XML document from the XML string
            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException for text that is not well-formed XML. Nothing here
            // catches it, so it reaches the caller.
            doc.LoadXml(xml);
            // Select the nodes
            XPathNavigator nav = doc.CreateNavigator();
            // The descendant axis matches at any depth. For example,
            // <root><olproperty/><g><olproperty/></g></root> yields two records.
            string exp = "//" + RX_olproperty.NodeName;
            XPathNodeIterator iterator = nav.Select(exp);
            // Loop over returned nodes.
            if (iterator.Count > 0)
            {
                retV = new List<RX_olproperty>(); 
                while (iterator.MoveNext())
                {
                    // iterator.Current is the matched element, so the constructor checks that
                    // element's own attributes, and a new record is built for each match.
                    retV.Add(new RX_olproperty(iterator.Current));
                }
            }

            return retV;
        }
    }
}
