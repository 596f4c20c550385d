// Sustituto de Exchange Web Services (EWS): ExchangeServiceBinding, el proxy SOAP de EWS.
// No llama a ningún servidor: cada operación hace el trabajo de Exchange sobre el almacén compartido
// (ExchangeStore), actuando sobre el buzón suplantado (ExchangeImpersonation).
using System;
using System.Collections.Generic;
using System.Net;

namespace ExchangeConnector.EWS
{
    public class ExchangeServiceBinding
    {
        #region Propiedades

        /// <summary>
        /// Url, UseDefaultCredentials, Credentials and RequestServerVersionValue are read by no
        /// operation here, whereas the EWS proxy sends each request to Url with those credentials
        /// and the version header; only ExchangeImpersonation picks the mailbox.
        /// </summary>
        public string Url;
        public bool UseDefaultCredentials;
        public ICredentials Credentials;
        public RequestServerVersion RequestServerVersionValue;
        public ExchangeImpersonationType ExchangeImpersonation;

        private Mailbox CurrentMailbox
        {
            get { return ExchangeStore.GetMailbox(ExchangeImpersonation.ConnectingSID.PrimarySmtpAddress); }
        }

        #endregion

        public void Dispose() { }

        #region Suscripciones

        public SubscribeResponseType Subscribe(SubscribeType request)
        {
            return Run<SubscribeResponseType>(messages =>
            {
                PushSubscriptionRequestType push = request.Item as PushSubscriptionRequestType;
                // Only push subscriptions are accepted here; EWS also accepts pull and streaming
                // subscriptions.
                if (push == null)
                {
                    throw new ServerError("ErrorInvalidSubscriptionRequest", "sólo se admiten suscripciones push");
                }
                if (push.StatusFrequency < 1 || push.StatusFrequency > 1440)
                {
                    throw new ServerError("ErrorInvalidSubscriptionRequest", "la frecuencia de estado debe estar entre 1 y 1440 minutos ({0})", push.StatusFrequency);
                }
                if (!Uri.IsWellFormedUriString(push.URL, UriKind.Absolute))
                {
                    throw new ServerError("ErrorInvalidPushSubscriptionUrl", "la URL de notificación '{0}' no es válida", push.URL);
                }
                Mailbox mailbox = CurrentMailbox;
                foreach (BaseFolderIdType folderId in push.FolderIds)
                {
                    mailbox = ResolveFolder(folderId).Mailbox;
                }
                string watermark = push.Watermark ?? mailbox.Watermarks[mailbox.Watermarks.Count - 1];
                if (!mailbox.Watermarks.Contains(watermark))
                {
                    throw new ServerError("ErrorInvalidWatermark", "la marca de agua '{0}' no es válida", watermark);
                }
                // The URL is checked but is not stored or passed on, so nothing posts
                // notifications to it, whereas EWS sends status and event notifications to that
                // URL.
                messages.Add(new SubscribeResponseMessageType { SubscriptionId = ExchangeStore.NewKey("SB"), Watermark = watermark });
            });
        }

        public UnsubscribeResponseType Unsubscribe(UnsubscribeType request)
        {
            // Always throws here, whereas EWS ends the subscription.
            throw new NotSupportedException("El sustituto de Exchange no implementa Unsubscribe");
        }

        public GetEventsResponseType GetEvents(GetEventsType request)
        {
            // Always throws here, whereas EWS returns the pending events of a pull subscription.
            throw new NotSupportedException("El sustituto de Exchange no implementa GetEvents");
        }

        #endregion

        #region Carpetas

        public GetFolderResponseType GetFolder(GetFolderType request)
        {
            return Run<GetFolderResponseType>(messages =>
            {
                foreach (BaseFolderIdType folderId in request.FolderIds)
                {
                    Folder folder = ResolveFolder(folderId);
                    bool isCalendar = folder == folder.Mailbox.Folders[DistinguishedFolderIdNameType.calendar];
                    BaseFolderType result = isCalendar ? new CalendarFolderType() : new BaseFolderType();
                    result.FolderId = new FolderIdType { Id = folder.Id };
                    result.ExtendedProperty = folder.Properties == null ? null : (ExtendedPropertyType[])folder.Properties.Clone();
                    messages.Add(new FolderInfoResponseMessageType { Folders = new BaseFolderType[] { result } });
                }
            });
        }

