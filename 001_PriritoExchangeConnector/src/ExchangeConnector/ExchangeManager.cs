/*
 * Exposes Exchange Web Services operations on mailbox calendars as static methods, most of which
 * report the outcome through a bool or null result plus an out message instead of throwing. A
 * public entry point opens a Proxy for one mailbox, builds an EWS request object in a private
 * helper, passes it to the proxy and maps the answer back. AppointmentMapper converts between
 * calendar items and Appointment entities. GetAppointmentChanges turns notification events into
 * AppointmentChange objects, and CommitAppointmentChange later writes one back and records the
 * outcome in its CommitResult. Other entry points cover push subscriptions, free/busy, folder
 * properties, bulk delete, moves, privacy and delegates.
 */
using System;
using System.Collections.Generic;
using ExchangeConnector.EWS;
using ExchangeConnector.Mapper;
using Entities;
using System.Globalization;

namespace ExchangeConnector
{
    /// <summary>
    /// Holds only static members, and being abstract it cannot be instantiated, so every call goes
    /// through the type name. No state is kept between calls beyond what each method builds
    /// locally.
    /// </summary>
    public abstract class ExchangeManager
    {
        #region Propiedades
        /// <summary>
        /// Each read builds a new folder id that names the calendar distinguished folder with no
        /// mailbox attached, so a caller can change the returned object without affecting later
        /// reads. It is the subscription target and the save folder in CreateAppointment.
        /// </summary>
        private static DistinguishedFolderIdType CalendarFolder
        {
            get
            {
                return new DistinguishedFolderIdType()
                {
                    Id = DistinguishedFolderIdNameType.calendar
                };
            }
        }

        /// <summary>
        /// Built fresh on every read, like CalendarFolder, and names the deleted-items folder. The
        /// tasks folder below follows the same pattern.
        /// </summary>
        private static DistinguishedFolderIdType TrashFolder
        {
            get
            {
                return new DistinguishedFolderIdType()
                {
                    Id = DistinguishedFolderIdNameType.deleteditems
                };
            }
        }
        private static DistinguishedFolderIdType TasksFolder
        {
            get
            {
                return new DistinguishedFolderIdType()
                {
                    Id = DistinguishedFolderIdNameType.tasks
                };
            }
        }

        /// <summary>
        /// The five item event kinds that both public subscription methods pass: copy, create,
        /// delete, modify and move. A new array is returned on each read.
        /// </summary>
        private static NotificationEventTypeType[] AllEvents
        {
            get
            {
                return new NotificationEventTypeType[]
                {
                    NotificationEventTypeType.CopiedEvent,
                    NotificationEventTypeType.CreatedEvent,
                    NotificationEventTypeType.DeletedEvent,
                    NotificationEventTypeType.ModifiedEvent,
                    NotificationEventTypeType.MovedEvent
                };
            }
        }


        #endregion

