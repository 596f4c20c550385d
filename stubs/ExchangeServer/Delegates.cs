// Sustituto de Exchange Web Services (EWS): tipos del proxy SOAP para delegados y disponibilidad
// (free/busy), con sólo los miembros que usa ExchangeConnector.
using System;

namespace ExchangeConnector.EWS
{
    #region Delegados

    public enum DelegateFolderPermissionLevelType { None, Editor, Reviewer, Author, Custom }

    public class UserIdType { public string PrimarySmtpAddress; }

    public class DelegatePermissionsType
    {
        public DelegateFolderPermissionLevelType CalendarFolderPermissionLevel;
        public bool CalendarFolderPermissionLevelSpecified;
        public DelegateFolderPermissionLevelType TasksFolderPermissionLevel;
        public bool TasksFolderPermissionLevelSpecified;
        /// <summary>
        /// Unlike the EWS proxy, where these Specified flags pair with InboxFolderPermissionLevel,
        /// ContactsFolderPermissionLevel, NotesFolderPermissionLevel and
        /// JournalFolderPermissionLevel fields, this stub has only the flags, so those four levels
        /// cannot be given a value.
        /// </summary>
        public bool InboxFolderPermissionLevelSpecified;
        public bool ContactsFolderPermissionLevelSpecified;
        public bool NotesFolderPermissionLevelSpecified;
        public bool JournalFolderPermissionLevelSpecified;
    }

    public class DelegateUserType
    {
        public UserIdType UserId;
        public DelegatePermissionsType DelegatePermissions;
        public bool ReceiveCopiesOfMeetingMessages;
        public bool ReceiveCopiesOfMeetingMessagesSpecified;
        public bool ViewPrivateItems;
        public bool ViewPrivateItemsSpecified;
    }

    public class AddDelegateType
    {
        public EmailAddressType Mailbox;
        public DelegateUserType[] DelegateUsers;
        /// <summary>
        /// The EWS AddDelegateType also has the DeliverMeetingRequests field that this flag marks
        /// as set; the stub keeps only the flag.
        /// </summary>
        public bool DeliverMeetingRequestsSpecified;
    }

    public class RemoveDelegateType
    {
        public EmailAddressType Mailbox;
        public UserIdType[] UserIds;
    }

    public class DelegateUserResponseMessageType : ResponseMessageType { }

    public class BaseDelegateResponseMessageType : ResponseMessageType
    {
        public DelegateUserResponseMessageType[] ResponseMessages;
    }

    public class AddDelegateResponseMessageType : BaseDelegateResponseMessageType { }

    public class RemoveDelegateResponseMessageType : BaseDelegateResponseMessageType { }

    #endregion

    #region Disponibilidad

    public class SerializableTimeZoneTime
    {
        public int Bias;
        public string Time;
        public short DayOrder;
        public short Month;
        public string DayOfWeek;
    }

    public class SerializableTimeZone
    {
        public int Bias;
        public SerializableTimeZoneTime StandardTime;
        public SerializableTimeZoneTime DaylightTime;
    }

    public class EmailAddress { public string Address; }

    public class MailboxData { public EmailAddress Email; }

    public class Duration
    {
        public DateTime StartTime;
        public DateTime EndTime;
    }

    public class FreeBusyViewOptionsType
    {
        public Duration TimeWindow;
        public int MergedFreeBusyIntervalInMinutes;
        public bool MergedFreeBusyIntervalInMinutesSpecified;
    }

    public class GetUserAvailabilityRequestType
    {
        public SerializableTimeZone TimeZone;
        public MailboxData[] MailboxDataArray;
        public FreeBusyViewOptionsType FreeBusyViewOptions;
    }

    public enum LegacyFreeBusyType { Free, Tentative, Busy, OOF, NoData }

    public class CalendarEvent { public LegacyFreeBusyType BusyType; }

    public class FreeBusyView { public CalendarEvent[] CalendarEventArray; }

    public class FreeBusyResponseType
    {
        public ResponseMessageType ResponseMessage;
        public FreeBusyView FreeBusyView;
    }

    public class SuggestionsResponseType { public ResponseMessageType ResponseMessage; }

    public class GetUserAvailabilityResponseType
    {
        public FreeBusyResponseType[] FreeBusyResponseArray;
        public SuggestionsResponseType SuggestionsResponse;
    }

    #endregion
}