        public UpdateFolderResponseType UpdateFolder(UpdateFolderType request)
        {
            return Run<UpdateFolderResponseType>(messages =>
            {
                foreach (FolderChangeType change in request.FolderChanges)
                {
                    Folder folder = ResolveFolder((BaseFolderIdType)change.Item);
                    foreach (SetFolderFieldType update in change.Updates)
                    {
                        PathToExtendedFieldType path = (PathToExtendedFieldType)update.Item;
                        folder.SetProperty(path, ExchangeStore.ValueToSet(update.Item1.ExtendedProperty, path));
                    }
                    messages.Add(new FolderInfoResponseMessageType { Folders = new BaseFolderType[] { new BaseFolderType { FolderId = new FolderIdType { Id = folder.Id } } } });
                }
            });
        }

        // Carpeta por id o por nombre distinguido (del buzón indicado o, si no, del suplantado)
        private Folder ResolveFolder(BaseFolderIdType folderId)
        {
            DistinguishedFolderIdType distinguished = folderId as DistinguishedFolderIdType;
            if (distinguished != null)
            {
                Mailbox mailbox = distinguished.Mailbox != null ? ExchangeStore.GetMailbox(distinguished.Mailbox.EmailAddress) : CurrentMailbox;
                return mailbox.Folders[distinguished.Id];
            }
            return ExchangeStore.FindFolder(((FolderIdType)folderId).Id);
        }

        #endregion

        #region Elementos

        public GetItemResponseType GetItem(GetItemType request)
        {
            return Run<GetItemResponseType>(messages =>
            {
                Mailbox mailbox = CurrentMailbox;
                foreach (ItemIdType itemId in request.ItemIds)
                {
                    Folder folder;
                    ItemType item = Find(mailbox, itemId, messages, out folder);
                    if (item != null) messages.Add(ItemInfo(Shape(item, request.ItemShape)));
                }
            });
        }

        public FindItemResponseType FindItem(FindItemType request)
        {
            return Run<FindItemResponseType>(messages =>
            {
                IndexedPageViewType page = (IndexedPageViewType)request.Item;
                foreach (BaseFolderIdType folderId in request.ParentFolderIds)
                {
                    List<ItemType> found = ResolveFolder(folderId).Items.FindAll(i => request.Restriction == null || Matches(i, request.Restriction.Item));
                    int offset = Math.Min(page.Offset, found.Count);
                    int count = Math.Min(found.Count - offset, page.MaxEntriesReturned);
                    List<ItemType> items = found.GetRange(offset, count).ConvertAll(i => Shape(i, request.ItemShape));
                    messages.Add(new FindItemResponseMessageType
                    {
                        RootFolder = new FindItemParentType
                        {
                            Item = new ArrayOfRealItemsType { Items = items.ToArray() },
                            IncludesLastItemInRange = offset + count >= found.Count,
                            IndexedPagingOffset = offset + count
                        }
                    });
                }
            });
        }

        public CreateItemResponseType CreateItem(CreateItemType request)
        {
            return Run<CreateItemResponseType>(messages =>
            {
                Folder folder = ResolveFolder((BaseFolderIdType)request.SavedItemFolderId.Item);
                foreach (ItemType source in request.Items.Items)
                {
                    ItemType item = ExchangeStore.Copy(source, false);
                    if (item.ItemClass == null) item.ItemClass = "IPM.Appointment";
                    if (!DatesAreValid(item, messages)) continue;
                    item.ItemId = null;
                    folder.Save(item);
                    messages.Add(ItemInfo(IdOnly(item)));
                }
            });
        }

        public UpdateItemResponseType UpdateItem(UpdateItemType request)
        {
            return Run<UpdateItemResponseType>(messages =>
            {
                Mailbox mailbox = CurrentMailbox;
                foreach (ItemChangeType change in request.ItemChanges)
                {
                    ItemIdType itemId = (ItemIdType)change.Item;
                    Folder folder;
                    ItemType stored = Find(mailbox, itemId, messages, out folder);
                    if (stored == null) continue;
                    ItemType updated = ExchangeStore.Copy(stored, false);
                    foreach (SetItemFieldType update in change.Updates)
                    {
                        SetField(updated, update);
                    }
                    if (!DatesAreValid(updated, messages)) continue;
                    folder.Save(updated);
                    messages.Add(ItemInfo(IdOnly(updated)));
                }
            });
        }

