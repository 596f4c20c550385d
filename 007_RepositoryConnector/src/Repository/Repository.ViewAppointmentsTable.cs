/*
 * Holds the in-memory table of appointment view rows inside the Repository dataset, and the XML
 * schema hook of the result table. ViewAppointmentsDataTable builds 33 typed columns in a fixed
 * order and keeps one field per column for direct access. Rows are added either as prebuilt
 * ViewAppointmentsRow objects or from one positional value per column. InitClass fills the column
 * fields on normal construction, and InitVars rebinds them by name after deserialization or Clone,
 * so both must use the same column names. Row change and delete notifications are passed on to
 * typed events after the base DataTable handlers run.
 */
namespace RepositoryConnector {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    internal partial class Repository : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class ViewAppointmentResultsDataTable : global::System.Data.TypedTableBase<ViewAppointmentResultsRow> {
            
            /// <summary>
            /// Builds the XML schema type that describes ViewAppointmentResultsDataTable for XML
            /// serialization. It also registers the dataset schema in xs, unless a byte-by-byte
            /// comparison finds a matching copy already registered under the same target namespace.
            /// The returned type is the same in either case; only the side effect on xs differs.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                // The complex type carries no table columns of its own: a wildcard sequence holds
                // the content, and two fixed attributes identify the dataset namespace and the
                // table type.
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                // A throwaway Repository instance is needed only for its Namespace and its
                // serializable schema; no rows or tables of it are used afterwards.
                Repository ds = new Repository();
                // The first wildcard accepts any number of elements, from zero up to unbounded,
                // from the XML Schema namespace, so an inline schema may come before the data. Lax
                // processing validates those elements only where a matching declaration is known.
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                // The second wildcard is for the DiffGram namespace and has MinOccurs 1 with the
                // default MaxOccurs of 1, so exactly one DiffGram element is expected after any
                // inline schema.
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                // Fixing the namespace attribute to the dataset's own Namespace ties this type to
                // the Repository schema that is added to xs further down.
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                // The fixed tableTypeName names the table class, so a reader of the schema can
                // tell which typed table the content belongs to.
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "ViewAppointmentResultsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                // The dataset schema is fetched once here and used both for the duplicate check
                // and for the final xs.Add.
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                // The byte comparison only runs when xs already holds something for the dataset's
                // target namespace; otherwise control falls straight through to xs.Add.
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        // The candidate schema is written once into s1; each registered schema is
                        // then written into s2 and compared against it.
                        dsSchema.Write(s1);
                        // Walks every schema that xs holds for the same target namespace;
                        // returning from inside the loop skips xs.Add for the first one that
                        // compares as matching.
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            // Truncating s2 before each write stops bytes left over from a longer
                            // earlier schema from mixing into the next comparison.
                            s2.SetLength(0);
                            schema.Write(s2);
                            // A length mismatch rules a schema out cheaply, without reading any
                            // bytes; only equal-length serializations go on to the byte loop.
                            if ((s1.Length == s2.Length)) {
                                // Both streams must be rewound after writing, because Write leaves
                                // the position at the end and ReadByte would then return -1 at
                                // once.
                                s1.Position = 0;
                                s2.Position = 0;
                                // Advances both streams in step, one byte at a time; the empty
                                // body is intended, since all the work happens in the condition.
                                // The loop stops when s1 reaches its end or when a pair of bytes
                                // differs.
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                // Reaching the end of s1 is taken as a match: the type is returned
                                // and dsSchema is not added to xs a second time.
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        // The finally block closes both memory streams on every exit path,
                        // including the early return inside the loop.
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                // Reached when xs had no schema for the namespace or when none compared as
                // matching. Adding it here makes the dataset schema available to whoever resolves
                // the returned type's namespace.
                xs.Add(dsSchema);
                return type;
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class ViewAppointmentsDataTable : global::System.Data.TypedTableBase<ViewAppointmentsRow> {
            
            /// <summary>
            /// Each column field caches a DataColumn so the typed accessors avoid a name lookup.
            /// InitClass creates the field value when the table is built from scratch, and InitVars
            /// re-reads it by name after deserialization or Clone.
            /// </summary>
            private global::System.Data.DataColumn columnItem_Id;
            
            private global::System.Data.DataColumn columnItem_SmtpAddress;
            
            private global::System.Data.DataColumn columnItem_IdExchange;
            
            private global::System.Data.DataColumn columnItem_WmExchange;
            
            private global::System.Data.DataColumn columnItem_Source;
            
            private global::System.Data.DataColumn columnItem_Action;
            
            private global::System.Data.DataColumn columnItem_State;
            
            private global::System.Data.DataColumn columnItem_Ready;
            
            /// <summary>
            /// Unlike the Item_ columns before it, Item_IdAppointment is not marked AllowDBNull
            /// false in InitClass, so rows may leave it as DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnItem_IdAppointment;
            
            private global::System.Data.DataColumn columnDescription;
            
            private global::System.Data.DataColumn columnStart;
            
            private global::System.Data.DataColumn columnStartAssigned;
            
            private global::System.Data.DataColumn columnEnd;
            
            private global::System.Data.DataColumn columnAproximation;
            
            private global::System.Data.DataColumn columnObjective;
            
            private global::System.Data.DataColumn columnAction;
            
            private global::System.Data.DataColumn columnResult;
            
            private global::System.Data.DataColumn columnResultCause;
            
            private global::System.Data.DataColumn columnReference;

            private global::System.Data.DataColumn columnComments;

            private global::System.Data.DataColumn columnAppendix;

            private global::System.Data.DataColumn columnReminderIsSet;

            private global::System.Data.DataColumn columnReminderMinutesBeforeStart;

            private global::System.Data.DataColumn columnImportance;

            private global::System.Data.DataColumn columnSource;

            private global::System.Data.DataColumn columnSourceUser;

            private global::System.Data.DataColumn columnTargetUser;

            private global::System.Data.DataColumn columnSourceOffice;

            private global::System.Data.DataColumn columnTargetOffice;

            private global::System.Data.DataColumn columnClient;

            private global::System.Data.DataColumn columnClientName;

            private global::System.Data.DataColumn columnInitialCategory;
            
            /// <summary>
            /// ExpirationDate is the last of the 33 columns, and its position, 32, must match the
            /// last entry of the value array in AddViewAppointmentsRow.
            /// </summary>
            private global::System.Data.DataColumn columnExpirationDate;

            /// <summary>
            /// BeginInit and EndInit bracket InitClass so the columns and their settings are
            /// applied as one initialization step. TableName is set first, so the table is named
            /// before any column exists.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewAppointmentsDataTable() {
                this.TableName = "ViewAppointments";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            /// <summary>
            /// Copies only table-level settings from another table, not its columns or rows; this
            /// constructor calls neither InitClass nor InitVars, so the column fields stay null
            /// here. Because the settings are compared against table.DataSet, the source table must
            /// belong to a dataset, or the first comparison throws a NullReferenceException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewAppointmentsDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when they differ from the
                // source's dataset, so values that were simply inherited from that dataset are not
                // pinned on this table.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by their string form, for example "es-ES" against "es-ES",
                // rather than by object identity.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            /// <summary>
            /// The base constructor restores columns and rows from the serialized data, so the
            /// column fields are rebound by name afterwards; without InitVars every column accessor
            /// would return null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected ViewAppointmentsDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            /// <summary>
            /// The column accessors return the cached fields as they are. A field is null if
            /// InitVars found no column with its exact name, because the string indexer of
            /// DataColumnCollection returns null for an unknown name.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Item_IdColumn {
                get {
                    return this.columnItem_Id;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Item_SmtpAddressColumn {
                get {
                    return this.columnItem_SmtpAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Item_IdExchangeColumn {
                get {
                    return this.columnItem_IdExchange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Item_WmExchangeColumn {
                get {
                    return this.columnItem_WmExchange;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Item_SourceColumn {
                get {
                    return this.columnItem_Source;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Item_ActionColumn {
                get {
                    return this.columnItem_Action;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Item_StateColumn {
                get {
                    return this.columnItem_State;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Item_ReadyColumn {
                get {
                    return this.columnItem_Ready;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Item_IdAppointmentColumn {
                get {
                    return this.columnItem_IdAppointment;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn DescriptionColumn {
                get {
                    return this.columnDescription;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartColumn {
                get {
                    return this.columnStart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StartAssignedColumn {
                get {
                    return this.columnStartAssigned;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn EndColumn {
                get {
                    return this.columnEnd;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AproximationColumn {
                get {
                    return this.columnAproximation;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ObjectiveColumn {
                get {
                    return this.columnObjective;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActionColumn {
                get {
                    return this.columnAction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResultColumn {
                get {
                    return this.columnResult;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ResultCauseColumn {
                get {
                    return this.columnResultCause;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReferenceColumn {
                get {
                    return this.columnReference;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CommentsColumn {
                get {
                    return this.columnComments;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AppendixColumn {
                get {
                    return this.columnAppendix;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReminderIsSetColumn {
                get {
                    return this.columnReminderIsSet;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ReminderMinutesBeforeStartColumn {
                get {
                    return this.columnReminderMinutesBeforeStart;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ImportanceColumn {
                get {
                    return this.columnImportance;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceColumn {
                get {
                    return this.columnSource;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceUserColumn {
                get {
                    return this.columnSourceUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TargetUserColumn {
                get {
                    return this.columnTargetUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceOfficeColumn {
                get {
                    return this.columnSourceOffice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TargetOfficeColumn {
                get {
                    return this.columnTargetOffice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClientColumn {
                get {
                    return this.columnClient;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ClientNameColumn {
                get {
                    return this.columnClientName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn InitialCategoryColumn {
                get {
                    return this.columnInitialCategory;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ExpirationDateColumn {
                get {
                    return this.columnExpirationDate;
                }
            }
            
            /// <summary>
            /// Mirrors Rows.Count, which also counts rows marked Deleted but not yet accepted.
            /// Browsable(false) hides the property from designer property grids.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            /// <summary>
            /// The cast relies on NewRowFromBuilder, which makes every row of this table a
            /// ViewAppointmentsRow. An index outside 0 to Count - 1 fails inside Rows.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewAppointmentsRow this[int index] {
                get {
                    return ((ViewAppointmentsRow)(this.Rows[index]));
                }
            }
            
            /// <summary>
            /// These four typed events are raised by the OnRow overrides below, always after the
            /// matching base event has run.
            /// </summary>
            public event ViewAppointmentsRowChangeEventHandler ViewAppointmentsRowChanging;
            
            public event ViewAppointmentsRowChangeEventHandler ViewAppointmentsRowChanged;
            
            public event ViewAppointmentsRowChangeEventHandler ViewAppointmentsRowDeleting;
            
            public event ViewAppointmentsRowChangeEventHandler ViewAppointmentsRowDeleted;
            
            /// <summary>
            /// Appends a row that was normally created by NewViewAppointmentsRow;
            /// DataRowCollection.Add rejects a row that already belongs to this table or to another
            /// one.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddViewAppointmentsRow(ViewAppointmentsRow row) {
                this.Rows.Add(row);
            }
            
            /// <summary>
            /// Creates a row, fills every column by position and appends it, all in one call. The
            /// value-type parameters cannot carry null, so this overload cannot leave Start, End,
            /// ExpirationDate or the other int and bool columns as DBNull; use
            /// NewViewAppointmentsRow and set fields one by one for that.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewAppointmentsRow AddViewAppointmentsRow(int Item_Id, string Item_SmtpAddress, string Item_IdExchange, string Item_WmExchange, int Item_Source, int Item_Action, int Item_State, bool Item_Ready, int Item_IdAppointment, string Description, System.DateTime Start, bool StartAssigned, System.DateTime End, int Aproximation, int Objective, string Action, int Result, int ResultCause, string Reference, string Comments, string Appendix, bool ReminderIsSet, int ReminderMinutesBeforeStart, int Importance, string Source, string SourceUser, string TargetUser, string SourceOffice, string TargetOffice, string Client, string ClientName, string InitialCategory, System.DateTime ExpirationDate) {
                ViewAppointmentsRow rowViewAppointmentsRow = ((ViewAppointmentsRow)(this.NewRow()));
                // The array order must match the column order in InitClass, because ItemArray
                // assigns by index: Item_Id goes to 0, Description to 9, Start to 10 and
                // ExpirationDate to 32, giving 33 values in all.
                object[] columnValuesArray = new object[] {
                        Item_Id,
                        Item_SmtpAddress,
                        Item_IdExchange,
                        Item_WmExchange,
                        Item_Source,
                        Item_Action,
                        Item_State,
                        Item_Ready,
                        Item_IdAppointment,
                        Description,
                        Start,
                        StartAssigned,
                        End,
                        Aproximation,
                        Objective,
                        Action,
                        Result,
                        ResultCause,
                        Reference,
                        Comments,
                        Appendix,
                        ReminderIsSet,
                        ReminderMinutesBeforeStart,
                        Importance,
                        Source,
                        SourceUser,
                        TargetUser,
                        SourceOffice,
                        TargetOffice,
                        Client,
                        ClientName,
                        InitialCategory,
                        ExpirationDate};
                // Assigning ItemArray checks each value against its column; a string longer than
                // MaxLength is rejected, for example a Description of 81 characters against its
                // limit of 80.
                rowViewAppointmentsRow.ItemArray = columnValuesArray;
                // Adding the row raises ViewAppointmentsRowChanging and ViewAppointmentsRowChanged
                // with the Add action.
                this.Rows.Add(rowViewAppointmentsRow);
                return rowViewAppointmentsRow;
            }

            /// <summary>
            /// After base.Clone copies the schema into a new instance, InitVars points the clone's
            /// fields at its own columns, so its accessors do not resolve against columns it does
            /// not hold.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                ViewAppointmentsDataTable cln = ((ViewAppointmentsDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            /// <summary>
            /// The base DataTable calls this when it needs a fresh instance, for example during
            /// Clone, so the copy is a ViewAppointmentsDataTable and not a plain DataTable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new ViewAppointmentsDataTable();
            }
            
            /// <summary>
            /// Rebinds every column field by its exact name string. These names must stay identical
            /// to those in InitClass; renaming one side alone leaves the field null, and its
            /// accessor then returns null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnItem_Id = base.Columns["Item_Id"];
                this.columnItem_SmtpAddress = base.Columns["Item_SmtpAddress"];
                this.columnItem_IdExchange = base.Columns["Item_IdExchange"];
                this.columnItem_WmExchange = base.Columns["Item_WmExchange"];
                this.columnItem_Source = base.Columns["Item_Source"];
                this.columnItem_Action = base.Columns["Item_Action"];
                this.columnItem_State = base.Columns["Item_State"];
                this.columnItem_Ready = base.Columns["Item_Ready"];
                this.columnItem_IdAppointment = base.Columns["Item_IdAppointment"];
                this.columnDescription = base.Columns["Description"];
                this.columnStart = base.Columns["Start"];
                this.columnStartAssigned = base.Columns["StartAssigned"];
                this.columnEnd = base.Columns["End"];
                this.columnAproximation = base.Columns["Aproximation"];
                this.columnObjective = base.Columns["Objective"];
                this.columnAction = base.Columns["Action"];
                this.columnResult = base.Columns["Result"];
                this.columnResultCause = base.Columns["ResultCause"];
                this.columnReference = base.Columns["Reference"];
                this.columnComments = base.Columns["Comments"];
                this.columnAppendix = base.Columns["Appendix"];
                this.columnReminderIsSet = base.Columns["ReminderIsSet"];
                this.columnReminderMinutesBeforeStart = base.Columns["ReminderMinutesBeforeStart"];
                this.columnImportance = base.Columns["Importance"];
                this.columnSource = base.Columns["Source"];
                this.columnSourceUser = base.Columns["SourceUser"];
                this.columnTargetUser = base.Columns["TargetUser"];
                this.columnSourceOffice = base.Columns["SourceOffice"];
                this.columnTargetOffice = base.Columns["TargetOffice"];
                this.columnClient = base.Columns["Client"];
                this.columnClientName = base.Columns["ClientName"];
                this.columnInitialCategory = base.Columns["InitialCategory"];
                this.columnExpirationDate = base.Columns["ExpirationDate"];
            }
            
            /// <summary>
            /// Creates the 33 columns in the order that AddViewAppointmentsRow and ItemArray rely
            /// on; inserting a column in the middle shifts every later position. The null
            /// expression makes each column a stored value rather than a computed one, and
            /// MappingType.Element writes each column as an XML element.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnItem_Id = new global::System.Data.DataColumn("Item_Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_Id);
                this.columnItem_SmtpAddress = new global::System.Data.DataColumn("Item_SmtpAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_SmtpAddress);
                this.columnItem_IdExchange = new global::System.Data.DataColumn("Item_IdExchange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_IdExchange);
                this.columnItem_WmExchange = new global::System.Data.DataColumn("Item_WmExchange", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_WmExchange);
                this.columnItem_Source = new global::System.Data.DataColumn("Item_Source", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_Source);
                this.columnItem_Action = new global::System.Data.DataColumn("Item_Action", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_Action);
                this.columnItem_State = new global::System.Data.DataColumn("Item_State", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_State);
                this.columnItem_Ready = new global::System.Data.DataColumn("Item_Ready", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_Ready);
                this.columnItem_IdAppointment = new global::System.Data.DataColumn("Item_IdAppointment", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnItem_IdAppointment);
                this.columnDescription = new global::System.Data.DataColumn("Description", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnStart = new global::System.Data.DataColumn("Start", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStart);
                this.columnStartAssigned = new global::System.Data.DataColumn("StartAssigned", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnStartAssigned);
                this.columnEnd = new global::System.Data.DataColumn("End", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnEnd);
                this.columnAproximation = new global::System.Data.DataColumn("Aproximation", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAproximation);
                this.columnObjective = new global::System.Data.DataColumn("Objective", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnObjective);
                this.columnAction = new global::System.Data.DataColumn("Action", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAction);
                this.columnResult = new global::System.Data.DataColumn("Result", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResult);
                this.columnResultCause = new global::System.Data.DataColumn("ResultCause", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultCause);
                this.columnReference = new global::System.Data.DataColumn("Reference", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReference);
                this.columnComments = new global::System.Data.DataColumn("Comments", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnComments);
                this.columnAppendix = new global::System.Data.DataColumn("Appendix", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAppendix);
                this.columnReminderIsSet = new global::System.Data.DataColumn("ReminderIsSet", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReminderIsSet);
                this.columnReminderMinutesBeforeStart = new global::System.Data.DataColumn("ReminderMinutesBeforeStart", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnReminderMinutesBeforeStart);
                this.columnImportance = new global::System.Data.DataColumn("Importance", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnImportance);
                this.columnSource = new global::System.Data.DataColumn("Source", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSource);
                this.columnSourceUser = new global::System.Data.DataColumn("SourceUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceUser);
                this.columnTargetUser = new global::System.Data.DataColumn("TargetUser", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTargetUser);
                this.columnSourceOffice = new global::System.Data.DataColumn("SourceOffice", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSourceOffice);
                this.columnTargetOffice = new global::System.Data.DataColumn("TargetOffice", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTargetOffice);
                this.columnClient = new global::System.Data.DataColumn("Client", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClient);
                this.columnClientName = new global::System.Data.DataColumn("ClientName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClientName);
                this.columnInitialCategory = new global::System.Data.DataColumn("InitialCategory", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnInitialCategory);
                this.columnExpirationDate = new global::System.Data.DataColumn("ExpirationDate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnExpirationDate);
                // Only six columns refuse DBNull: Item_Id, Item_SmtpAddress, Item_Source,
                // Item_Action, Item_State and Item_Ready. Every other column keeps the default of
                // allowing DBNull.
                this.columnItem_Id.AllowDBNull = false;
                this.columnItem_SmtpAddress.AllowDBNull = false;
                // The MaxLength values bound string lengths when values are set. For example,
                // Item_SmtpAddress accepts up to 50 characters and Source up to 3; columns without
                // a MaxLength have no limit.
                this.columnItem_SmtpAddress.MaxLength = 50;
                this.columnItem_IdExchange.MaxLength = 200;
                this.columnItem_WmExchange.MaxLength = 200;
                this.columnItem_Source.AllowDBNull = false;
                this.columnItem_Action.AllowDBNull = false;
                this.columnItem_State.AllowDBNull = false;
                this.columnItem_Ready.AllowDBNull = false;
                this.columnDescription.MaxLength = 80;
                this.columnAction.MaxLength = 8;
                this.columnReference.MaxLength = 22;
                this.columnComments.MaxLength = 300;
                // Setting MaxLength to int.MaxValue means Appendix has no practical length limit.
                this.columnAppendix.MaxLength = 2147483647;
                this.columnSource.MaxLength = 3;
                this.columnSourceUser.MaxLength = 10;
                this.columnTargetUser.MaxLength = 10;
                this.columnSourceOffice.MaxLength = 5;
                this.columnTargetOffice.MaxLength = 5;
                this.columnClient.MaxLength = 10;
                this.columnClientName.MaxLength = 80;
                this.columnInitialCategory.MaxLength = 50;
                // With CaseSensitive set to true, string comparisons in this table's Select,
                // sorting and filtering treat "abc" and "ABC" as different values.
                this.CaseSensitive = true;
            }
            
            /// <summary>
            /// Returns a detached row that already has this table's schema and default values; it
            /// joins the table only when it is passed to AddViewAppointmentsRow or Rows.Add.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewAppointmentsRow NewViewAppointmentsRow() {
                return ((ViewAppointmentsRow)(this.NewRow()));
            }
            
            /// <summary>
            /// NewRow calls this override internally, which is why the casts to ViewAppointmentsRow
            /// in NewViewAppointmentsRow and AddViewAppointmentsRow succeed.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewAppointmentsRow(builder);
            }
            
            /// <summary>
            /// Reports the typed row class to the base table, so it matches the rows produced by
            /// NewRowFromBuilder.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewAppointmentsRow);
            }
            
            /// <summary>
            /// Base handlers run first. The typed event is raised only when it has subscribers, and
            /// each call gets a new event object that wraps the same row and action.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.ViewAppointmentsRowChanged != null)) {
                    this.ViewAppointmentsRowChanged(this, new ViewAppointmentsRowChangeEvent(((ViewAppointmentsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before the change is applied, so handlers see the row in its state from
            /// before this change.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.ViewAppointmentsRowChanging != null)) {
                    this.ViewAppointmentsRowChanging(this, new ViewAppointmentsRowChangeEvent(((ViewAppointmentsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised after a row has been marked deleted; depending on the action, the row's
            /// current values may no longer be readable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.ViewAppointmentsRowDeleted != null)) {
                    this.ViewAppointmentsRowDeleted(this, new ViewAppointmentsRowChangeEvent(((ViewAppointmentsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Raised before deletion, while the row's values are still readable.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.ViewAppointmentsRowDeleting != null)) {
                    this.ViewAppointmentsRowDeleting(this, new ViewAppointmentsRowChangeEvent(((ViewAppointmentsRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Rows.Remove takes the row out of the collection completely, like Delete followed by
            /// AcceptChanges. No Deleted row is left behind to be sent to a data source.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveViewAppointmentsRow(ViewAppointmentsRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}

#pragma warning restore 1591
