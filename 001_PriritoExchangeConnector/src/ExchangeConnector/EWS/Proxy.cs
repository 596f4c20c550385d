/*
 * Wraps one Exchange Web Services binding that impersonates a single mailbox, with one method per
 * request kind, each returning success as a bool and results through out parameters. Most methods
 * pass the server reply to a ValidateResponse overload, which checks each response message's class
 * and builds the text returned in message or messages. Every method that calls the server catches
 * exceptions and returns their text, including the exception ValidateResponse throws on a reply
 * with no response messages. The constructor builds the binding once, every call shares it, and
 * Dispose releases it and clears the field.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Reflection;

namespace ExchangeConnector.EWS
{
    internal class Proxy : IDisposable
    {
        /// <summary>
        /// Holds the connection settings, credentials, version header and impersonation header that
        /// every request below sends.
        /// </summary>
        private ExchangeServiceBinding Service;

        /// <summary>
        /// Holds the impersonated mailbox address given to the constructor; the class itself only
        /// writes it.
        /// </summary>
        public string PrimarySmtpAddress { get; protected set; }

        /// <summary>
        /// Reads the endpoint and credential choice from application settings. It uses either the
        /// process's default credentials or the configured login, password and domain.
        /// </summary>
        public Proxy(string primarySmtpAddress)
        {
            PrimarySmtpAddress = primarySmtpAddress;

            Service = new ExchangeServiceBinding();
            Service.Url = Properties.Settings.Default.EWSUrl;
            if (Properties.Settings.Default.EWSUseDefaultCredentials)
            {
                Service.UseDefaultCredentials = true;
            }
            else
            {
                Service.UseDefaultCredentials = false;
                Service.Credentials = new NetworkCredential(Properties.Settings.Default.EWSLogin, Properties.Settings.Default.EWSPassword, Properties.Settings.Default.EWSDomain);
            }
            // Sends the Exchange 2007 SP1 schema version with every request, so replies use that
            // version's shapes.
            Service.RequestServerVersionValue = new RequestServerVersion { Version = ExchangeVersionType.Exchange2007_SP1 };

            // Makes every request act on the mailbox with this SMTP address rather than on the
            // account behind the credentials.
            Service.ExchangeImpersonation = new ExchangeImpersonationType
            {
                ConnectingSID = new ConnectingSIDType { PrimarySmtpAddress = primarySmtpAddress }
            };
        }

        /// <summary>
        /// Releases nothing, because Dispose(false) skips the only branch that frees the binding.
        /// </summary>
        ~Proxy()
        {
            Dispose(false);
        }

        /// <summary>
        /// Returns true only when every response message succeeded; response is then the first
        /// message.
        /// </summary>
        internal bool Subscribe(SubscribeType request, out SubscribeResponseMessageType response, out string message)
        {
            response = null;
            message = null;

            try
            {
                SubscribeResponseType re = Service.Subscribe(request);

                if (ValidateResponse(re, out message))
                {
                    // The cast yields null instead of throwing if the first message is of another
                    // type, so a true result can still come with a null response.
                    response = re.ResponseMessages.Items[0] as SubscribeResponseMessageType;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Has no payload to return, so the result is just the check ValidateResponse makes on
        /// every message.
        /// </summary>
        internal bool Unsubscribe(UnsubscribeType request, out string message)
        {
            message = null;

            try
            {
                UnsubscribeResponseType re = Service.Unsubscribe(request);

                return ValidateResponse(re, out message);
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        internal bool GetEvents(GetEventsType request, out GetEventsResponseMessageType response, out string message)
        {
            response = null;
            message = null;

            try
            {
                GetEventsResponseType re = Service.GetEvents(request);

                if (ValidateResponse(re, out message))
                {
                    // Only the first response message is read, as with Subscribe.
                    response = re.ResponseMessages.Items[0] as GetEventsResponseMessageType;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the requested items, leaving out any whose parent folder is the mailbox's
        /// Deleted Items folder. Two server calls are made: one to find that folder's id, then the
        /// item fetch itself.
        /// </summary>
        internal bool GetItems(GetItemType request, out ItemType[] response, out string message)
        {
            response = null;
            message = null;

            try
            {
                // Asks for the Deleted Items folder by its well-known name, so its real id can be
                // compared with each item's parent folder.
                DistinguishedFolderIdType[] deletedItemFolders = new DistinguishedFolderIdType[] { new DistinguishedFolderIdType() { Id = DistinguishedFolderIdNameType.deleteditems } };
                FolderResponseShapeType deletedFolderShape = new FolderResponseShapeType { BaseShape = DefaultShapeNamesType.AllProperties };
                GetFolderResponseType deletedFoldersResponse = Service.GetFolder(new GetFolderType { FolderIds = deletedItemFolders, FolderShape = deletedFolderShape });
                BaseFolderType[] deletedFolders = new BaseFolderType[0];

                // If this lookup fails, deletedFolders stays empty and no filtering happens. A
                // reply with no response messages throws instead, which makes the whole method
                // return false.
                if (ValidateResponse(deletedFoldersResponse, out message))
                {
                    ResponseMessageType[] responses = deletedFoldersResponse.ResponseMessages.Items;
                    List<BaseFolderType> buffer = new List<BaseFolderType>();
                    for (int i = 0; i < responses.Length; i++)
                    {
                        FolderInfoResponseMessageType res = responses[i] as FolderInfoResponseMessageType;
                        if (res != null && res.Folders != null)
                        {
                            buffer.AddRange(res.Folders);
                        }
                    }

                    deletedFolders = buffer.ToArray();
                }

                // This second validation overwrites any message left by the folder check, so the
                // caller sees only the item fetch's outcome.
                GetItemResponseType re = Service.GetItem(request);

                if (ValidateResponse(re, out message))
                {
                    ResponseMessageType[] responses = re.ResponseMessages.Items;
                    List<ItemType> buffer = new List<ItemType>();
                    for (int i = 0; i < responses.Length; i++)
                    {
                        ItemInfoResponseMessageType res = responses[i] as ItemInfoResponseMessageType;
                        if (res != null && res.Items != null && res.Items.Items != null)
                        {
                            // Filtering runs only when the folder lookup returned at least one
                            // folder; otherwise every item is kept.
                            if (deletedFolders != null && deletedFolders.Length > 0)
                            {
                                foreach (ItemType item in res.Items.Items)
                                {
                                    // Compares ids as exact ordinal strings against the first
                                    // returned folder only. For example, an item whose
                                    // ParentFolderId equals that folder's id is dropped, and any
                                    // other item is kept.
                                    if (String.Compare(deletedFolders[0].FolderId.Id, item.ParentFolderId.Id, StringComparison.Ordinal) != 0)
                                    {
                                        // esta en la carpeta existente y no 
                                        // en la papelera
                                        buffer.Add(item);
                                    }
                                }
                            }
                            else
                            {
                                // no existen elementos borrados
                                buffer.AddRange(res.Items.Items);
                            }
                        }
                    }
                    // Succeeds with an empty array when no message carried items.
                    response = buffer.ToArray();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Collects every item from all response messages into one flat array, whether the server
        /// returned a plain list or items grouped by a field.
        /// </summary>
        internal bool FindItems(FindItemType request, out ItemType[] response, out string message)
        {
            response = null;
            message = null;

            try
            {
                FindItemResponseType re = Service.FindItem(request);

                if (ValidateResponse(re, out message))
                {
                    ResponseMessageType[] responses = re.ResponseMessages.Items;
                    List<ItemType> buffer = new List<ItemType>();
                    for (int i = 0; i < responses.Length; i++)
                    {
                        FindItemResponseMessageType res = responses[i] as FindItemResponseMessageType;

                        // RootFolder.Item holds either a plain item array or a grouped one; the
                        // plain form is tried first, and the grouped form only when that gives
                        // nothing.
                        ArrayOfRealItemsType arrayOfRealItemsType = res.RootFolder.Item as ArrayOfRealItemsType;
                        if (arrayOfRealItemsType != null && arrayOfRealItemsType.Items != null && arrayOfRealItemsType.Items.Length > 0)
                        {
                            buffer.AddRange(arrayOfRealItemsType.Items);
                        }
                        else
                        {
                            ArrayOfGroupedItemsType arrayOfGroupedItemsType = res.RootFolder.Item as ArrayOfGroupedItemsType;
                            if (arrayOfGroupedItemsType != null && arrayOfGroupedItemsType.Items != null && arrayOfGroupedItemsType.Items.Length > 0)
                            {
                                // Flattens groups in the order the server sent them and drops the
                                // grouping, so callers cannot tell which group an item came from.
                                foreach (GroupedItemsType item in arrayOfGroupedItemsType.Items)
                                {
                                    if (item.Items != null && item.Items.Items != null && item.Items.Items.Length > 0)
                                    {
                                        buffer.AddRange(item.Items.Items);
                                    }
                                }
                            }
                        }
                    }

                    response = buffer.ToArray();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Works like FindItems but also reports where the next indexed page should start, letting
        /// a caller loop until offset comes back as -1.
        /// </summary>
        internal bool IndexedFindItems(FindItemType request, out ItemType[] response, out int offset, out string message)
        {
            response = null;
            offset = -1;
            message = null;

            try
            {
                FindItemResponseType re = Service.FindItem(request);

                if (ValidateResponse(re, out message))
                {
                    ResponseMessageType[] responses = re.ResponseMessages.Items;
                    List<ItemType> buffer = new List<ItemType>();
                    for (int i = 0; i < responses.Length; i++)
                    {
                        FindItemResponseMessageType res = responses[i] as FindItemResponseMessageType;
                        // Gives -1 once the server says this page holds the last item, otherwise
                        // the server's next offset. For example, 20 items per page in a 50-item
                        // folder give 20, then 40, then -1. With several response messages, the
                        // last one sets the value.
                        offset = res.RootFolder.IncludesLastItemInRange ? -1 : res.RootFolder.IndexedPagingOffset;

                        ArrayOfRealItemsType arrayOfRealItemsType = res.RootFolder.Item as ArrayOfRealItemsType;
                        if (arrayOfRealItemsType != null && arrayOfRealItemsType.Items != null && arrayOfRealItemsType.Items.Length > 0)
                        {
                            buffer.AddRange(arrayOfRealItemsType.Items);
                        }
                        else
                        {
                            ArrayOfGroupedItemsType arrayOfGroupedItemsType = res.RootFolder.Item as ArrayOfGroupedItemsType;
                            if (arrayOfGroupedItemsType != null && arrayOfGroupedItemsType.Items != null && arrayOfGroupedItemsType.Items.Length > 0)
                            {
                                foreach (GroupedItemsType item in arrayOfGroupedItemsType.Items)
                                {
                                    if (item.Items != null && item.Items.Items != null && item.Items.Items.Length > 0)
                                    {
                                        buffer.AddRange(item.Items.Items);
                                    }
                                }
                            }
                        }
                    }

                    response = buffer.ToArray();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the new item's id and change key, both taken from the first item of the first
        /// response message.
        /// </summary>
        internal bool CreateItem(CreateItemType request, out string idExchange, out string wmExchange, out string message)
        {
            idExchange = null;
            wmExchange = null;
            message = null;

            try
            {
                CreateItemResponseType re = Service.CreateItem(request);

                if (ValidateResponse(re, out message))
                {
                    ItemInfoResponseMessageType res = re.ResponseMessages.Items[0] as ItemInfoResponseMessageType;
                    // If the first message is of another type, the method returns false even
                    // though validation passed, and message keeps the success text.
                    if (res != null)
                    {
                        idExchange = res.Items.Items[0].ItemId.Id;
                        wmExchange = res.Items.Items[0].ItemId.ChangeKey;
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the updated item's id and the change key from the last response message. The
        /// caller needs that change key to modify the item again.
        /// </summary>
        internal bool ModifyItem(UpdateItemType request, out string idExchange, out string wmExchange, out string message)
        {
            idExchange = null;
            wmExchange = null;
            message = null;

            try
            {
                UpdateItemResponseType re = Service.UpdateItem(request);

                if (ValidateResponse(re, out message))
                {
                    //Cada cambio guarda el elemento: la clave de cambio vigente es la del último
                    ItemInfoResponseMessageType res = re.ResponseMessages.Items[re.ResponseMessages.Items.Length - 1] as ItemInfoResponseMessageType;
                    if (res != null)
                    {
                        idExchange = res.Items.Items[0].ItemId.Id;
                        wmExchange = res.Items.Items[0].ItemId.ChangeKey;
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Reports only the first non-success message; the overload below lists all of them.
        /// </summary>
        internal bool DeleteItem(DeleteItemType request, out string message)
        {
            message = null;

            try
            {
                DeleteItemResponseType re = Service.DeleteItem(request);

                return ValidateResponse(re, out message);
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Lists every failed message and counts it, for deletes that touch many items where some
        /// may fail.
        /// </summary>
        internal bool DeleteItem(DeleteItemType request, out string[] messages, out int errorCount)
        {
            messages = null;
            errorCount = 0;

            try
            {
                DeleteItemResponseType re = Service.DeleteItem(request);

                return ValidateResponse(re, out messages, out errorCount);
            }
            catch (Exception ex)
            {
                // On an exception, errorCount stays 0 while the result is false, so callers must
                // test the bool rather than the count.
                messages = new string[] { ex.Message };
                return false;
            }
        }

        /// <summary>
        /// Moves items and, like the single-message DeleteItem, reports only the first failure.
        /// </summary>
        internal bool MoveItem(MoveItemType request, out string message)
        {
            message = null;

            try
            {
                MoveItemResponseType re = Service.MoveItem(request);

                return ValidateResponse(re, out message);
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Same as the list-returning DeleteItem: one line per failed message, with errorCount left
        /// at 0 when an exception is caught.
        /// </summary>
        internal bool MoveItem(MoveItemType request, out string[] messages, out int errorCount)
        {
            messages = null;
            errorCount = 0;

            try
            {
                MoveItemResponseType re = Service.MoveItem(request);

                return ValidateResponse(re, out messages, out errorCount);
            }
            catch (Exception ex)
            {
                messages = new string[] { ex.Message };
                return false;
            }
        }

        /// <summary>
        /// Reports only whether every message in the folder update succeeded.
        /// </summary>
        internal bool ModifyFolder(UpdateFolderType request, out string message)
        {
            message = null;

            try
            {
                UpdateFolderResponseType re = Service.UpdateFolder(request);

                if (ValidateResponse(re, out message))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Returns the folders from the first response message only, so folders listed in later
        /// messages of a request for several ids are not returned.
        /// </summary>
        internal bool GetFolders(GetFolderType request, out BaseFolderType[] response, out string message)
        {
            response = null;
            message = null;

            try
            {
                GetFolderResponseType re = Service.GetFolder(request);

                if (ValidateResponse(re, out message))
                {
                    ResponseMessageType[] responses = re.ResponseMessages.Items;
                    List<BaseFolderType> buffer = new List<BaseFolderType>();
                    FolderInfoResponseMessageType res = responses[0] as FolderInfoResponseMessageType;
                    // A successful reply with no folders gives an empty array, not null.
                    if (res != null && res.Folders != null && res.Folders.Length > 0)
                    {
                        buffer.AddRange(res.Folders);
                    }

                    response = buffer.ToArray();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Delegate replies use their own message type, so they are checked by the overload that
        /// takes a prefix. The prefix tags each line with the operation name.
        /// </summary>
        internal bool AddDelegate(AddDelegateType request, out string[] messages, out int errorCount)
        {
            messages = null;
            errorCount = 0;

            try
            {
                AddDelegateResponseMessageType re = Service.AddDelegate(request);

                return ValidateResponse(re, "AddDelegate ", out messages, out errorCount);
            }
            catch (Exception ex)
            {
                messages = new string[] { ex.Message };
                return false;
            }
        }

        /// <summary>
        /// Checked the same way as AddDelegate, with the prefix naming this operation.
        /// </summary>
        internal bool RemoveDelegate(RemoveDelegateType request, out string[] messages, out int errorCount)
        {
            messages = null;
            errorCount = 0;

            try
            {
                RemoveDelegateResponseMessageType re = Service.RemoveDelegate(request);

                return ValidateResponse(re, "RemoveDelegate ", out messages, out errorCount);
            }
            catch (Exception ex)
            {
                messages = new string[] { ex.Message };
                return false;
            }
        }

        /// <summary>
        /// Checks a delegate reply in two levels. If the overall class is not Success, one line
        /// with the server text is returned and errorCount stays 0. If it is Success, each per-user
        /// message adds one line; only Error entries count and fail the result, while warnings add
        /// a line but still pass. For example, three users with one Error and one Warning give
        /// false, errorCount 1 and three lines.
        /// </summary>
        private static bool ValidateResponse(BaseDelegateResponseMessageType response, string pref, out string[] messages, out int errorCount)
        {
            messages = null;
            errorCount = 0;

            switch (response.ResponseClass)
            {
                case ResponseClassType.Success:
                    {
                        bool result = true;
                        List<string> buffer = new List<string>();
                        DelegateUserResponseMessageType[] responses = response.ResponseMessages;
                        if (responses != null && responses.Length > 0)
                        {
                            for (int i = 0; i < responses.Length; i++)
                            {
                                DelegateUserResponseMessageType res = responses[i];
                                if (res != null)
                                {
                                    if (res.ResponseClass == ResponseClassType.Success)
                                    {
                                        // Gives lines such as "AddDelegate Success", since the
                                        // prefix ends in a space.
                                        buffer.Add(string.Format(CultureInfo.CurrentCulture, pref + "{0}", res.ResponseClass));
                                    }
                                    else
                                    {
                                        if (res.ResponseClass == ResponseClassType.Error)
                                        {
                                            errorCount += 1;
                                            result = false;
                                        }
                                        buffer.Add(string.Format(CultureInfo.CurrentCulture, pref + "{0} - {1}", res.ResponseClass, res.MessageText));
                                    }
                                }
                                else
                                {
                                    // A null entry fails the result but is not counted in
                                    // errorCount.
                                    buffer.Add("ResponseMessage inválido");
                                    result = false;
                                }
                            }
                        }

                        messages = buffer.ToArray();
                        return result;
                    }
                default:
                    messages = new string[] { string.Format(CultureInfo.CurrentCulture, pref + "{0} - {1}", response.ResponseClass, response.MessageText) };
                    return false;
            }
        }

        /// <summary>
        /// Stops at the first message whose class is not Success, warnings included, and returns
        /// that message's text. If all succeed, it returns a fixed success text. A null reply or
        /// one with no messages throws, and the calling method's catch turns that into false.
        /// </summary>
        private static bool ValidateResponse(BaseResponseMessageType response, out string message)
        {
            message = null;

            if (response != null && response.ResponseMessages != null &&
                response.ResponseMessages.Items != null && response.ResponseMessages.Items.Length > 0)
            {
                foreach (ResponseMessageType item in response.ResponseMessages.Items)
                {
                    if (item.ResponseClass != ResponseClassType.Success)
                    {
                        message = string.Format(CultureInfo.CurrentCulture, "El servidor de Exchange ha respondido negativamente a la petición: {0}", item.MessageText);
                        return false;
                    }
                }

                message = "Petición procesada correctamente";
                return true;
            }
            else
            {
                throw new ExchangeConnectorException("La respuesta de Exchange tiene un formato no válido y no se puede procesar.");
            }
        }

        /// <summary>
        /// Unlike the single-message overload, walks every message and counts each one that is not
        /// Success. messages holds only the failure lines, so a fully successful reply gives an
        /// empty array and true.
        /// </summary>
        private static bool ValidateResponse(BaseResponseMessageType response, out string[] messages, out int errorCount)
        {
            messages = null;
            errorCount = 0;

            List<string> messageList = new List<string>();
            if (response != null && response.ResponseMessages != null &&
                response.ResponseMessages.Items != null && response.ResponseMessages.Items.Length > 0)
            {
                foreach (ResponseMessageType item in response.ResponseMessages.Items)
                {
                    if (item.ResponseClass != ResponseClassType.Success)
                    {
                        messageList.Add(string.Format(CultureInfo.CurrentCulture, "El servidor de Exchange ha respondido negativamente a la petición: {0}", item.MessageText));
                        errorCount += 1;
                    }
                }

                messages = messageList.ToArray();
                if (errorCount == 0)
                    return true;
                else
                    return false;
            }
            else
            {
                throw new ExchangeConnectorException("La respuesta de Exchange tiene un formato no válido y no se puede procesar.");
            }
        }

        /// <summary>
        /// Gives a three-state answer: null when the query or any mailbox's result failed, true
        /// when any returned calendar event is Busy or OOF, false otherwise. Free and Tentative
        /// events do not count as busy.
        /// </summary>
        internal bool? UserIsBusy(GetUserAvailabilityRequestType request, out string message)
        {
            message = null;

            try
            {
                GetUserAvailabilityResponseType re = Service.GetUserAvailability(request);
                if (re.FreeBusyResponseArray != null)
                {
                    // Checks every result for failure before looking at events, so one failed
                    // mailbox gives null even if another shows busy.
                    foreach (FreeBusyResponseType item in re.FreeBusyResponseArray)
                    {
                        if (item.ResponseMessage.ResponseClass != ResponseClassType.Success)
                        {
                            message = item.ResponseMessage.MessageText;
                            return null;
                        }
                    }

                    foreach (FreeBusyResponseType item in re.FreeBusyResponseArray)
                    {
                        // Mailboxes that returned no event array add nothing, so if none did, the
                        // answer is false.
                        if (item.FreeBusyView.CalendarEventArray != null)
                        {
                            foreach (CalendarEvent calendar in item.FreeBusyView.CalendarEventArray)
                            {
                                if (calendar.BusyType == LegacyFreeBusyType.Busy || calendar.BusyType == LegacyFreeBusyType.OOF)
                                {
                                    return true;
                                }
                            }
                        }
                    }

                    return false;
                }
                else
                {
                    // With no free/busy array, the suggestions part is the only place error text
                    // can come from; message stays null if that is missing too.
                    if (re.SuggestionsResponse != null && re.SuggestionsResponse.ResponseMessage != null)
                    {
                        message = re.SuggestionsResponse.ResponseMessage.MessageText;
                    }
                    return null;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Returns one fixed zone rather than reading the machine's settings. A bias of -60 minutes
        /// means UTC+1, and the daylight bias adds another hour, giving UTC+2. Day order 5 picks
        /// the last Sunday of the month, so summer time runs from the last Sunday of March at 02:00
        /// to the last Sunday of October at 03:00.
        /// </summary>
        internal static SerializableTimeZone GetLocalTimeZone()
        {
            return new SerializableTimeZone
            {
                Bias = -60,
                StandardTime = new SerializableTimeZoneTime
                {
                    Bias = 0,
                    DayOfWeek = DayOfWeek.Sunday.ToString(),
                    DayOrder = 5,
                    Month = 10,
                    Time = "03:00:00"
                },
                DaylightTime = new SerializableTimeZoneTime
                {
                    Bias = -60,
                    DayOfWeek = DayOfWeek.Sunday.ToString(),
                    DayOrder = 5,
                    Month = 3,
                    Time = "02:00:00"
                }
            };
        }

        /// <summary>
        /// Suppresses finalization because Dispose(true) has already released the binding.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposes the binding and clears the field only when called from Dispose. Clearing the
        /// field makes a second call do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.Service != null)
                {
                    this.Service.Dispose();
                    this.Service = null;
                }
            }
        }
    }
}