        public DeleteItemResponseType DeleteItem(DeleteItemType request)
        {
            // Only the item ids are read: the item simply leaves the store, whereas EWS honours
            // the request's delete type, such as moving the item to Deleted Items.
            return Run<DeleteItemResponseType>(messages =>
            {
                Mailbox mailbox = CurrentMailbox;
                foreach (ItemIdType itemId in request.ItemIds)
                {
                    Folder folder;
                    ItemType item = Find(mailbox, itemId, messages, out folder);
                    if (item == null) continue;
                    folder.Remove(item);
                    messages.Add(new ResponseMessageType());
                }
            });
        }

        public MoveItemResponseType MoveItem(MoveItemType request)
        {
            return Run<MoveItemResponseType>(messages =>
            {
                Mailbox mailbox = CurrentMailbox;
                Folder target = ResolveFolder((BaseFolderIdType)request.ToFolderId.Item);
                foreach (ItemIdType itemId in request.ItemIds)
                {
                    Folder folder;
                    ItemType item = Find(mailbox, itemId, messages, out folder);
                    if (item == null) continue;
                    folder.Remove(item);
                    // Al cambiar de carpeta el elemento recibe un id nuevo
                    item.ItemId = null;
                    target.Save(item);
                    messages.Add(ItemInfo(IdOnly(item)));
                }
            });
        }

        // Copia el campo indicado por la ruta desde Item1
        private static void SetField(ItemType item, SetItemFieldType update)
        {
            // Only start, end, subject, importance, reminder, categories and sensitivity can be
            // set; any other field is refused with ErrorInvalidPropertySet, whereas EWS accepts
            // many more item fields.
            PathToExtendedFieldType extended = update.Item as PathToExtendedFieldType;
            if (extended != null)
            {
                item.ExtendedProperty = ExchangeStore.SetProperty(item.ExtendedProperty, extended,
                    ExchangeStore.ValueToSet(update.Item1.ExtendedProperty, extended));
                return;
            }
            ItemType value = update.Item1;
            CalendarItemType calendarItem = item as CalendarItemType;
            CalendarItemType calendarValue = value as CalendarItemType;
            UnindexedFieldURIType field = ((PathToUnindexedFieldType)update.Item).FieldURI;
            if (field == UnindexedFieldURIType.calendarStart && calendarItem != null && calendarValue != null)
            {
                calendarItem.Start = calendarValue.Start.ToUniversalTime();
                calendarItem.StartSpecified = true;
            }
            else if (field == UnindexedFieldURIType.calendarEnd && calendarItem != null && calendarValue != null)
            {
                calendarItem.End = calendarValue.End.ToUniversalTime();
                calendarItem.EndSpecified = true;
            }
            else if (field == UnindexedFieldURIType.itemSubject)
            {
                item.Subject = value.Subject;
            }
            else if (field == UnindexedFieldURIType.itemImportance)
            {
                item.Importance = value.Importance;
                item.ImportanceSpecified = true;
            }
            else if (field == UnindexedFieldURIType.itemReminderIsSet)
            {
                item.ReminderIsSet = value.ReminderIsSet;
                item.ReminderIsSetSpecified = true;
            }
            else if (field == UnindexedFieldURIType.itemReminderMinutesBeforeStart)
            {
                item.ReminderMinutesBeforeStart = value.ReminderMinutesBeforeStart;
            }
            else if (field == UnindexedFieldURIType.itemCategories)
            {
                item.Categories = value.Categories;
            }
            else if (field == UnindexedFieldURIType.itemSensitivity)
            {
                item.Sensitivity = value.Sensitivity;
                item.SensitivitySpecified = true;
            }
            else
            {
                throw new ServerError("ErrorInvalidPropertySet", "la propiedad {0} no se puede modificar en este elemento", field);
            }
        }

        private static bool DatesAreValid(ItemType item, List<ResponseMessageType> messages)
        {
            CalendarItemType calendarItem = item as CalendarItemType;
            if (calendarItem != null && calendarItem.End < calendarItem.Start)
            {
                messages.Add(Error("ErrorCalendarEndDateIsEarlierThanStartDate: la fecha de fin es anterior a la de inicio"));
                return false;
            }
            return true;
        }