        #region Métodos públicos
        //Enviar la petición a Exchange para suscribirse a las notificaciones
        public static PushSubscriptionInfo PushSubscription(string principalName, int statusFrequency,
            out string message)
        {
            // The out parameter must be assigned before any return path. It starts as null and is
            // replaced by the proxy's message or by the text of an exception.
            message = null;
            try
            {
                DistinguishedFolderIdType[] folderTypes = new DistinguishedFolderIdType[] { CalendarFolder };
                // Subscribes only the calendar folder, for all five event kinds, with a null
                // watermark so the request carries no resume point. statusFrequency is forwarded
                // unchanged into the request.
                return PushSubscription(principalName, null, folderTypes, AllEvents, statusFrequency, out message);
            }
            catch (Exception ex)
            {
                // Any exception, including one raised while opening the proxy inside the private
                // overload, becomes a null result with its text in message. Callers must therefore
                // test for null rather than catch.
                message = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Builds the same request as PushSubscription but carries the watermark from an earlier
        /// subscription, so Exchange can resume notifications from that point.
        /// </summary>
        public static PushSubscriptionInfo PushSubscriptionRefresh(string principalName, int statusFrequency, string watermark,
            out string message)
        {
            message = null;
            try
            {
                DistinguishedFolderIdType[] folderTypes = new DistinguishedFolderIdType[] { CalendarFolder };
                return PushSubscription(principalName, watermark, folderTypes, AllEvents, statusFrequency, out message);
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return null;
            }
        }

        //Recupera los objetos de cita que han sido modificados
        public static AppointmentChange[] GetAppointmentChanges(string principalName, ExchangeEvent[] changes, out string message)
        {
            message = null;
            try
            {
                // The proxy is opened for principalName and disposed when the using block ends.
                // Each event is mapped separately, so several events for one item produce several
                // entries in the result.
                using (Proxy proxy = new Proxy(principalName))
                {
                    return GetAppointmentChanges(proxy, changes, out message);
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return null;
            }
        }

        //Confirma cambios a Exchange
        public static bool CommitAppointmentChange(AppointmentChange change, out string message)
        {
            message = null;
            try
            {
                // A null change counts as success with a null message, and nothing is sent to
                // Exchange.
                if (change != null)
                {
                    bool isSuccess = false;
                    // The mailbox comes from the change itself. GetAppointmentChanges and
                    // GetAllAppointments fill it from the proxy's primary address, so the write
                    // goes back to the mailbox the change was read from.
                    using (EWS.Proxy proxy = new EWS.Proxy(change.Change.SmtpAddress))
                    {
                        // Dispatches on the change type. A type other than Create, Update or
                        // Delete, such as ChangeType.None from GetAllAppointments, calls nothing
                        // and leaves isSuccess false with message still null.
                        if (change.Change.Type == ChangeType.Create)
                        {
                            isSuccess = CreateAppointment(proxy, change, out message);
                        }
                        else if (change.Change.Type == ChangeType.Update)
                        {
                            isSuccess = ModifyAppointment(proxy, change, out message);
                        }
                        else if (change.Change.Type == ChangeType.Delete)
                        {
                            isSuccess = DeleteAppointment(proxy, change, out message);
                        }
                    }
                    return isSuccess;
                }
                return true;
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        //determina si un usario está disponible o no en un intervalo
        public static bool? UserIsBusy(string primarySmtpAddress, DateTime from, DateTime to, out string message)
        {
            // Builds a free/busy query. Both ends of the window are converted to UTC first, and
            // the merged view uses 15-minute slots, so a 09:00–10:00 window covers four slots. The
            // request's TimeZone comes from Proxy.GetLocalTimeZone. The result is null when an
            // exception is raised; otherwise it is whatever the proxy reports.
            message = null;
            try
            {
                //preparar la petición
                FreeBusyViewOptionsType freeBusyOptions = new FreeBusyViewOptionsType()
                {
                    TimeWindow = new Duration()
                    {
                        StartTime = from.ToUniversalTime(),
                        EndTime = to.ToUniversalTime()
                    },
                    MergedFreeBusyIntervalInMinutes = 15,
                    MergedFreeBusyIntervalInMinutesSpecified = true
                };
                // Only one mailbox is queried, and it is the same address the proxy is opened for.
                MailboxData[] mailboxData = new MailboxData[] 
                    { 
                        new MailboxData()
                        {
                            Email = new EmailAddress() 
                            { 
                                Address = primarySmtpAddress 
                            }
                        }
                    };
                //Preparar la llamada
                GetUserAvailabilityRequestType request = new GetUserAvailabilityRequestType()
                {
                    FreeBusyViewOptions = freeBusyOptions,
                    MailboxDataArray = mailboxData,
                    TimeZone = Proxy.GetLocalTimeZone()
                };
                using (EWS.Proxy proxy = new EWS.Proxy(primarySmtpAddress))
                {
                    // The true or false answer comes from the proxy's reading of the availability
                    // response, and its message is passed through.
                    return proxy.UserIsBusy(request, out message);
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return null;
            }
        }
        #endregion

        #region Métodos privados

        /// <summary>
        /// Shared by both public subscription methods. It builds a push request with the callback
        /// URL from application settings and wraps it in a Subscribe call. On success it returns
        /// the subscription id and watermark Exchange assigned, tagged with the proxy's primary
        /// address so that later notifications can be matched to the mailbox. Exceptions here are
        /// left to the callers' catch blocks.
        /// </summary>
        private static PushSubscriptionInfo PushSubscription(string principalName, string watermark,
            BaseFolderIdType[] folderTypes, NotificationEventTypeType[] eventTypes, int statusFrequency,
            out string message)
        {
            using (EWS.Proxy proxy = new EWS.Proxy(principalName))
            {
                message = null;
                //Preparar el contenido de la suscripción
                PushSubscriptionRequestType pushRequest = new PushSubscriptionRequestType()
                {
                    EventTypes = eventTypes,
                    FolderIds = folderTypes,
                    StatusFrequency = statusFrequency,
                    URL = Properties.Settings.Default.NotificationCallBackURL,
                    Watermark = watermark
                };
                //Preparar la petición. Se trata de hacer una suscripción
                SubscribeType subscribe = new SubscribeType() { Item = pushRequest };
                //Obtener la respuesta de Exchange
                SubscribeResponseMessageType response;
                // Needs both the proxy's success flag and a non-null response, otherwise null is
                // returned. The proxy's message is copied into the returned info even on success.
                if (proxy.Subscribe(subscribe, out response, out message) && response != null)
                {
                    //devolver una apropiada
                    return new PushSubscriptionInfo()
                    {
                        SmtpAddress = proxy.PrimarySmtpAddress,
                        SubscriptionId = response.SubscriptionId,
                        Watermark = response.Watermark,
                        Message = message
                    };
                }
                return null;
            }
        }

        //Preprocesa la lista de cambios obtenidos desde EXC
        //Ente proceso simplifica la gestión de los cambios
        private static ExchangeEvent[] PreProcessChanges(ExchangeEvent[] changes)
        {
            // Collapses a batch of notification events so that each item Id contributes at most
            // one event. Events are grouped by Id in arrival order, then PreProcessChange picks
            // one event per group, and groups that resolve to null are left out. Example:
            // Create(A), Update(B), Update(A), Delete(B) gives A=[Create, Update] and B=[Update,
            // Delete]. These resolve to Update(A) relabelled as Create, and Delete(B).
            List<ExchangeEvent> result = new List<ExchangeEvent>();
            //Agruparlos por Id
            Dictionary<string, List<ExchangeEvent>> preResult = new Dictionary<string, List<ExchangeEvent>>();
            foreach (ExchangeEvent change in changes)
            {
                if (!preResult.ContainsKey(change.Id))
                {
                    preResult.Add(change.Id, new List<ExchangeEvent>());
                }
                preResult[change.Id].Add(change);
            }

            foreach (string id in preResult.Keys)
            {
                // Any exception from PreProcessChange stops the whole batch, and no partial result
                // is returned.
                ExchangeEvent change = PreProcessChange(preResult[id].ToArray());
                if (change != null)
                {
                    result.Add(change);
                }
            }

            return result.ToArray();

        }

        //Detemina qué tipo de cambio se debe considerar para el elemento
        private static ExchangeEvent PreProcessChange(ExchangeEvent[] changes)
        {
            // Compares only the first and last events of one item's group and ignores the events
            // in between. The last event object itself is returned. For a Create followed by an
            // Update, its Type is overwritten to Create, so the caller's event is modified in
            // place. Null or empty input throws.
            if (changes != null && changes.Length > 0)
            {
                ExchangeEvent first = changes[0];
                ExchangeEvent last = changes[changes.Length - 1];
                // A group with one event returns that event unchanged. The comparison is by
                // reference, so it matches when first and last are the same object.
                if (first == last) return first;

                if (first.Type == ChangeType.Create)
                {
                    if (last.Type == ChangeType.Update)
                    {
                        // Created then updated: the newest event is kept but reported as a Create.
                        // For example, Create, Update, Update becomes the third event with its
                        // Type set to Create.
                        last.Type = first.Type;
                        return last;
                    }
                    else if (last.Type == ChangeType.Delete)
                    {
                        // Created then deleted within the same batch, so nothing is reported for
                        // the item.
                        return null;
                    }
                }
                else if (first.Type == ChangeType.Update)
                {
                    // The item's first event is an Update, and the last event wins, whether that
                    // is a later Update or a Delete.
                    if (last.Type == ChangeType.Update)
                    {
                        return last;
                    }
                    else if (last.Type == ChangeType.Delete)
                    {
                        return last;
                    }
                }
                else
                {
                    // A group whose first event is neither Create nor Update, such as one starting
                    // with Delete, raises an exception.
                    throw new Exception("Tipo de cambio desconocido");
                }
            }
            throw new Exception("No existen cambios");
        }

        //Obtiene la colección de invocaciones
        private static AppointmentChange[] GetAppointmentChanges(EWS.Proxy proxy, ExchangeEvent[] changes, out string message)
        {
            // Maps each event to an AppointmentChange without merging. Create and Update events
            // reload the item from Exchange by its Id and key, and the event is kept only when the
            // fetch returns an item. Delete events need no fetch, and any other type is skipped.
            // message is overwritten by each fetch, so at the end it holds only the last fetch's
            // message.
            message = null;

            List<AppointmentChange> result = new List<AppointmentChange>();
            foreach (ExchangeEvent change in changes)
            {
                AppointmentChange appointmentChange = null;
                if (change.Type == ChangeType.Create || change.Type == ChangeType.Update)
                {
                    //Cargar el contenido desde Exchange
                    //Si el cambio no está dado de alta en Exchange se descarta
                    Appointment appointment = GetAppointmentFromItem(proxy, change, out message);
                    // A null appointment means the fetch returned no item for that Id and key, so
                    // the event is dropped without any entry in the result.
                    if (appointment != null)
                    {
                        appointmentChange = new AppointmentChange()
                        {
                            Change = new Change()
                            {
                                Type = change.Type,
                                IdExchange = change.Id,
                                TSExchange = change.Key,
                                SmtpAddress = proxy.PrimarySmtpAddress
                            },
                            Appointment = appointment
                        };
                    }
                }
                else if (change.Type == ChangeType.Delete)
                {
                    // A deleted item cannot be read back, so only the Exchange Id and key travel
                    // with the change. The placeholder appointment has Ready set to true and no
                    // other content.
                    appointmentChange = new AppointmentChange()
                    {
                        Change = new Change()
                        {
                            Type = change.Type,
                            IdExchange = change.Id,
                            TSExchange = change.Key,
                            SmtpAddress = proxy.PrimarySmtpAddress
                        },
                        Appointment = new Appointment() { Ready = true }
                    };
                }
                if (appointmentChange != null)
                {
                    result.Add(appointmentChange);
                }
            }
            return result.ToArray();
        }

        //Obtiene una cita desde Exchange y la mapea como una entidad de aplicación
        private static Appointment GetAppointmentFromItem(Proxy proxy, ExchangeEvent change,
            out string message)
        {
            // Asks for all properties plus the extended properties listed by
            // AppointmentAdditionalProperties, so that the mapper can fill the application fields.
            // Returns null when the fetch returns nothing.
            ItemType item = GetItem(proxy, change, AppointmentAdditionalProperties.ExtendedProperties, out message);
            if (item != null)
            {
                return AppointmentMapper.Map(item);
            }
            return null;
        }

        /// <summary>
        /// Works like the overload above but starts from an ItemIdType, as returned by the FindItem
        /// search in GetAllAppointments.
        /// </summary>
        private static Appointment GetAppointmentFromItem(Proxy proxy, ItemIdType itemId,
            out string message)
        {
            ItemType item = GetItem(proxy, itemId, AppointmentAdditionalProperties.ExtendedProperties, out message);
            if (item != null)
            {
                return AppointmentMapper.Map(item);
            }
            return null;
        }

        //obtiene uno o varios elementos en una única llamada a Exchange
        private static ItemType[] GetItems(Proxy proxy, ExchangeEvent[] changes,
            PathToExtendedFieldType[] additionalProperties, out string message)
        {
            // Turns notification events into item ids, copying each event's Key as the ChangeKey,
            // and sends them all in one GetItem call. An empty array returns an empty result
            // without calling Exchange.
            message = null;
            if (changes.Length > 0)
            {
                List<ItemIdType> itemIdList = new List<ItemIdType>();
                foreach (ExchangeEvent change in changes)
                {
                    itemIdList.Add(new ItemIdType()
                    {
                        Id = change.Id,
                        ChangeKey = change.Key
                    });
                }
                return GetItems(proxy, itemIdList.ToArray(), additionalProperties, out message);
            }
            return new ItemType[] { };
        }

        private static ItemType[] GetItems(Proxy proxy, Change[] changes,
            PathToExtendedFieldType[] additionalProperties, out string message)
        {
            // Follows the same pattern for stored changes: IdExchange and TSExchange become the Id
            // and ChangeKey.
            message = null;
            if (changes.Length > 0)
            {
                List<ItemIdType> itemIdList = new List<ItemIdType>();
                foreach (Change change in changes)
                {
                    ItemIdType itemId = new ItemIdType()
                    {
                        Id = change.IdExchange,
                        ChangeKey = change.TSExchange
                    };
                    itemIdList.Add(itemId);
                }
                return GetItems(proxy, itemIdList.ToArray(), additionalProperties, out message);
            }
            return new ItemType[] { };
        }

        private static ItemType[] GetItems(Proxy proxy, ItemIdType[] itemIdList,
            PathToExtendedFieldType[] additionalProperties, out string message)
        {
            message = null;
            // Requests every property, with the body as plain text, plus the given extended
            // properties. When the proxy reports failure it returns an empty array rather than
            // null, so callers treat a failed call like an item that was not found. The proxy's
            // message is left in message.
            if (itemIdList.Length > 0)
            {
                //Preparar la petición
                ItemResponseShapeType itemShape = new ItemResponseShapeType()
                {
                    BaseShape = DefaultShapeNamesType.AllProperties,
                    BodyType = BodyTypeResponseType.Text,
                    BodyTypeSpecified = true,
                    AdditionalProperties = additionalProperties
                };
                GetItemType getItemRequest = new GetItemType()
                {
                    ItemShape = itemShape,
                    ItemIds = itemIdList
                };

                //Hacer la llamada
                ItemType[] response = null;
                if (proxy.GetItems(getItemRequest, out response, out message))
                {
                    return response;
                }
            }
            return new ItemType[] { };
        }

        //Obtiene un elemento de Exchange
        private static ItemType GetItem(Proxy proxy, ItemIdType itemId,
            PathToExtendedFieldType[] additionalProperties, out string message)
        {
            // Wraps one id in GetItems. One result is returned as is, none gives null, and more
            // than one raises ExchangeConnectorException. Because GetItems returns an empty array
            // on failure, a failed call also ends up as null here.
            ItemType[] items = GetItems(proxy, new ItemIdType[] { itemId }, additionalProperties, out message);
            if (items.Length == 1)
            {
                return items[0];
            }
            else if (items.Length == 0)
            {
                return null;
            }
            else
            {
                throw new ExchangeConnectorException("El elemento no se encuentra o no está disponible");
            }
        }

        private static ItemType GetItem(Proxy proxy, ExchangeEvent change,
            PathToExtendedFieldType[] additionalProperties, out string message)
        {
            // Makes the same three-way check as the overload above, starting from a notification
            // event.
            ItemType[] items = GetItems(proxy, new ExchangeEvent[] { change }, additionalProperties, out message);
            if (items.Length == 1)
            {
                return items[0];
            }
            else if (items.Length == 0)
            {
                return null;
            }
            else
            {
                throw new ExchangeConnectorException("El elemento no se encuentra o no está disponible");
            }
        }
        private static ItemType GetItem(Proxy proxy, Change change,
            PathToExtendedFieldType[] additionalProperties, out string message)
        {
            // Makes the same three-way check, starting from a stored Change. ModifyAppointment
            // uses it to load the current server version.
            ItemType[] items = GetItems(proxy, new Change[] { change }, additionalProperties, out message);
            if (items.Length == 1)
            {
                return items[0];
            }
            else if (items.Length == 0)
            {
                return null;
            }
            else
            {
                throw new ExchangeConnectorException("El elemento no se encuentra o no está disponible");
            }
        }

        /// <summary>
        /// Searches the top level of the given folders, without subfolders, for items whose
        /// extended property equals the given string. The property is the one
        /// PropertyManager.CreateDefault builds from its name. Only ids are requested, and a failed
        /// search returns an empty array, the same as no match.
        /// </summary>
        private static ItemIdType[] FindItemsByExtendedProperty(Proxy proxy, string propertyName,
            string propertyValue, DistinguishedFolderIdType[] folderTypes, out string message)
        {
            message = null;
            ItemResponseShapeType itemShape = new ItemResponseShapeType()
            {
                BaseShape = DefaultShapeNamesType.IdOnly,
                BodyType = BodyTypeResponseType.Text,
                BodyTypeSpecified = true
            };
            FieldURIOrConstantType fieldURIOrConstant = new FieldURIOrConstantType()
            {
                Item = new ConstantValueType()
                {
                    Value = propertyValue
                }
            };
            IsEqualToType isEqualTo = new IsEqualToType()
            {
                Item = PropertyManager.CreateDefault(propertyName),
                FieldURIOrConstant = fieldURIOrConstant,
            };
            RestrictionType restriction = new RestrictionType()
            {
                Item = isEqualTo
            };
            FindItemType findItemRequest = new FindItemType()
            {
                ItemShape = itemShape,
                ParentFolderIds = folderTypes,
                Restriction = restriction,
                Traversal = ItemQueryTraversalType.Shallow
            };

            ItemType[] foundItems;
            // Each found item contributes only its id.
            if (proxy.FindItems(findItemRequest, out foundItems, out message))
            {
                List<ItemIdType> itemIdList = new List<ItemIdType>();
                foreach (ItemType item in foundItems)
                {
                    itemIdList.Add(item.ItemId);
                }
                return itemIdList.ToArray();
            }
            return new ItemIdType[] { };
        }

        /// <summary>
        /// Expects exactly one match. Zero matches, several matches or a failed search all raise
        /// ExchangeConnectorException.
        /// </summary>
        private static ItemIdType FindItemByExtendedProperty(Proxy proxy, string propertyName,
            string propertyValue, DistinguishedFolderIdType[] folderTypes, out string message)
        {
            ItemIdType[] itemIdList = FindItemsByExtendedProperty(proxy, propertyName, propertyValue,
                folderTypes, out message);

            if (itemIdList.Length == 1)
            {
                return itemIdList[0];
            }
            else
            {
                throw new ExchangeConnectorException("El elemento no se encuentra o no está disponible");
            }
        }

        //Creación de una cita
        private static bool CreateAppointment(Proxy proxy, AppointmentChange appointmentChange, out string message)
        {
            // Maps the entity to an EWS calendar item and saves it in the calendar folder without
            // sending invitations. The proxy returns the new item's Id and ChangeKey, and both go
            // into CommitResult together with the success flag and message. This lets the caller
            // store the Exchange identity of the created item. On failure the result is recorded
            // with Completed false.
            CalendarItemType appointment = AppointmentMapper.Map(appointmentChange.Appointment);

            //Preparar la petición
            NonEmptyArrayOfAllItemsType itemArray = new NonEmptyArrayOfAllItemsType()
            {
                Items = new ItemType[] { appointment }
            };
            CreateItemType createItemRequest = new CreateItemType()
            {
                SavedItemFolderId = new TargetFolderIdType()
                {
                    Item = CalendarFolder
                },
                Items = itemArray,
                MessageDisposition = MessageDispositionType.SaveOnly,
                MessageDispositionSpecified = true,
                SendMeetingInvitations = CalendarItemCreateOrDeleteOperationType.SendToNone,
                SendMeetingInvitationsSpecified = true
            };

            //Hacer la petición solicitada a Exchange
            string idExchange = null;
            string tsExchange = null;
            //La operación create devuelve el identificador único de EXC y el timeStamp asignado al elemento 
            bool isSuccess = proxy.CreateItem(createItemRequest, out idExchange, out tsExchange, out message);
            appointmentChange.CommitResult = new CommitResult()
            {
                Completed = isSuccess,
                IdExchange = idExchange,
                TSExchange = tsExchange,
                Message = message
            };
            return isSuccess;
        }

        //Modificación de una cita
        private static bool ModifyAppointment(Proxy proxy, AppointmentChange appointmentChange, out string message)
        {
            // Writes an Update change back in guarded steps. It loads the current item by the
            // stored Id and key and refuses anything not of class IPM.Appointment.PYME. It skips
            // the write when Exchange holds a newer version. Otherwise it sends one UpdateItem
            // with a separate field change per property. Every exit sets CommitResult before
            // returning.
            message = null;
            //Obtener el elemento
            ItemType item = GetItem(proxy, appointmentChange.Change, AppointmentAdditionalProperties.ExtendedProperties, out message);
            // The item could not be loaded because it was not found or the call failed. The change
            // fails with whatever message GetItem left.
            if (item == null)
            {
                appointmentChange.CommitResult = new CommitResult()
                {
                    Completed = false,
                    Message = message
                };
                return false;
            }

            //Comprobar que la cita es de la clase comercial
            CalendarItemType calendarItem = item as CalendarItemType;
            // Only calendar items of the exact class IPM.Appointment.PYME are modified. Plain
            // appointments and non-calendar items fail with a fixed message, and nothing is sent.
            if (calendarItem == null || calendarItem.ItemClass != "IPM.Appointment.PYME")
            {
                appointmentChange.CommitResult = new CommitResult()
                {
                    Completed = false,
                    Message = "El elemento que se desea actualizar no es una cita comercial"
                };
                return false;
            }

            //Mapear el contenido para poder recoger los cambios
            CalendarItemType appointment = AppointmentMapper.Map(appointmentChange.Appointment);

            //Una cita no se debe actualizar cuando ya existe una versión más actualizada en Exchange.
            //La cita cuyo cambio en EXC no se haya actualizado no se toca (Resolución -> Do nothing),
            //el ciclo de replicación debe tomar este cambio y actualizarlo 
            if (appointmentChange.Change.TSExchange != null && !String.Equals(calendarItem.ItemId.ChangeKey, appointmentChange.Change.TSExchange, StringComparison.Ordinal))
            {
                // Reached when a stored key exists and differs, by ordinal comparison, from the
                // current ChangeKey. The change is reported as Completed with the server's current
                // Id and key, but nothing is written. For example, stored key K1 against server
                // key K2 leaves the item untouched. A null stored key skips this check.
                appointmentChange.CommitResult = new CommitResult()
                {
                    Completed = true,
                    IdExchange = calendarItem.ItemId.Id,
                    TSExchange = calendarItem.ItemId.ChangeKey,
                    Message = "Existe una versión más actual del elemento en la base de datos de Exchange. El cambio no se realizará"
                };
                return true;
            }

            //Preparar los cambios
            List<ItemChangeType> itemsToChange = new List<ItemChangeType>();

            //primero hay que trabajar con las propiedades Start y End.
            //Se deben cambiar en un orden u otro dependiendo de los valores que se tengan de inicio
            //y de fin con los anteriores. Esto es así debido a que Fecha inicio puede sobrepasar el valor 
            //para Fecha fin en Exchange.
            DateTime currentStart = calendarItem.Start;
            // The current start and end come from the server copy, and the proposed values come
            // from the mapped entity.
            DateTime currentEnd = calendarItem.End;
            DateTime proposedStart = appointment.Start;
            DateTime proposedEnd = appointment.End;
            ItemChangeType itemStart = CreateUpdateItem(calendarItem.ItemId,
                AppointmentAdditionalProperties.GetUnindexedProperty(UnindexedFieldURIType.calendarStart),
                proposedStart);
            ItemChangeType itemEnd = CreateUpdateItem(calendarItem.ItemId,
                AppointmentAdditionalProperties.GetUnindexedProperty(UnindexedFieldURIType.calendarEnd),
                proposedEnd);
            // Orders the two date changes so the item never has Start after End between steps.
            // Example: current 10:00–11:00 and proposed 12:00–13:00. Since 12:00 is after 11:00,
            // End moves to 13:00 first, then Start to 12:00. For proposed 08:00–09:00, Start goes
            // first, giving 08:00–11:00, then End becomes 09:00.
            if (proposedStart > currentEnd)
            {
                //Primero editar End
                itemsToChange.Add(itemEnd);
                itemsToChange.Add(itemStart);
            }
            else
            {
                //Primero editar Start
                itemsToChange.Add(itemStart);
                itemsToChange.Add(itemEnd);
            }

            //Segundo Extended properties
            bool isNeedChangeSubject = false;
            // Every extended property listed in AppointmentAdditionalProperties gets its own
            // set-field change. Its value is read from the mapped entity, whether or not it
            // differs from the server copy.
            foreach (PathToExtendedFieldType extendedProperty in AppointmentAdditionalProperties.ExtendedProperties)
            {
                object propertyValue = AppointmentAdditionalProperties.GetCalendarItemPropertyValue(appointment, extendedProperty);
               
                
                // The subject is flagged for update only when the server copy has no client value
                // and the new copy has one. For example, empty to 'X' sets the flag, while 'X' to
                // 'Y' does not.
                if (extendedProperty.PropertyName == "Cliente")
                {
                    var currentClient = AppointmentAdditionalProperties.GetCalendarItemPropertyValue(calendarItem, extendedProperty);
                    if (String.IsNullOrEmpty(currentClient.ToString()) && !String.IsNullOrEmpty(propertyValue.ToString()))
                    {
                        isNeedChangeSubject = true;
                    }
                }

                ItemChangeType itemChange = CreateUpdateItem(calendarItem.ItemId, extendedProperty, propertyValue);
                itemsToChange.Add(itemChange);
            }

            //A saber Unindexed properties
            foreach (PathToUnindexedFieldType unindexedProperty in AppointmentAdditionalProperties.UnindexedProperties)
            {
                //Saltar los campos start y end ya que se han preparado con anterioridad
                if(unindexedProperty.FieldURI != UnindexedFieldURIType.calendarStart &&
                    unindexedProperty.FieldURI != UnindexedFieldURIType.calendarEnd)
                {
                    // Start and End are skipped because they were added above in the safe order.
                    // Each other unindexed property becomes its own set-field change.
                    object propertyValue = AppointmentAdditionalProperties.GetCalendarItemPropertyValue(appointment, unindexedProperty);
                    ItemChangeType itemChange = CreateUpdateItem(calendarItem.ItemId, unindexedProperty, propertyValue);
                    // Subject is the only field held back: it is added only when the client check
                    // above set isNeedChangeSubject. Every other field is always added.
                    if(unindexedProperty.FieldURI != UnindexedFieldURIType.itemSubject ||
                            (unindexedProperty.FieldURI == UnindexedFieldURIType.itemSubject && isNeedChangeSubject != false))
                    {                    
                        itemsToChange.Add(itemChange);
                    }
                }
            }

            //Preparar la petición
            UpdateItemType updateItemRequest = new UpdateItemType()
            {
                ItemChanges = itemsToChange.ToArray(),
                ConflictResolution = ConflictResolutionType.AlwaysOverwrite,
                MessageDisposition = MessageDispositionType.SaveOnly,
                MessageDispositionSpecified = true,
                SendMeetingInvitationsOrCancellations = CalendarItemUpdateOperationType.SendToNone,
                SendMeetingInvitationsOrCancellationsSpecified = true
            };

            //Hacer la llamada a Exchange
            string idExchange = null;
            string tsExchange = null;
            // The request uses AlwaysOverwrite conflict handling, SaveOnly and SendToNone, so the
            // server overwrites on conflict and no meeting updates are sent. The proxy returns the
            // new Id and key, which are stored in CommitResult as in CreateAppointment.
            bool isSuccess = proxy.ModifyItem(updateItemRequest, out idExchange, out tsExchange, out message);
            appointmentChange.CommitResult = new CommitResult()
            {
                Completed = isSuccess,
                IdExchange = idExchange,
                TSExchange = tsExchange,
                Message = message
            };
            return isSuccess;
        }

        //Eliminar un elemento de EXC sacándolo de la circulación del usuario
        private static bool DeleteAppointment(Proxy proxy, AppointmentChange appointmentChange, out string message)
        {
            message = null;

            // Deletes by the stored Exchange Id and records only the outcome and message. No Id or
            // key is written to CommitResult.
            bool isSuccess = DeleteAppointment(proxy, appointmentChange.Change.IdExchange, out message);
            appointmentChange.CommitResult = new CommitResult()
            {
                Completed = isSuccess,
                Message = message
            };
            return isSuccess;
        }

        //Eliminar un elemento de EXC sacándolo de la circulación del usuario
        private static bool DeleteAppointment(Proxy proxy, string idExchange, out string message)
        {
            message = null;
            // Sends only the Id, with no ChangeKey. The delete is a hard delete, so the item does
            // not go to Deleted Items, and no cancellations are sent. The public RemoveItem also
            // uses this method.
            ItemIdType idToDelete = new ItemIdType()
            {
                Id = idExchange
            };

            //Preparar la petición
            DeleteItemType deleteItem = new DeleteItemType()
            {
                ItemIds = new ItemIdType[] { idToDelete },
                DeleteType = DisposalType.HardDelete,
                SendMeetingCancellations = CalendarItemCreateOrDeleteOperationType.SendToNone,
                SendMeetingCancellationsSpecified = true
            };

            return proxy.DeleteItem(deleteItem, out message);
        }

        //Mover una cita de un buzón para buzón
        private static bool MoveAppointments(Proxy proxy, string targetSmtpAddress, ItemIdType[] itemIds,
            out string[] messages, out int errorCount)
        {
            // Moves the given items into the calendar folder of targetSmtpAddress in a single
            // MoveItem call. The proxy fills in the per-item messages and the error count.
            messages = null;
            errorCount = 0;

            //Preparar el contenido de la petición
            DistinguishedFolderIdType distinguishedCalendarId = new DistinguishedFolderIdType()
            {
                Id = DistinguishedFolderIdNameType.calendar,
                Mailbox = new EmailAddressType()
                {
                    EmailAddress = targetSmtpAddress
                }
            };
            TargetFolderIdType targetFolderId = new TargetFolderIdType()
            {
                Item = distinguishedCalendarId
            };

            //Preparar la petición
            MoveItemType moveItemRequest = new MoveItemType()
            {
                ItemIds = itemIds,
                ToFolderId = targetFolderId
            };

            //Hacer la petición a Exchange
            return proxy.MoveItem(moveItemRequest, out messages, out errorCount);
        }

        //Méetodo auxiliar para preparar la petición de actualización de un elemento del tipo ExtendedFieldURI
        private static ItemChangeType CreateUpdateItem(ItemIdType itemId, PathToExtendedFieldType property,
            object propertyValue)
        {
            // Builds one ItemChange for a single extended property. An empty CalendarItemType
            // carries only the new value, set through AppointmentAdditionalProperties, and the
            // SetItemField pairs it with the property path. The Id and ChangeKey are copied into a
            // new ItemIdType rather than sharing the caller's object.
            CalendarItemType updateItem = new CalendarItemType();
            AppointmentAdditionalProperties.SetCalendarItemPropertyValue(updateItem, property, propertyValue);
            return new ItemChangeType()
            {
                Item = new ItemIdType()
                {
                    Id = itemId.Id,
                    ChangeKey = itemId.ChangeKey,
                },
                Updates = new ItemChangeDescriptionType[] 
                { 
                   new SetItemFieldType()
                   {
                       Item = property,
                       Item1=updateItem
                   }
                }
            };
        }

        //Méetodo auxiliar para preparar la petición de actualización de un elemento del tipo UnindexedFieldURI
        private static ItemChangeType CreateUpdateItem(ItemIdType itemId, PathToUnindexedFieldType property,
            object propertyValue)
        {
            // Uses the same construction for an unindexed field such as Start, End or Subject.
            CalendarItemType updateItem = new CalendarItemType();
            AppointmentAdditionalProperties.SetCalendarItemPropertyValue(updateItem, property, propertyValue);
            return new ItemChangeType()
            {
                Item = new ItemIdType()
                {
                    Id = itemId.Id,
                    ChangeKey = itemId.ChangeKey,
                },
                Updates = new ItemChangeDescriptionType[] 
                { 
                   new SetItemFieldType()
                   {
                       Item = property,
                       Item1=updateItem
                   }
                }
            };
        }

        /// <summary>
        /// Marks the mailbox's non-private calendar items as private. The calendar is read in pages
        /// of 100, filtered on the server to class IPM.Appointment with sensitivity not Private.
        /// Each collected item then gets its own UpdateItem. A failed page stops at once with that
        /// single message and errorCount 0. Failed updates are counted and collected while the rest
        /// continue.
        /// </summary>
        public static bool SetPrivateAppointments(string smtpAddress, out string[] messages, out int errorCount)
        {
            messages = null;
            errorCount = 0;
            //Preparar lista de errores
            List<string> errors = new List<string>();
            using (EWS.Proxy proxy = new EWS.Proxy(smtpAddress))
            {
                //Preparar las variables para el IndexedFindItems
                List<CalendarItemType> targetItems = new List<CalendarItemType>();
                int offset = 0;
                // An offset of 0 starts the paging. The proxy overwrites it with the start of the
                // next page, and the loop ends when it returns -1.
                while (offset != -1)
                {
                    FindItemType request = CreateFindNotPrivateStandardAppointmentsRequest(smtpAddress, offset);
                    ItemType[] response = null;
                    string message = null;
                    if (proxy.IndexedFindItems(request, out response, out offset, out message))
                    {
                        foreach (ItemType item in response)
                        {
                            // Items returned by the search that are not calendar items are
                            // ignored.
                            if (item is CalendarItemType)
                            {
                                targetItems.Add((CalendarItemType)item);
                            }
                        }
                    }
                    else
                    {
                        messages = new string[] { message };
                        return false;
                    }
                }

                //Preparar la operación pare realizar la actualización. Para cada uno de los elementos devueltos se ejecuta una
                //llamada
                bool isSuccess = true;
                foreach (CalendarItemType appointment in targetItems)
                {
                    // The sensitivity is checked again on the client before each update.
                    if (appointment.Sensitivity != SensitivityChoicesType.Private)
                    {
                        UpdateItemType updateRequest = CreateSetPrivateAppointmentsRequest(appointment);
                        string idExchange = null;
                        string tsExchange = null;
                        string message = null;
                        if (!proxy.ModifyItem(updateRequest, out idExchange, out tsExchange, out message))
                        {
                            errorCount++;
                            errors.Add(message);
                            isSuccess = false;
                        }
                    }
                }
                // After the loop, messages holds one entry per failed update and is empty when all
                // updates succeeded.
                messages = errors.ToArray();

                return isSuccess;
            }
        }

        /// <summary>
        /// Builds a paged search of the given mailbox's calendar folder, top level only, returning
        /// all properties. The restriction combines two tests with AND: item class equal to
        /// IPM.Appointment exactly, so items of class IPM.Appointment.PYME do not match, and
        /// sensitivity not equal to Private.
        /// </summary>
        private static FindItemType CreateFindNotPrivateStandardAppointmentsRequest(string smtpAddress, int offset)
        {
            return new FindItemType()
            {
                ParentFolderIds = new DistinguishedFolderIdType[]
                {
                    new DistinguishedFolderIdType()
                    {
                        Id = DistinguishedFolderIdNameType.calendar,
                        Mailbox = new EmailAddressType()
                        {
                            EmailAddress = smtpAddress
                        }
                    }
                },
                Item = new IndexedPageViewType()
                {
                    BasePoint = IndexBasePointType.Beginning,
                    Offset = offset,
                    MaxEntriesReturned = 100,
                    MaxEntriesReturnedSpecified = true
                },
                ItemShape = new ItemResponseShapeType()
                {
                    BaseShape = DefaultShapeNamesType.AllProperties,
                },
                Traversal = ItemQueryTraversalType.Shallow,
                Restriction = new RestrictionType()
                {
                    Item = new AndType()
                    {
                        Items = new SearchExpressionType[]
                        {
                            new IsEqualToType()
                            {
                                Item = new PathToUnindexedFieldType()
                                {
                                    FieldURI = UnindexedFieldURIType.itemItemClass
                                },
                                FieldURIOrConstant = new FieldURIOrConstantType()
                                {
                                    Item = new ConstantValueType()
                                    {
                                        Value = "IPM.Appointment"
                                    }
                                }
                            },
                            new IsNotEqualToType()
                            {
                                Item = new PathToUnindexedFieldType()
                                {
                                    FieldURI = UnindexedFieldURIType.itemSensitivity
                                },
                                FieldURIOrConstant = new FieldURIOrConstantType()
                                {
                                    Item = new ConstantValueType()
                                    {
                                        Value = SensitivityChoicesType.Private.ToString()
                                    }
                                }
                            }
                        }
                    }
                }
            };
        }

        private static UpdateItemType CreateSetPrivateAppointmentsRequest(CalendarItemType appointment)
        {
            // Sets only the Sensitivity field to Private. The carrier item flags the value as
            // specified so that it is serialized. The change uses the item's ItemId as found,
            // AutoResolve conflict handling and no meeting updates.
            SetItemFieldType sensitivityOperation = new SetItemFieldType()
            {
                Item = new PathToUnindexedFieldType()
                {
                    FieldURI = UnindexedFieldURIType.itemSensitivity
                },
                Item1 = new CalendarItemType()
                {
                    Sensitivity = SensitivityChoicesType.Private,
                    SensitivitySpecified = true
                },
            };
            return new UpdateItemType()
            {
                ItemChanges = new ItemChangeType[]
                {
                    new ItemChangeType()
                    {
                        Item = appointment.ItemId,
                        Updates = new ItemChangeDescriptionType[] { sensitivityOperation }
                    }
                },
                ConflictResolution = ConflictResolutionType.AutoResolve,
                SendMeetingInvitationsOrCancellations = CalendarItemUpdateOperationType.SendToNone,
                SendMeetingInvitationsOrCancellationsSpecified = true
            };
        }

        /// <summary>
        /// Loads the mailbox's calendar folder and writes one string property with a fixed tag on
        /// it, set to IPM.Appointment.PYME. Returns false when the folder cannot be loaded.
        /// Exceptions are not caught here and reach the caller.
        /// </summary>
        public static bool PrepareCalendarFolder(string smtpAddress, out string message)
        {
            message = null;

            // The proxy is passed by ref below, which the language does not allow for a using
            // variable, so it is disposed in finally instead.
            Proxy proxy = new Proxy(smtpAddress);
            try
            {
                //Obtener la carpeta
                CalendarFolderType calendar = GetCalendarFolder(ref proxy, out message);
                if (calendar != null)
                {
                    //Preparar la petición
                    UpdateFolderType updateFolderRequest = CreatePrepareCalendarFolderRequest(calendar);
                    return proxy.ModifyFolder(updateFolderRequest, out message);
                }
                return false;
            }
            finally
            {
                proxy.Dispose();
            }
        }

        /// <summary>
        /// Builds one UpdateFolder request with a single set-folder-field change. The change pairs
        /// a string property path with a fixed tag and an empty calendar folder that carries only
        /// the value IPM.Appointment.PYME.
        /// </summary>
        private static UpdateFolderType CreatePrepareCalendarFolderRequest(CalendarFolderType calendar)
        {
            //Preparar la propiedad que se quiere establecer
            PathToExtendedFieldType propertyPath = new PathToExtendedFieldType()
            {
                PropertyType = MapiPropertyTypeType.String,
                PropertyTag = "0x36E5"
            };

            //Preparar el contenido de la carpeta a modificar
            CalendarFolderType updatedCalendar = new CalendarFolderType();
            AppointmentAdditionalProperties.SetCalendarFolderPropertyValue(updatedCalendar, propertyPath,
                "IPM.Appointment.PYME");

            //Preparar los cambios
            FolderChangeType folderChange = new FolderChangeType()
            {
                Item = calendar.FolderId,
                Updates = new FolderChangeDescriptionType[] 
                { 
                    new SetFolderFieldType()
                    {
                        Item=propertyPath,
                        Item1=updatedCalendar
                    }
                }
            };

            //Preparar la petición
            return new UpdateFolderType()
            {
                FolderChanges = new FolderChangeType[] { folderChange }
            };
        }

        /// <summary>
        /// Writes each extended property from AppointmentAdditionalProperties onto the calendar
        /// folder with an empty string value, all in a single UpdateFolder request. Like
        /// PrepareCalendarFolder, it returns false when the folder cannot be loaded and lets
        /// exceptions through.
        /// </summary>
        public static bool SetExtendedPropertiesToCalendarFolder(string smtpAddress, out string message)
        {
            message = null;
            Proxy proxy = new Proxy(smtpAddress);
            try
            {
                //Obtener la carpeta
                CalendarFolderType calendar = GetCalendarFolder(ref proxy, out message);
                if (calendar != null)
                {
                    //Preparar la petición
                    UpdateFolderType updateFolderRequest = CreateUpdateFolderExtendedPropertiesRequest(calendar);
                    return proxy.ModifyFolder(updateFolderRequest, out message);
                }
                return false;
            }
            finally
            {
                proxy.Dispose();
            }
        }

        private static UpdateFolderType CreateUpdateFolderExtendedPropertiesRequest(CalendarFolderType calendar)
        {
            List<FolderChangeType> foldersToChange = new List<FolderChangeType>();
            // Creates one FolderChange per property, all targeting the same folder id. With no
            // extended properties listed, the request carries no changes.
            foreach (PathToExtendedFieldType extendedProperty in AppointmentAdditionalProperties.ExtendedProperties)
            {
                //Preparar el contenido de la carpeta a modificar
                CalendarFolderType updatedCalendar = new CalendarFolderType();
                AppointmentAdditionalProperties.SetCalendarFolderPropertyValue(updatedCalendar, extendedProperty, string.Empty);

                FolderChangeType folderChange = new FolderChangeType()
                {
                    Item = calendar.FolderId,
                    Updates = new FolderChangeDescriptionType[]
                    {
                        new SetFolderFieldType()
                        {
                            Item=extendedProperty,
                            Item1=updatedCalendar
                        }
                    }
                };

                foldersToChange.Add(folderChange);
            }
            //Preparar la petición
            return new UpdateFolderType()
            {
                FolderChanges = foldersToChange.ToArray()
            };
        }

        //Obtener la carpeta calendario del buzón definido por el smtpAddress
        private static CalendarFolderType GetCalendarFolder(string smtpAddress, out string message)
        {
            // Opens its own proxy for the address and disposes it after the lookup.
            Proxy proxy = new Proxy(smtpAddress);
            try
            {
                return GetCalendarFolder(ref proxy, out message);
            }
            finally
            {
                proxy.Dispose();
            }
        }

        //Obtener la carpeta calendario del usuario configurado en proxy
        private static CalendarFolderType GetCalendarFolder(ref Proxy proxy, out string message)
        {
            // Asks for the calendar folder of the proxy's primary address with all properties, and
            // exactly one folder must come back. Any other count gives null and a fixed message. A
            // single folder that is not a calendar folder, or a failed call, gives null with the
            // proxy's message. The ref parameter is only read here.
            message = null;

            //Preparar la petición
            GetFolderType getFolderRequest = CreateFindCalendarFolderRequest(proxy.PrimarySmtpAddress);

            //Hacer al llamada a Exchange
            BaseFolderType[] folders = null;
            if (proxy.GetFolders(getFolderRequest, out folders, out message))
            {
                if (folders != null && folders.Length == 1)
                {
                    CalendarFolderType foundFolder = folders[0] as CalendarFolderType;
                    if (foundFolder != null) return foundFolder;
                }
                else
                {
                    message = "Respuesta no válida. Se debe obtener una y sólo una carpeta calendario";
                    return null;
                }
            }
            return null;
        }
        private static GetFolderType CreateFindCalendarFolderRequest(string smtpAddress)
        {
            return new GetFolderType()
            {
                FolderIds = new BaseFolderIdType[]
                {
                    new DistinguishedFolderIdType()
                    {
                        Id = DistinguishedFolderIdNameType.calendar,
                        Mailbox = new EmailAddressType()
                        {
                            EmailAddress = smtpAddress
                        }
                    }
                },
                FolderShape = new FolderResponseShapeType()
                {
                    BaseShape = DefaultShapeNamesType.AllProperties
                }
            };
        }
        /// <summary>
        /// Deletes every item in the mailbox's calendar folder, with no restriction on item class.
        /// Ids are collected page by page, then deleted in BatchList batches of size 50 as soft
        /// deletes, one request per batch. A failed batch does not stop the others. The final
        /// message reports deleted against found and replaces any batch message. An empty calendar
        /// counts as success.
        /// </summary>
        public static bool RemoveAccountAppointments(string smtpAddress, out string message)
        {
            message = null;

            try
            {
                using (Proxy proxy = new Proxy(smtpAddress))
                {

                    //buscar las citas
                    List<ItemIdType> targetItems = new List<ItemIdType>();
                    int offset = 0;
                    while (offset != -1)
                    {
                        FindItemType request = CreateFindRequest(smtpAddress, null, offset);
                        ItemType[] response = null;
                        if (proxy.IndexedFindItems(request, out response, out offset, out message))
                        {
                            foreach (ItemType item in response)
                            {
                                targetItems.Add(item.ItemId);
                            }
                        }
                        else
                        {
                            // A failed page aborts before anything is deleted and keeps the
                            // proxy's message.
                            return false;
                        }
                    }

                    if (targetItems.Count > 0)
                    {
                        //Batelada de deleteOperation
                        bool isSuccess = true;
                        int totalCount = targetItems.Count;
                        int deletedCount = 0;
                        BatchList<ItemIdType> batchItems = BatchList<ItemIdType>.Batch(targetItems.ToArray(), 50);
                        for (int i = 0; i < batchItems.Count; i++)
                        {
                            ItemIdType[] idList = batchItems[i];
                            DeleteItemType deleteRequest = CreateDeleteRequest(idList);
                            if (!proxy.DeleteItem(deleteRequest, out message))
                            {
                                isSuccess = false;
                            }
                            else
                            {
                                // Only batches the proxy reports as deleted add to the count. For
                                // example, batches of 50 and 20 where the second fails report 50
                                // of 70.
                                deletedCount = deletedCount + idList.Length;
                            }
                        }
                        if (isSuccess)
                        {
                            message = String.Format(CultureInfo.CurrentCulture, "Borrado OK. Se han borrado {0} de {1} citas",
                                deletedCount, totalCount);
                        }
                        else
                        {
                            message = String.Format(CultureInfo.CurrentCulture, "Se ha producido un error. Se han borrado {0} de {1} citas",
                                deletedCount, totalCount);
                        }
                        return isSuccess;
                    }
                    else
                    {
                        message = "No se han encontrado citas en el buzón " + smtpAddress;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// Reassigns open commercial appointments from one mailbox to another. Items matching
        /// GetOpenedAppointmentsRestriction are collected page by page and processed in BatchList
        /// batches of size 50. Each batch is first tagged with the Reassigned category through one
        /// UpdateItem, and only on success moved into the target calendar. A failed batch is not
        /// counted and does not stop later batches.
        /// </summary>
        public static bool MoveAppointmentsFromAccount(string sourceSmtpAddress, string targetSmtpAddress,
            out string message)
        {
            message = null;

            try
            {
                using (Proxy proxy = new Proxy(sourceSmtpAddress))
                {

                    //Extraer la restricción
                    RestrictionType restriction = GetOpenedAppointmentsRestriction();

                    //buscar las citas
                    List<ItemType> targetItems = new List<ItemType>();
                    int offset = 0;
                    while (offset != -1)
                    {
                        FindItemType request = CreateFindRequest(sourceSmtpAddress, restriction, offset);
                        ItemType[] response = null;
                        if (proxy.IndexedFindItems(request, out response, out offset, out message))
                        {
                            targetItems.AddRange(response);
                        }
                        else
                        {
                            return false;
                        }
                    }

                    if (targetItems.Count > 0)
                    {
                        bool isSuccess = true;
                        //Batelada de moveOperation
                        int totalCount = targetItems.Count;
                        int movedCount = 0;
                        BatchList<ItemType> batchItems = BatchList<ItemType>.Batch(targetItems.ToArray(), 50);
                        for (int i = 0; i < batchItems.Count; i++)
                        {
                            ItemType[] items = batchItems[i];
                            // Tagging happens on the source items before the move, so moved items
                            // arrive carrying the category. The Id and key returned by the update
                            // are not used.
                            UpdateItemType updateItemRequest = CreateUpdateItemsCategoryRequest(items, AppointmentCategories.Reassigned);
                            string idExchangeOut;
                            string tsExchangeOut;
                            if (proxy.ModifyItem(updateItemRequest, out idExchangeOut, out tsExchangeOut, out message))
                            {
                                MoveItemType moveItemRequest = CreateMoveItemsRequest(targetSmtpAddress, items);
                                if (proxy.MoveItem(moveItemRequest, out message))
                                { 
                                    movedCount = movedCount + items.Length;
                                }
                                else
                                {
                                    isSuccess = false;
                                } 
                            }
                            else
                            {
                                isSuccess = false;
                            }
                        }
                        if (isSuccess)
                        {
                            message = String.Format(CultureInfo.CurrentCulture, 
                                "Reasignado OK. Se han reasignado {0} de {1} citas",
                                movedCount, totalCount);
                        }
                        else
                        {
                            message = String.Format(CultureInfo.CurrentCulture,
                                "Se ha producido un error. Se han reasignado {0} de {1} citas",
                                movedCount, totalCount);
                        }
                        return isSuccess;
                    }
                    else
                    {
                        message = "No se han encontrado citas en el buzón " + sourceSmtpAddress;
                        return true;
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Builds the shared paged FindItem request over the given mailbox's calendar folder. It
        /// asks for up to 100 items from the given offset, counted from the beginning, with all
        /// properties, top level only. A null restriction returns every item in the folder.
        /// </summary>
        private static FindItemType CreateFindRequest(string smtpAddress, RestrictionType restriction, int offset)
        {
            return new FindItemType()
            {
                Item = new IndexedPageViewType()
                {
                    BasePoint = IndexBasePointType.Beginning,
                    Offset = offset,
                    MaxEntriesReturned = 100,
                    MaxEntriesReturnedSpecified = true
                },
                ItemShape = new ItemResponseShapeType()
                {
                    BaseShape = DefaultShapeNamesType.AllProperties,
                },
                ParentFolderIds = new DistinguishedFolderIdType[]
                {
                    new DistinguishedFolderIdType()
                    {
                        Id = DistinguishedFolderIdNameType.calendar,
                        Mailbox = new EmailAddressType()
                        {
                            EmailAddress = smtpAddress
                        }
                    }
                },
                Traversal = ItemQueryTraversalType.Shallow,
                Restriction = restriction
            };
        }

        /// <summary>
        /// Uses a soft delete with no meeting cancellations. Unlike DeleteAppointment, it passes
        /// the ids exactly as found, including their ChangeKeys.
        /// </summary>
        private static DeleteItemType CreateDeleteRequest(ItemIdType[] idList)
        {
            return new DeleteItemType()
            {
                ItemIds = idList,
                DeleteType = DisposalType.SoftDelete,
                SendMeetingCancellations = CalendarItemCreateOrDeleteOperationType.SendToNone,
                SendMeetingCancellationsSpecified = true
            };
        }
        /// <summary>
        /// Copies each item's id into the request and targets the calendar folder of the given
        /// mailbox.
        /// </summary>
        private static MoveItemType CreateMoveItemsRequest(string smtpAddress, ItemType[] items)
        {
            List<ItemIdType> itemIdList = new List<ItemIdType>();
            foreach (ItemType item in items)
            {
                itemIdList.Add(item.ItemId);
            }
            DistinguishedFolderIdType distinguishedCalendarId = new DistinguishedFolderIdType()
            {
                Id = DistinguishedFolderIdNameType.calendar,
                Mailbox = new EmailAddressType()
                {
                    EmailAddress = smtpAddress
                }
            };
            TargetFolderIdType targetFolderId = new TargetFolderIdType()
            {
                Item = distinguishedCalendarId
            };

            return new MoveItemType()
            {
                ItemIds = itemIdList.ToArray(),
                ToFolderId = targetFolderId
            };
        }

        //actualiza una lista de items con la categoria Reasignado
        private static UpdateItemType CreateUpdateItemsCategoryRequest(ItemType[] items, Category category)
        {
            // Creates one ItemChange per item that replaces the whole category list. Existing
            // categories are kept, and the new name is appended only if missing. Example: ['A']
            // gives ['A', name], ['A', name] is sent unchanged, and no categories gives [name].
            // Uses AutoResolve and sends no meeting updates.
            List<ItemChangeType> updateItems = new List<ItemChangeType>();
            foreach (ItemType item in items)
            {
                List<string> categories = new List<string>();
                string[] itemCategories = item.Categories;
                if (itemCategories!=null) 
                {
                    categories.AddRange(itemCategories);
                }
                if (!categories.Contains(category.Name))
                {
                    categories.Add(category.Name);
                }

                ItemChangeType updateItem = new ItemChangeType()
                {
                    Item = item.ItemId,
                    Updates = new ItemChangeDescriptionType[]
                    {
                        new SetItemFieldType()
                        {
                            Item = new PathToUnindexedFieldType()
                            {
                                FieldURI = UnindexedFieldURIType.itemCategories
                            },
                            Item1 = new ItemType()
                            {
                                Categories = categories.ToArray()
                            }
                        }
                    }
                };
                updateItems.Add(updateItem);
            }

            return new UpdateItemType()
            {
                ItemChanges = updateItems.ToArray(),
                ConflictResolution = ConflictResolutionType.AutoResolve,
                SendMeetingInvitationsOrCancellations = CalendarItemUpdateOperationType.SendToNone,
                SendMeetingInvitationsOrCancellationsSpecified = true
            };
        }
        /// <summary>
        /// Matches items whose class is exactly IPM.Appointment.PYME. GetAllAppointments uses it.
        /// </summary>
        private static RestrictionType GetAllAppointmentsRestriction()
        {
            return new RestrictionType()
            {
                Item = new IsEqualToType()
                {
                    Item = new PathToUnindexedFieldType()
                    {
                        FieldURI = UnindexedFieldURIType.itemItemClass
                    },
                    FieldURIOrConstant = new FieldURIOrConstantType()
                    {
                        Item = new ConstantValueType()
                        {
                            Value = "IPM.Appointment.PYME"
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Treats an appointment as open when its class is IPM.Appointment.PYME and six named
        /// extended properties all equal an empty constant. The six are 'Resultado Cita' and
        /// 'Resultado Producto 1' to '5'. Each test gets its own constant object, and all seven are
        /// combined with AND, so one filled property excludes the item.
        /// </summary>
        private static RestrictionType GetOpenedAppointmentsRestriction()
        {
            //Comprobar que la cita es de la clase comercial
            PathToUnindexedFieldType itemItemClass = new PathToUnindexedFieldType()
            {
                FieldURI = UnindexedFieldURIType.itemItemClass
            };

            var fieldConstantItemClass = new FieldURIOrConstantType()
            {
                Item = new ConstantValueType()
                {
                    Value = "IPM.Appointment.PYME"
                }
            };

            IsEqualToType isAppointmentComercial = new IsEqualToType()
            {
                Item = itemItemClass,
                FieldURIOrConstant = fieldConstantItemClass
            };

            // la cita no está cerrada
            FieldURIOrConstantType fieldConstantResultCita = new FieldURIOrConstantType()
            {
                Item = new ConstantValueType()
                {
                    Value = ""
                }
            };
            IsEqualToType isAppointmentOpen = new IsEqualToType()
            {
                Item = PropertyManager.CreateDefault("Resultado Cita"),
                FieldURIOrConstant = fieldConstantResultCita,
            };

            //Opp1
            FieldURIOrConstantType fieldConstantResPrdOp1 = new FieldURIOrConstantType()
            {
                Item = new ConstantValueType()
                {
                    Value = ""
                }
            };

            IsEqualToType isProdOpt1Open = new IsEqualToType()
            {
                Item = PropertyManager.CreateDefault("Resultado Producto 1"),
                FieldURIOrConstant = fieldConstantResPrdOp1,
            };

            //Opp2
            FieldURIOrConstantType fieldConstantResPrdOp2 = new FieldURIOrConstantType()
            {
                Item = new ConstantValueType()
                {
                    Value = ""
                }
            };

            IsEqualToType isProdOpt2Open = new IsEqualToType()
            {
                Item = PropertyManager.CreateDefault("Resultado Producto 2"),
                FieldURIOrConstant = fieldConstantResPrdOp2,
            };

            //Opp3
            FieldURIOrConstantType fieldConstantResPrdOp3 = new FieldURIOrConstantType()
            {
                Item = new ConstantValueType()
                {
                    Value = ""
                }
            };

            IsEqualToType isProdOpt3Open = new IsEqualToType()
            {
                Item = PropertyManager.CreateDefault("Resultado Producto 3"),
                FieldURIOrConstant = fieldConstantResPrdOp3,
            };

            //Opp4
            FieldURIOrConstantType fieldConstantResPrdOp4 = new FieldURIOrConstantType()
            {
                Item = new ConstantValueType()
                {
                    Value = ""
                }
            };

            IsEqualToType isProdOpt4Open = new IsEqualToType()
            {
                Item = PropertyManager.CreateDefault("Resultado Producto 4"),
                FieldURIOrConstant = fieldConstantResPrdOp4,
            };

            //Opp5
            FieldURIOrConstantType fieldConstantResPrdOp5 = new FieldURIOrConstantType()
            {
                Item = new ConstantValueType()
                {
                    Value = ""
                }
            };

            IsEqualToType isProdOpt5Open = new IsEqualToType()
            {
                Item = PropertyManager.CreateDefault("Resultado Producto 5"),
                FieldURIOrConstant = fieldConstantResPrdOp5,
            };

            //Preparar la restricción
            AndType and = new AndType()
            {
                Items = new SearchExpressionType[] 
                { 
                    isAppointmentComercial, isAppointmentOpen, isProdOpt1Open,
                    isProdOpt2Open, isProdOpt3Open, isProdOpt4Open, isProdOpt5Open
                }
            };
            return new RestrictionType()
            {
                Item = and
            };
        }

        /// <summary>
        /// Replaces a mailbox's delegates. The listed delegates are first removed, then added again
        /// with the new level unless permission is None, which leaves them removed. A failed
        /// removal does not stop the add. errorCount is the sum of both steps, and addMessages
        /// stays null when no add is made. Exceptions propagate after the proxy is disposed.
        /// </summary>
        public static bool ManagePermissions(string smtpAddress, string[] delegateSmtpAddresses, 
            UserPermission permission, bool updateInCalendarFolder, bool updateInTaskFolder, 
            out string[] removeMessages, out string[] addMessages, out int errorCount)
        {
            removeMessages = null;
            addMessages = null;
            errorCount = 0;
            Proxy proxy = new Proxy(smtpAddress);
            try
            {
                bool isSuccess = true;

                //Se empieza eliminado los permisos
                int removeErrorCount = 0;
                if (!RemovePermission(ref proxy, delegateSmtpAddresses, updateInCalendarFolder, updateInTaskFolder,
                    out removeMessages, out removeErrorCount))
                {
                    isSuccess = false;
                }
                errorCount = errorCount + removeErrorCount;

                //después se añaden los nuevos
                if (permission != UserPermission.None)
                {
                    int addErrorCount = 0;
                    if (!AddPermission(ref proxy, delegateSmtpAddresses, permission, updateInCalendarFolder, updateInTaskFolder,
                        out addMessages, out addErrorCount))
                    {
                        isSuccess = false;
                    }
                    errorCount = errorCount + addErrorCount;
                }

                return isSuccess;
            }
            finally
            {
                proxy.Dispose();
            }
        }

        /// <summary>
        /// Removes the given delegates from the proxy's mailbox in one request. The folder flags
        /// are accepted, but the request built here names only the users.
        /// </summary>
        private static bool RemovePermission(ref Proxy proxy, string[] delegateSmtpAddresses,
            bool updateInCalendarFolder, bool updateInTaskFolder,
            out string[] messages, out int errorCount)
        {
            //Preparar la petición
            RemoveDelegateType removeDelegateRequest = CreateRemoveDelegateRequest(proxy.PrimarySmtpAddress,
                delegateSmtpAddresses);

            //Hacer la petición a Exchange
            return proxy.RemoveDelegate(removeDelegateRequest, out messages, out errorCount);
        }

        /// <summary>
        /// Adds the delegates with the converted level on the selected folders in one request. The
        /// proxy reports per-delegate messages and the error count.
        /// </summary>
        private static bool AddPermission(ref Proxy proxy, string[] delegateSmtpAddresses, UserPermission permission,
            bool updateInCalendarFolder, bool updateInTaskFolder,
            out string[] messages, out int errorCount)
        {
            //Preparar la petición
            AddDelegateType addDelegateRequest = CreateAddDelegateRequest(proxy.PrimarySmtpAddress,
                delegateSmtpAddresses, permission, updateInCalendarFolder, updateInTaskFolder);

            //Hacer la petición a Exchange
            return proxy.AddDelegate(addDelegateRequest, out messages, out errorCount);
        }

        /// <summary>
        /// Lists each delegate by primary SMTP address, so the whole delegate entry is targeted
        /// rather than a single folder.
        /// </summary>
        private static RemoveDelegateType CreateRemoveDelegateRequest(string smtpAddress, string[] delegateSmtpAddresses)
        {
            List<UserIdType> userIds = new List<UserIdType>();
            foreach (string delegateSmtpAddress in delegateSmtpAddresses)
            {
                UserIdType userId = new UserIdType()
                {
                    PrimarySmtpAddress = delegateSmtpAddress
                };
                userIds.Add(userId);
            }

            //Preparar la petición
            return new RemoveDelegateType()
            {
                Mailbox = new EmailAddressType()
                {
                    EmailAddress = smtpAddress
                },
                UserIds = userIds.ToArray()
            };
        }

        /// <summary>
        /// Every delegate starts with no folder level specified, no copies of meeting messages and
        /// no view of private items. The calendar and tasks levels are set only when their flags
        /// are true. For example, Editor with only updateInCalendarFolder gives calendar Editor and
        /// leaves tasks unspecified. DeliverMeetingRequests is omitted from the request.
        /// </summary>
        private static AddDelegateType CreateAddDelegateRequest(string smtpAddress, string[] delegateSmtpAddresses, 
            UserPermission permission, bool updateInCalendarFolder, bool updateInTaskFolder)
        {
            //Preparar el nivel de permisos
            DelegateFolderPermissionLevelType delegatePermission = Convert(permission);

            //Preparar la lista de delegados
            List<DelegateUserType> delegatedUsers = new List<DelegateUserType>();
            foreach (string delegateSmtpAddress in delegateSmtpAddresses)
            {
                DelegateUserType user = new DelegateUserType()
                {
                    UserId = new UserIdType()
                    {
                        PrimarySmtpAddress = delegateSmtpAddress
                    },
                    DelegatePermissions = new DelegatePermissionsType()
                    {
                        CalendarFolderPermissionLevelSpecified = false,
                        ContactsFolderPermissionLevelSpecified = false,
                        InboxFolderPermissionLevelSpecified = false,
                        JournalFolderPermissionLevelSpecified = false,
                        NotesFolderPermissionLevelSpecified = false,
                        TasksFolderPermissionLevelSpecified = false
                    },
                    ReceiveCopiesOfMeetingMessages = false,
                    ReceiveCopiesOfMeetingMessagesSpecified = true,
                    ViewPrivateItems = false,
                    ViewPrivateItemsSpecified = true
                };
                if (updateInCalendarFolder)
                {
                    user.DelegatePermissions.CalendarFolderPermissionLevel = delegatePermission;
                    user.DelegatePermissions.CalendarFolderPermissionLevelSpecified = true;
                }
                if (updateInTaskFolder)
                {
                    user.DelegatePermissions.TasksFolderPermissionLevel = delegatePermission;
                    user.DelegatePermissions.TasksFolderPermissionLevelSpecified = true;
                }

                delegatedUsers.Add(user);
            }

            //Preparar la petición
            return new AddDelegateType()
            {
                Mailbox = new EmailAddressType()
                {
                    EmailAddress = smtpAddress
                },
                DelegateUsers = delegatedUsers.ToArray(),
                DeliverMeetingRequestsSpecified = false
            };
        }

        /// <summary>
        /// Maps each application level onto the EWS delegate level of the same name. Any value not
        /// listed falls back to None.
        /// </summary>
        private static DelegateFolderPermissionLevelType Convert(UserPermission permission)
        {
            if (permission == UserPermission.Author)
            {
                return DelegateFolderPermissionLevelType.Author;
            }
            else if (permission == UserPermission.Custom)
            {
                return DelegateFolderPermissionLevelType.Custom;
            }
            else if (permission == UserPermission.Editor)
            {
                return DelegateFolderPermissionLevelType.Editor;
            }
            else if (permission == UserPermission.Reviewer)
            {
                return DelegateFolderPermissionLevelType.Reviewer;
            }
            else if (permission == UserPermission.None)
            {
                return DelegateFolderPermissionLevelType.None;
            }
            else
            {
                return DelegateFolderPermissionLevelType.None;
            }
        }

        /// <summary>
        /// Loads every item of class IPM.Appointment.PYME from the mailbox's calendar. Found items
        /// are read again one by one to include the extended properties the mapper needs. Each is
        /// wrapped as an AppointmentChange of type None with its Id, ChangeKey and mailbox. Items
        /// whose reload returns nothing are skipped. A failed page returns false with changes null.
        /// </summary>
        public static bool GetAllAppointments(string sourceSmtpAddress, out AppointmentChange[] changes, out string message)
        {
            message = null;
            changes = null;
            try
            {
                using (Proxy proxy = new Proxy(sourceSmtpAddress))
                {

                    //Extraer la restricción
                    RestrictionType restriction = GetAllAppointmentsRestriction();

                    //buscar las citas
                    List<ItemType> appointments = new List<ItemType>();
                    int offset = 0;
                    while (offset != -1)
                    {
                        FindItemType request = CreateFindRequest(sourceSmtpAddress, restriction, offset);
                        ItemType[] response = null;
                        if (proxy.IndexedFindItems(request, out response, out offset, out message))
                        {
                            appointments.AddRange(response);
                        }
                        else
                        {
                            return false;
                        }
                    }

                    List<AppointmentChange> result = new List<AppointmentChange>();
                    if (appointments.Count > 0)
                    {
                        foreach (ItemType item in appointments)
                        {
                            // Makes one GetItem call per found item, and message is overwritten by
                            // each call.
                            Appointment appointment = GetAppointmentFromItem(proxy, item.ItemId, out message);
                            if (appointment != null)
                            {
                                AppointmentChange appointmentChange = new AppointmentChange()
                                {
                                    Change=new Change()
                                    {
                                        Type=ChangeType.None,
                                        IdExchange = item.ItemId.Id,
                                        TSExchange = item.ItemId.ChangeKey,
                                        SmtpAddress = proxy.PrimarySmtpAddress
                                    },
                                    Appointment = appointment
                                };
                                result.Add(appointmentChange);
                            }
                        }                    
                    }
                    else
                    {
                        // No matches still counts as success: changes becomes an empty array and
                        // message names the mailbox.
                        message = "No se han encontrado citas en el buzón " + sourceSmtpAddress;
                    }
                    changes = result.ToArray();
                    return true;
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Hard-deletes a single item by Exchange Id through DeleteAppointment. Unlike most public
        /// methods here, it does not catch exceptions.
        /// </summary>
        public static bool RemoveItem(string smtpAddress, string idExchange, out string message) 
        {
            message = null;
            using (Proxy proxy = new Proxy(smtpAddress))
            {
                return DeleteAppointment(proxy, idExchange, out message);
            }
        }       
        #endregion
    }
}
