// Sustituto de Exchange Web Services (EWS): tipos del proxy SOAP (cabeceras y respuestas)
// con sólo los miembros que usa ExchangeConnector.
namespace ExchangeConnector.EWS
{
    #region Cabeceras SOAP

    public class RequestServerVersion { public ExchangeVersionType Version; }

    /// <summary>
    /// Only one version exists here; EWS also has Exchange2007, Exchange2010 and later values.
    /// </summary>
    public enum ExchangeVersionType { Exchange2007_SP1 }

    public class ExchangeImpersonationType { public ConnectingSIDType ConnectingSID; }

    public class ConnectingSIDType { public string PrimarySmtpAddress; }

    #endregion

    #region Respuestas

    public enum ResponseClassType { Success, Warning, Error }

    public class ResponseMessageType
    {
        public ResponseClassType ResponseClass;
        public string MessageText;
    }

    public class ArrayOfResponseMessagesType { public ResponseMessageType[] Items; }

    public class BaseResponseMessageType { public ArrayOfResponseMessagesType ResponseMessages; }

    public class SubscribeResponseType : BaseResponseMessageType { }
    public class UnsubscribeResponseType : BaseResponseMessageType { }
    public class GetEventsResponseType : BaseResponseMessageType { }
    public class GetFolderResponseType : BaseResponseMessageType { }
    public class UpdateFolderResponseType : BaseResponseMessageType { }
    public class GetItemResponseType : BaseResponseMessageType { }
    public class FindItemResponseType : BaseResponseMessageType { }
    public class CreateItemResponseType : BaseResponseMessageType { }
    public class UpdateItemResponseType : BaseResponseMessageType { }
    public class DeleteItemResponseType : BaseResponseMessageType { }
    public class MoveItemResponseType : BaseResponseMessageType { }

    public class SubscribeResponseMessageType : ResponseMessageType
    {
        public string SubscriptionId;
        public string Watermark;
    }

    /// <summary>
    /// Empty here; in EWS this message carries a Notification with the subscription's events and
    /// watermarks.
    /// </summary>
    public class GetEventsResponseMessageType : ResponseMessageType { }

    public class FolderInfoResponseMessageType : ResponseMessageType { public BaseFolderType[] Folders; }

    public class ItemInfoResponseMessageType : ResponseMessageType { public ArrayOfRealItemsType Items; }

    public class FindItemResponseMessageType : ResponseMessageType { public FindItemParentType RootFolder; }

    public class FindItemParentType
    {
        public object Item;
        public bool IncludesLastItemInRange;
        public int IndexedPagingOffset;
    }

    public class ArrayOfRealItemsType { public ItemType[] Items; }

    public class ArrayOfGroupedItemsType { public GroupedItemsType[] Items; }

    public class GroupedItemsType { public ArrayOfRealItemsType Items; }

    #endregion
}