        #endregion

        #region Búsquedas

        private static bool Matches(ItemType item, SearchExpressionType expression)
        {
            // Only AND nodes and two-operand comparisons are evaluated, as case-insensitive text;
            // IsNotEqualTo is negated and every other comparison, such as IsGreaterThan, is
            // treated as equality, whereas EWS also handles OR, NOT, Contains and Exists and
            // compares by the property's type.
            AndType and = expression as AndType;
            if (and != null)
            {
                return Array.TrueForAll(and.Items, e => Matches(item, e));
            }
            TwoOperandExpressionType comparison = (TwoOperandExpressionType)expression;
            string constant = ((ConstantValueType)comparison.FieldURIOrConstant.Item).Value;
            bool equal = string.Equals(FieldValue(item, comparison.Item), constant, StringComparison.OrdinalIgnoreCase);
            return comparison is IsNotEqualToType ? !equal : equal;
        }

        private static string FieldValue(ItemType item, BasePathToElementType path)
        {
            PathToExtendedFieldType extended = path as PathToExtendedFieldType;
            if (extended != null)
            {
                ExtendedPropertyType property = ExchangeStore.FindProperty(item.ExtendedProperty, extended);
                return property == null ? null : Convert.ToString(property.Item);
            }
            UnindexedFieldURIType field = ((PathToUnindexedFieldType)path).FieldURI;
            // Besides extended properties, only item class and sensitivity can be searched here;
            // any other field is refused.
            if (field == UnindexedFieldURIType.itemItemClass) return item.ItemClass;
            if (field == UnindexedFieldURIType.itemSensitivity) return item.Sensitivity.ToString();
            throw new ServerError("ErrorUnsupportedPathForQuery", "no se puede buscar por {0}", field);
        }

        #endregion

        #region Delegados

        public AddDelegateResponseMessageType AddDelegate(AddDelegateType request)
        {
            return RunDelegate<AddDelegateResponseMessageType>(request.Mailbox, (mailbox, messages) =>
            {
                foreach (DelegateUserType user in request.DelegateUsers)
                {
                    string smtpAddress = user.UserId.PrimarySmtpAddress;
                    ExchangeStore.GetMailbox(smtpAddress);
                    messages.Add(mailbox.Delegates.Add(smtpAddress)
                        ? new DelegateUserResponseMessageType()
                        : DelegateError("ErrorDelegateAlreadyExists: " + smtpAddress + " ya es delegado del buzón"));
                }
            });
        }

        public RemoveDelegateResponseMessageType RemoveDelegate(RemoveDelegateType request)
        {
            return RunDelegate<RemoveDelegateResponseMessageType>(request.Mailbox, (mailbox, messages) =>
            {
                foreach (UserIdType user in request.UserIds)
                {
                    messages.Add(mailbox.Delegates.Remove(user.PrimarySmtpAddress)
                        ? new DelegateUserResponseMessageType()
                        : DelegateError("ErrorNotDelegate: " + user.PrimarySmtpAddress + " no es delegado del buzón"));
                }
            });
        }

        private static T RunDelegate<T>(EmailAddressType mailboxAddress, Action<Mailbox, List<DelegateUserResponseMessageType>> operation)
            where T : BaseDelegateResponseMessageType, new()
        {
            T response = new T();
            List<DelegateUserResponseMessageType> messages = new List<DelegateUserResponseMessageType>();
            ExchangeStore.Use(() =>
            {
                try
                {
                    Mailbox mailbox = ExchangeStore.GetMailbox(mailboxAddress.EmailAddress);
                    operation(mailbox, messages);
                    mailbox.AddEvent();
                }
                catch (ServerError ex)
                {
                    response.ResponseClass = ResponseClassType.Error;
                    response.MessageText = ex.Message;
                }
            });
            response.ResponseMessages = messages.ToArray();
            return response;
        }

        private static DelegateUserResponseMessageType DelegateError(string text)
        {
            return new DelegateUserResponseMessageType { ResponseClass = ResponseClassType.Error, MessageText = text };
        }

        #endregion

        #region Disponibilidad

        // Un evento Busy por cada cita del calendario que se solapa con la ventana (en UTC)
        public GetUserAvailabilityResponseType GetUserAvailability(GetUserAvailabilityRequestType request)
        {
            // Every calendar item that overlaps the window counts as Busy, whatever its own
            // status, and the events carry no times; EWS reports each item's free/busy status and
            // times, and honours the request's time zone and MergedFreeBusyIntervalInMinutes.
            DateTime from = request.FreeBusyViewOptions.TimeWindow.StartTime.ToUniversalTime();
            DateTime to = request.FreeBusyViewOptions.TimeWindow.EndTime.ToUniversalTime();
            List<FreeBusyResponseType> responses = new List<FreeBusyResponseType>();
            ExchangeStore.Use(() =>
            {
                foreach (MailboxData data in request.MailboxDataArray)
                {
                    FreeBusyResponseType response = new FreeBusyResponseType { ResponseMessage = new ResponseMessageType(), FreeBusyView = new FreeBusyView() };
                    try
                    {
                        List<CalendarEvent> events = new List<CalendarEvent>();
                        foreach (ItemType item in ExchangeStore.GetMailbox(data.Email.Address).Folders[DistinguishedFolderIdNameType.calendar].Items)
                        {
                            CalendarItemType calendarItem = item as CalendarItemType;
                            if (calendarItem != null && calendarItem.Start < to && calendarItem.End > from)
                            {
                                events.Add(new CalendarEvent { BusyType = LegacyFreeBusyType.Busy });
                            }
                        }
                        response.FreeBusyView.CalendarEventArray = events.ToArray();
                    }
                    catch (ServerError ex)
                    {
                        response.ResponseMessage = Error(ex.Message);
                    }
                    responses.Add(response);
                }
            });
            return new GetUserAvailabilityResponseType { FreeBusyResponseArray = responses.ToArray() };
        }

        #endregion

        #region Respuestas

        // Ejecuta la operación sobre el almacén; un ServerError se devuelve como mensaje de error
        private static T Run<T>(Action<List<ResponseMessageType>> operation) where T : BaseResponseMessageType, new()
        {
            List<ResponseMessageType> messages = new List<ResponseMessageType>();
            ExchangeStore.Use(() =>
            {
                try
                {
                    operation(messages);
                }
                catch (ServerError ex)
                {
                    messages.Add(Error(ex.Message));
                }
            });
            return new T { ResponseMessages = new ArrayOfResponseMessagesType { Items = messages.ToArray() } };
        }

        private static ResponseMessageType Error(string text)
        {
            return new ResponseMessageType { ResponseClass = ResponseClassType.Error, MessageText = text };
        }

        // Elemento del buzón por su id; si no está, la respuesta lleva el error ErrorItemNotFound
        private static ItemType Find(Mailbox mailbox, ItemIdType itemId, List<ResponseMessageType> messages, out Folder folder)
        {
            ItemType item = mailbox.FindItem(itemId.Id, out folder);
            if (item == null) messages.Add(Error("ErrorItemNotFound: el elemento '" + itemId.Id + "' no se encuentra en el almacén"));
            return item;
        }

        private static ItemInfoResponseMessageType ItemInfo(ItemType item)
        {
            return new ItemInfoResponseMessageType { Items = new ArrayOfRealItemsType { Items = new ItemType[] { item } } };
        }

        private static ItemType IdOnly(ItemType item)
        {
            return new ItemType { ItemId = new ItemIdType { Id = item.ItemId.Id, ChangeKey = item.ItemId.ChangeKey } };
        }

        // Todas las propiedades del elemento, con las extendidas pedidas
        private static ItemType Shape(ItemType item, ItemResponseShapeType shape)
        {
            // The request's BaseShape is not read, so even IdOnly gives a full copy, unlike EWS,
            // which then returns just the id.
            ItemType result = ExchangeStore.Copy(item, true);
            List<ExtendedPropertyType> properties = new List<ExtendedPropertyType>();
            foreach (PathToExtendedFieldType path in shape.AdditionalProperties ?? new BasePathToElementType[0])
            {
                ExtendedPropertyType property = ExchangeStore.FindProperty(item.ExtendedProperty, path);
                if (property != null) properties.Add(property);
            }
            result.ExtendedProperty = properties.Count > 0 ? properties.ToArray() : null;
            return result;
        }

        #endregion
    }
}
