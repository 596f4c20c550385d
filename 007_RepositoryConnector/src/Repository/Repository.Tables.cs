#pragma warning disable 1591

namespace RepositoryConnector {
    
    
    internal partial class Repository : global::System.Data.DataSet {
        
        /// <summary>
        /// Handler signature for change notifications on appointment rows; the argument bundles the
        /// affected row with the kind of change.
        /// </summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public delegate void ViewAppointmentsRowChangeEventHandler(object sender, ViewAppointmentsRowChangeEvent e);
        
        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewAppointmentsRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// The row the notification is about; it is set once in the constructor and cannot be
            /// replaced, since the class exposes no setter.
            /// </summary>
            private ViewAppointmentsRow eventRow;
            
            /// <summary>
            /// The kind of change as a DataRowAction value, such as Add, Change or Delete, fixed at
            /// construction like the row.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Takes the row and the action as given; a null row is not rejected, so handlers can
            /// receive a null Row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewAppointmentsRowChangeEvent(ViewAppointmentsRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewAppointmentsRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ViewAppointmentsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The row's table, cast once in the constructor so every property below reaches its
            /// column object directly instead of looking it up by name.
            /// </summary>
            private ViewAppointmentsDataTable tableViewAppointments;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewAppointmentsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The base DataRow constructor has already attached the row to its table, so the
                // cast sees the owning table; a table of another type makes it throw
                // InvalidCastException.
                this.tableViewAppointments = ((ViewAppointmentsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Item_Id {
                get {
                    // A plain unboxing cast: a DBNull cell throws InvalidCastException as it is,
                    // unlike the guarded nullable columns further down.
                    return ((int)(this[this.tableViewAppointments.Item_IdColumn]));
                }
                set {
                    this[this.tableViewAppointments.Item_IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Item_SmtpAddress {
                get {
                    // Read the same unguarded way as Item_Id, so a DBNull value throws on the cast
                    // rather than returning null.
                    return ((string)(this[this.tableViewAppointments.Item_SmtpAddressColumn]));
                }
                set {
                    this[this.tableViewAppointments.Item_SmtpAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Item_IdExchange {
                get {
                    try {
                        // Casting DBNull to string fails, and the catch rethrows it as
                        // StrongTypingException naming the column and table, with the cast error
                        // as inner exception.
                        return ((string)(this[this.tableViewAppointments.Item_IdExchangeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Item_IdExchange\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.Item_IdExchangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Item_WmExchange {
                get {
                    // Same guard as Item_IdExchange: a row with no value here cannot be read
                    // through this property and must be checked with DataRow.IsNull first.
                    try {
                        return ((string)(this[this.tableViewAppointments.Item_WmExchangeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Item_WmExchange\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.Item_WmExchangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Item_Action {
                get {
                    // Unboxed without a guard, so this integer must be present; 0 comes back only
                    // when the cell really holds 0, never for a null cell.
                    return ((int)(this[this.tableViewAppointments.Item_ActionColumn]));
                }
                set {
                    this[this.tableViewAppointments.Item_ActionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Item_Ready {
                get {
                    // Read by unboxing; the cell must hold true or false, because DBNull fails the
                    // cast instead of reading as false.
                    return ((bool)(this[this.tableViewAppointments.Item_ReadyColumn]));
                }
                set {
                    this[this.tableViewAppointments.Item_ReadyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Item_IdAppointment {
                get {
                    // Guarded like the string columns: an absent appointment id raises
                    // StrongTypingException instead of yielding 0.
                    try {
                        return ((int)(this[this.tableViewAppointments.Item_IdAppointmentColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Item_IdAppointment\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.Item_IdAppointmentColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Description {
                get {
                    try {
                        // An empty string is a real value and reads back as empty; only DBNull
                        // makes this getter throw.
                        return ((string)(this[this.tableViewAppointments.DescriptionColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Description\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.DescriptionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime Start {
                get {
                    try {
                        // The DateTime is returned as stored in the cell; this property applies no
                        // time zone conversion.
                        return ((global::System.DateTime)(this[this.tableViewAppointments.StartColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Start\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.StartColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool StartAssigned {
                get {
                    try {
                        // A missing flag throws StrongTypingException rather than reading as
                        // false, so callers that treat no value as false must test for DBNull
                        // first.
                        return ((bool)(this[this.tableViewAppointments.StartAssignedColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'StartAssigned\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.StartAssignedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime End {
                get {
                    try {
                        // Guarded like Start; a row can carry one of the two times without the
                        // other, and reading whichever is absent throws.
                        return ((global::System.DateTime)(this[this.tableViewAppointments.EndColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'End\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.EndColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewAppointmentResultsDataTable : global::System.Data.TypedTableBase<ViewAppointmentResultsRow> {
            
            /// <summary>
            /// Column objects are kept in fields so row properties index cells by reference; each
            /// is created in InitClass and is null until then.
            /// </summary>
            private global::System.Data.DataColumn columnCode;
            
            private global::System.Data.DataColumn columnResult;
            
            private global::System.Data.DataColumn columnResultCause;
            
            /// <summary>
            /// Names the table, then builds its columns between BeginInit and EndInit, so the table
            /// is fully defined before any row is added.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewAppointmentResultsDataTable() {
                this.TableName = "ViewAppointmentResults";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CodeColumn {
                get {
                    // The column created in InitClass; the row class below reads and writes its
                    // Code cell through this object.
                    return this.columnCode;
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
            private void InitClass() {
                // All three columns are element-mapped ints with no expression; none is marked
                // required, so any of them may hold DBNull.
                this.columnCode = new global::System.Data.DataColumn("Code", typeof(int), null, global::System.Data.MappingType.Element);
                // Columns are added in a fixed order, which puts Code at ordinal 0, Result at 1
                // and ResultCause at 2.
                base.Columns.Add(this.columnCode);
                this.columnResult = new global::System.Data.DataColumn("Result", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResult);
                this.columnResultCause = new global::System.Data.DataColumn("ResultCause", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnResultCause);
            }
            
            /// <summary>
            /// Lets NewRow and loading create ViewAppointmentResultsRow objects instead of plain
            /// DataRow, which is what the typed enumeration of TypedTableBase expects.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewAppointmentResultsRow(builder);
            }
            
            /// <summary>
            /// The row type reported to the base table; it must name the same class that
            /// NewRowFromBuilder builds.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewAppointmentResultsRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ViewAppointmentResultsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The owning table, cached as its typed class for direct access to the three column
            /// objects.
            /// </summary>
            private ViewAppointmentResultsDataTable tableViewAppointmentResults;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewAppointmentResultsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The owning table is cast right after the base constructor has attached the row
                // to it.
                this.tableViewAppointmentResults = ((ViewAppointmentResultsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Code {
                get {
                    try {
                        // Every column of this table is nullable, so each getter guards the cast:
                        // reading a DBNull Code throws StrongTypingException, and IsCodeNull tells
                        // beforehand.
                        return ((int)(this[this.tableViewAppointmentResults.CodeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Code\' de la tabla \'ViewAppointmentResults\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointmentResults.CodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Result {
                get {
                    try {
                        // Same guard as Code; a result row may have a code without a result, and
                        // reading the absent result throws.
                        return ((int)(this[this.tableViewAppointmentResults.ResultColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Result\' de la tabla \'ViewAppointmentResults\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointmentResults.ResultColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResultCause {
                get {
                    try {
                        // Guarded like the other two; a DBNull cause raises StrongTypingException
                        // naming ResultCause.
                        return ((int)(this[this.tableViewAppointmentResults.ResultCauseColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'ResultCause\' de la tabla \'ViewAppointmentResults\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointmentResults.ResultCauseColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCodeNull() {
                // True when the cell holds DBNull, which is exactly when the Code getter throws.
                return this.IsNull(this.tableViewAppointmentResults.CodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResultNull() {
                // Guards Result the same way, letting callers turn a DBNull result into a null or
                // default of their own.
                return this.IsNull(this.tableViewAppointmentResults.ResultColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResultCauseNull() {
                // Guards ResultCause; it returns false for a stored 0, which is a real value.
                return this.IsNull(this.tableViewAppointmentResults.ResultCauseColumn);
            }
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewUsersOfficesDataTable : global::System.Data.TypedTableBase<ViewUsersOfficesRow> {
            
            /// <summary>
            /// One field per column of the user-office table, set in InitClass and exposed through
            /// the matching Column properties.
            /// </summary>
            private global::System.Data.DataColumn columnUserCode;
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnUserCodeKey;
            
            private global::System.Data.DataColumn columnUserInitials;
            
            private global::System.Data.DataColumn columnRol;
            
            private global::System.Data.DataColumn columnSmtpAddress;
            
            private global::System.Data.DataColumn columnOfficeCode;
            
            private global::System.Data.DataColumn columnOfficeName;
            
            private global::System.Data.DataColumn columnOfficeSmtpAddress;
            
            /// <summary>
            /// The two id columns are ints, like Rol; every other column of this table is text.
            /// </summary>
            private global::System.Data.DataColumn columnidUser;
            
            private global::System.Data.DataColumn columnidOffice;
            
            /// <summary>
            /// Same construction order as the other tables: the name first, then the columns inside
            /// BeginInit and EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewUsersOfficesDataTable() {
                this.TableName = "ViewUsersOffices";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserCodeColumn {
                get {
                    return this.columnUserCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserCodeKeyColumn {
                get {
                    return this.columnUserCodeKey;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserInitialsColumn {
                get {
                    return this.columnUserInitials;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RolColumn {
                get {
                    // Typed access to Rol, the only int column among the user fields of this
                    // table.
                    return this.columnRol;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpAddressColumn {
                get {
                    // This SmtpAddress column is separate from OfficeSmtpAddress further down;
                    // both are text of at most 50 characters.
                    return this.columnSmtpAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OfficeCodeColumn {
                get {
                    return this.columnOfficeCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OfficeNameColumn {
                get {
                    return this.columnOfficeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OfficeSmtpAddressColumn {
                get {
                    return this.columnOfficeSmtpAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idUserColumn {
                get {
                    return this.columnidUser;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn idOfficeColumn {
                get {
                    return this.columnidOffice;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Eleven columns are added in declaration order, so UserCode sits at ordinal 0 and
                // idOffice at ordinal 10.
                this.columnUserCode = new global::System.Data.DataColumn("UserCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserCode);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnUserCodeKey = new global::System.Data.DataColumn("UserCodeKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserCodeKey);
                this.columnUserInitials = new global::System.Data.DataColumn("UserInitials", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserInitials);
                // Rol is an int column that is not marked required below, so it may hold DBNull.
                this.columnRol = new global::System.Data.DataColumn("Rol", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRol);
                this.columnSmtpAddress = new global::System.Data.DataColumn("SmtpAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpAddress);
                this.columnOfficeCode = new global::System.Data.DataColumn("OfficeCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOfficeCode);
                this.columnOfficeName = new global::System.Data.DataColumn("OfficeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOfficeName);
                this.columnOfficeSmtpAddress = new global::System.Data.DataColumn("OfficeSmtpAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOfficeSmtpAddress);
                // idUser is marked required at the end of InitClass; idOffice is not, so an office
                // id may be absent from a row.
                this.columnidUser = new global::System.Data.DataColumn("idUser", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidUser);
                this.columnidOffice = new global::System.Data.DataColumn("idOffice", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnidOffice);
                // Only UserCode, UserName and idUser are required; adding a row with any of them
                // null throws NoNullAllowedException.
                this.columnUserCode.AllowDBNull = false;
                // MaxLength limits assigned text: setting an 11-character user code throws
                // ArgumentException.
                this.columnUserCode.MaxLength = 10;
                this.columnUserName.AllowDBNull = false;
                this.columnUserName.MaxLength = 80;
                // Optional columns still carry limits: a key of up to 20 characters and initials
                // of up to 5.
                this.columnUserCodeKey.MaxLength = 20;
                this.columnUserInitials.MaxLength = 5;
                // Both addresses are capped at 50 characters, the same cap used in the users and
                // subscriptions tables.
                this.columnSmtpAddress.MaxLength = 50;
                // The office code holds at most 5 characters and the office name 80, matching the
                // offices table.
                this.columnOfficeCode.MaxLength = 5;
                this.columnOfficeName.MaxLength = 80;
                this.columnOfficeSmtpAddress.MaxLength = 50;
                this.columnidUser.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Rows of this table are ViewUsersOfficesRow instances, so enumerating the table
                // yields them already typed.
                return new ViewUsersOfficesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                // Must name the same class that NewRowFromBuilder creates.
                return typeof(ViewUsersOfficesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewOfficesDataTable : global::System.Data.TypedTableBase<ViewOfficesRow> {
            
            /// <summary>
            /// The integer key of the office, marked required in InitClass, unlike UserCount.
            /// </summary>
            private global::System.Data.DataColumn columnId;
            
            private global::System.Data.DataColumn columnOfficeCode;
            
            private global::System.Data.DataColumn columnOfficeName;
            
            private global::System.Data.DataColumn columnOfficeSmtpAddress;
            
            /// <summary>
            /// An integer count column with no constraint set in InitClass, so it may hold DBNull.
            /// </summary>
            private global::System.Data.DataColumn columnUserCount;
            
            /// <summary>
            /// Built like the other tables: the name, then the columns inside BeginInit and
            /// EndInit.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewOfficesDataTable() {
                this.TableName = "ViewOffices";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OfficeCodeColumn {
                get {
                    return this.columnOfficeCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OfficeNameColumn {
                get {
                    return this.columnOfficeName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn OfficeSmtpAddressColumn {
                get {
                    return this.columnOfficeSmtpAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserCountColumn {
                get {
                    return this.columnUserCount;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Five columns, at ordinals 0 to 4 from Id to UserCount.
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnOfficeCode = new global::System.Data.DataColumn("OfficeCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOfficeCode);
                this.columnOfficeName = new global::System.Data.DataColumn("OfficeName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOfficeName);
                this.columnOfficeSmtpAddress = new global::System.Data.DataColumn("OfficeSmtpAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnOfficeSmtpAddress);
                this.columnUserCount = new global::System.Data.DataColumn("UserCount", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserCount);
                // Id, OfficeCode and OfficeName are required; OfficeSmtpAddress and UserCount may
                // be null.
                this.columnId.AllowDBNull = false;
                this.columnOfficeCode.AllowDBNull = false;
                // The code limit of 5 and the name limit of 80 equal those of the user-office
                // table, so values copied between the two fit.
                this.columnOfficeCode.MaxLength = 5;
                this.columnOfficeName.AllowDBNull = false;
                this.columnOfficeName.MaxLength = 80;
                this.columnOfficeSmtpAddress.MaxLength = 50;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Makes rows of this table ViewOfficesRow instances.
                return new ViewOfficesRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewOfficesRow);
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewMastersUpdateDataTable : global::System.Data.TypedTableBase<ViewMastersUpdateRow> {
            
            /// <summary>
            /// The Id, Name and LastUpdate columns; InitClass marks all three required, so every
            /// added row carries all of them.
            /// </summary>
            private global::System.Data.DataColumn columnId;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnLastUpdate;
            
            /// <summary>
            /// Same construction order as the other tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewMastersUpdateDataTable() {
                this.TableName = "ViewMastersUpdate";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdColumn {
                get {
                    return this.columnId;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastUpdateColumn {
                get {
                    return this.columnLastUpdate;
                }
            }
            
            /// <summary>
            /// Row count as an int property, hidden from designer property grids by
            /// Browsable(false).
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    // Rows.Count includes rows marked deleted until AcceptChanges removes them, so
                    // it is not always a count of live rows.
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnId = new global::System.Data.DataColumn("Id", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnId);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                // LastUpdate is a DateTime column, required like the other two.
                this.columnLastUpdate = new global::System.Data.DataColumn("LastUpdate", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastUpdate);
                this.columnId.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
                // Name holds at most 50 characters; setting a longer value throws
                // ArgumentException.
                this.columnName.MaxLength = 50;
                this.columnLastUpdate.AllowDBNull = false;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Makes rows of this table ViewMastersUpdateRow instances.
                return new ViewMastersUpdateRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewMastersUpdateRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ViewMastersUpdateRow : global::System.Data.DataRow {
            
            /// <summary>
            /// A plain unboxing cast with no DBNull guard, which suits a column that InitClass
            /// marks as required.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id {
                get {
                    return ((int)(this[this.tableViewMastersUpdate.IdColumn]));
                }
                set {
                    this[this.tableViewMastersUpdate.IdColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    // Name is required and capped at 50 characters, so a row that passed the
                    // table's constraints does not hold DBNull here.
                    return ((string)(this[this.tableViewMastersUpdate.NameColumn]));
                }
                set {
                    this[this.tableViewMastersUpdate.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime LastUpdate {
                get {
                    // Returned as stored in the cell; this property applies no time zone
                    // conversion.
                    return ((global::System.DateTime)(this[this.tableViewMastersUpdate.LastUpdateColumn]));
                }
                set {
                    this[this.tableViewMastersUpdate.LastUpdateColumn] = value;
                }
            }
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewMastersValueDataTable : global::System.Data.TypedTableBase<ViewMastersValueRow> {
            
            /// <summary>
            /// Seven columns: IdMaster and Name may be null, IdValue, Key and Value are required,
            /// and Data1 and Data2 are optional text.
            /// </summary>
            private global::System.Data.DataColumn columnIdMaster;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnIdValue;
            
            private global::System.Data.DataColumn columnKey;
            
            private global::System.Data.DataColumn columnValue;
            
            private global::System.Data.DataColumn columnData1;
            
            private global::System.Data.DataColumn columnData2;
            
            /// <summary>
            /// Same construction order as the other tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewMastersValueDataTable() {
                this.TableName = "ViewMastersValue";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdMasterColumn {
                get {
                    return this.columnIdMaster;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdValueColumn {
                get {
                    return this.columnIdValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn KeyColumn {
                get {
                    return this.columnKey;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ValueColumn {
                get {
                    return this.columnValue;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Data1Column {
                get {
                    return this.columnData1;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn Data2Column {
                get {
                    return this.columnData2;
                }
            }
            
            /// <summary>
            /// The same row count helper as in the masters update table, with the same handling of
            /// rows marked deleted.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Columns are added in the order IdMaster, Name, IdValue, Key, Value, Data1,
                // Data2, which fixes their ordinals 0 to 6.
                this.columnIdMaster = new global::System.Data.DataColumn("IdMaster", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdMaster);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnIdValue = new global::System.Data.DataColumn("IdValue", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdValue);
                this.columnKey = new global::System.Data.DataColumn("Key", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnKey);
                this.columnValue = new global::System.Data.DataColumn("Value", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnValue);
                this.columnData1 = new global::System.Data.DataColumn("Data1", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnData1);
                this.columnData2 = new global::System.Data.DataColumn("Data2", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnData2);
                // Name is limited to 50 characters but not required here, unlike Name in the
                // masters update table.
                this.columnName.MaxLength = 50;
                // IdValue, Key and Value are the required columns; a row without any of them
                // cannot be added.
                this.columnIdValue.AllowDBNull = false;
                this.columnKey.AllowDBNull = false;
                this.columnKey.MaxLength = 50;
                this.columnValue.AllowDBNull = false;
                // Value and both data columns allow up to 255 characters, while Key allows only
                // 50.
                this.columnValue.MaxLength = 255;
                this.columnData1.MaxLength = 255;
                this.columnData2.MaxLength = 255;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Makes rows of this table ViewMastersValueRow instances.
                return new ViewMastersValueRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewMastersValueRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ViewMastersValueRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The typed table is cached for direct access to the seven column objects.
            /// </summary>
            private ViewMastersValueDataTable tableViewMastersValue;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewMastersValueRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewMastersValue = ((ViewMastersValueDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IdMaster {
                get {
                    try {
                        // IdMaster is nullable, so its getter turns a DBNull cast failure into
                        // StrongTypingException; IsIdMasterNull tells beforehand.
                        return ((int)(this[this.tableViewMastersValue.IdMasterColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'IdMaster\' de la tabla \'ViewMastersValue\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewMastersValue.IdMasterColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        // Guarded like IdMaster, because Name is optional in this table.
                        return ((string)(this[this.tableViewMastersValue.NameColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Name\' de la tabla \'ViewMastersValue\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewMastersValue.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int IdValue {
                get {
                    // A required column read with a plain cast; the table rejects DBNull here on
                    // add.
                    return ((int)(this[this.tableViewMastersValue.IdValueColumn]));
                }
                set {
                    this[this.tableViewMastersValue.IdValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Key {
                get {
                    // Key is required and capped at 50 characters, so the getter reads it without
                    // a guard.
                    return ((string)(this[this.tableViewMastersValue.KeyColumn]));
                }
                set {
                    this[this.tableViewMastersValue.KeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Value {
                get {
                    // Required text of up to 255 characters, read without a guard.
                    return ((string)(this[this.tableViewMastersValue.ValueColumn]));
                }
                set {
                    this[this.tableViewMastersValue.ValueColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Data1 {
                get {
                    try {
                        // Optional text: a DBNull Data1 throws StrongTypingException on read, so
                        // test IsData1Null before using it.
                        return ((string)(this[this.tableViewMastersValue.Data1Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Data1\' de la tabla \'ViewMastersValue\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewMastersValue.Data1Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Data2 {
                get {
                    try {
                        // Same handling as Data1, for the second optional data column.
                        return ((string)(this[this.tableViewMastersValue.Data2Column]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Data2\' de la tabla \'ViewMastersValue\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewMastersValue.Data2Column] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsIdMasterNull() {
                // True when IdMaster holds DBNull, which is exactly when the typed getter throws.
                return this.IsNull(this.tableViewMastersValue.IdMasterColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableViewMastersValue.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsData1Null() {
                // Lets callers treat an absent Data1 as null or empty without catching the
                // getter's exception.
                return this.IsNull(this.tableViewMastersValue.Data1Column);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsData2Null() {
                return this.IsNull(this.tableViewMastersValue.Data2Column);
            }
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewUsersDataTable : global::System.Data.TypedTableBase<ViewUsersRow> {
            
            /// <summary>
            /// Six columns; SmtpAddress comes first here, unlike the user-office table, where it is
            /// the sixth.
            /// </summary>
            private global::System.Data.DataColumn columnSmtpAddress;
            
            private global::System.Data.DataColumn columnUserCode;
            
            private global::System.Data.DataColumn columnUserName;
            
            private global::System.Data.DataColumn columnUserCodeKey;
            
            private global::System.Data.DataColumn columnUserInitials;
            
            private global::System.Data.DataColumn columnRol;
            
            /// <summary>
            /// Same construction order as the other tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewUsersDataTable() {
                this.TableName = "ViewUsers";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpAddressColumn {
                get {
                    return this.columnSmtpAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserCodeColumn {
                get {
                    return this.columnUserCode;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserNameColumn {
                get {
                    return this.columnUserName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserCodeKeyColumn {
                get {
                    return this.columnUserCodeKey;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn UserInitialsColumn {
                get {
                    return this.columnUserInitials;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn RolColumn {
                get {
                    return this.columnRol;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // The column order fixes ordinals 0 to 5, from SmtpAddress to Rol.
                this.columnSmtpAddress = new global::System.Data.DataColumn("SmtpAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpAddress);
                this.columnUserCode = new global::System.Data.DataColumn("UserCode", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserCode);
                this.columnUserName = new global::System.Data.DataColumn("UserName", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserName);
                this.columnUserCodeKey = new global::System.Data.DataColumn("UserCodeKey", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserCodeKey);
                this.columnUserInitials = new global::System.Data.DataColumn("UserInitials", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnUserInitials);
                // Rol is the only int column here and stays nullable, so its row getter is
                // guarded.
                this.columnRol = new global::System.Data.DataColumn("Rol", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnRol);
                // SmtpAddress is required here, while the column of the same name in the
                // user-office table is optional.
                this.columnSmtpAddress.AllowDBNull = false;
                this.columnSmtpAddress.MaxLength = 50;
                // UserCode (10 characters) and UserName (80 characters) are required, as in the
                // user-office table.
                this.columnUserCode.AllowDBNull = false;
                this.columnUserCode.MaxLength = 10;
                this.columnUserName.AllowDBNull = false;
                this.columnUserName.MaxLength = 80;
                // The optional key and initials keep the 20- and 5-character caps of the
                // user-office table.
                this.columnUserCodeKey.MaxLength = 20;
                this.columnUserInitials.MaxLength = 5;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new ViewUsersRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewUsersRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ViewUsersRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The typed table is cached for direct access to the six column objects.
            /// </summary>
            private ViewUsersDataTable tableViewUsers;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewUsersRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewUsers = ((ViewUsersDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmtpAddress {
                get {
                    // A required address read with a plain cast; a DBNull value would throw
                    // InvalidCastException, and the table's constraint keeps it out of added rows.
                    return ((string)(this[this.tableViewUsers.SmtpAddressColumn]));
                }
                set {
                    this[this.tableViewUsers.SmtpAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserCode {
                get {
                    // A required code, read unguarded like SmtpAddress.
                    return ((string)(this[this.tableViewUsers.UserCodeColumn]));
                }
                set {
                    this[this.tableViewUsers.UserCodeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableViewUsers.UserNameColumn]));
                }
                set {
                    this[this.tableViewUsers.UserNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserCodeKey {
                get {
                    try {
                        // An optional key: reading a DBNull value throws StrongTypingException, so
                        // test IsUserCodeKeyNull first.
                        return ((string)(this[this.tableViewUsers.UserCodeKeyColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'UserCodeKey\' de la tabla \'ViewUsers\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.UserCodeKeyColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserInitials {
                get {
                    try {
                        // Optional initials, guarded the same way; an empty string is a value and
                        // reads back as empty.
                        return ((string)(this[this.tableViewUsers.UserInitialsColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'UserInitials\' de la tabla \'ViewUsers\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.UserInitialsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Rol {
                get {
                    try {
                        // Rol is nullable, so a row without one throws StrongTypingException on
                        // read rather than returning 0.
                        return ((int)(this[this.tableViewUsers.RolColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Rol\' de la tabla \'ViewUsers\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsers.RolColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserCodeKeyNull() {
                // Pre-check for UserCodeKey; true means the getter would throw.
                return this.IsNull(this.tableViewUsers.UserCodeKeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserInitialsNull() {
                return this.IsNull(this.tableViewUsers.UserInitialsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRolNull() {
                // Pre-check for Rol, the only guarded integer in this row.
                return this.IsNull(this.tableViewUsers.RolColumn);
            }
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewClientsDataTable : global::System.Data.TypedTableBase<ViewClientsRow> {
            
            /// <summary>
            /// Identification is the only required client column; name, surname and address may all
            /// be null.
            /// </summary>
            private global::System.Data.DataColumn columnIdentification;
            
            private global::System.Data.DataColumn columnName;
            
            private global::System.Data.DataColumn columnSurname;
            
            private global::System.Data.DataColumn columnAddress;
            
            /// <summary>
            /// Same construction order as the other tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewClientsDataTable() {
                this.TableName = "ViewClients";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn IdentificationColumn {
                get {
                    return this.columnIdentification;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn NameColumn {
                get {
                    return this.columnName;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SurnameColumn {
                get {
                    return this.columnSurname;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AddressColumn {
                get {
                    return this.columnAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Four text columns, in the order Identification, Name, Surname, Address.
                this.columnIdentification = new global::System.Data.DataColumn("Identification", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnIdentification);
                this.columnName = new global::System.Data.DataColumn("Name", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnSurname = new global::System.Data.DataColumn("Surname", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSurname);
                this.columnAddress = new global::System.Data.DataColumn("Address", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAddress);
                // Identification is required and capped at 10 characters, so a client row cannot
                // be added without it.
                this.columnIdentification.AllowDBNull = false;
                this.columnIdentification.MaxLength = 10;
                // Name and surname take up to 80 characters each, and the address up to 150.
                this.columnName.MaxLength = 80;
                this.columnSurname.MaxLength = 80;
                this.columnAddress.MaxLength = 150;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Makes rows of this table ViewClientsRow instances.
                return new ViewClientsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewClientsRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ViewClientsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The typed table is cached for direct access to the four column objects.
            /// </summary>
            private ViewClientsDataTable tableViewClients;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewClientsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewClients = ((ViewClientsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Identification {
                get {
                    // The required identification, read without a guard.
                    return ((string)(this[this.tableViewClients.IdentificationColumn]));
                }
                set {
                    this[this.tableViewClients.IdentificationColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        // An optional name: DBNull raises StrongTypingException, so code joining
                        // name and surname has to test IsNameNull and IsSurnameNull first.
                        return ((string)(this[this.tableViewClients.NameColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Name\' de la tabla \'ViewClients\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewClients.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Surname {
                get {
                    try {
                        // Guarded like Name.
                        return ((string)(this[this.tableViewClients.SurnameColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Surname\' de la tabla \'ViewClients\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewClients.SurnameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Address {
                get {
                    try {
                        // An optional address, guarded the same way.
                        return ((string)(this[this.tableViewClients.AddressColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Address\' de la tabla \'ViewClients\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewClients.AddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                // True when Name holds DBNull, the case in which the getter throws.
                return this.IsNull(this.tableViewClients.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSurnameNull() {
                return this.IsNull(this.tableViewClients.SurnameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddressNull() {
                // Pre-check for Address; it returns false for an empty string, which is a stored
                // value.
                return this.IsNull(this.tableViewClients.AddressColumn);
            }
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewSubscriptionsDataTable : global::System.Data.TypedTableBase<ViewSubscriptionsRow> {
            
            /// <summary>
            /// SmtpAddress and SubscriptionState are required; the id, watermark, time stamp and
            /// message may be null.
            /// </summary>
            private global::System.Data.DataColumn columnSmtpAddress;
            
            private global::System.Data.DataColumn columnSubscriptionState;
            
            private global::System.Data.DataColumn columnSubscriptionID;
            
            private global::System.Data.DataColumn columnLastWatermark;
            
            private global::System.Data.DataColumn columnTimeStamp;
            
            private global::System.Data.DataColumn columnMessage;
            
            /// <summary>
            /// Same construction order as the other tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ViewSubscriptionsDataTable() {
                this.TableName = "ViewSubscriptions";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SmtpAddressColumn {
                get {
                    return this.columnSmtpAddress;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubscriptionStateColumn {
                get {
                    return this.columnSubscriptionState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SubscriptionIDColumn {
                get {
                    return this.columnSubscriptionID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn LastWatermarkColumn {
                get {
                    return this.columnLastWatermark;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn TimeStampColumn {
                get {
                    return this.columnTimeStamp;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn MessageColumn {
                get {
                    return this.columnMessage;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // Six columns, in the order SmtpAddress, SubscriptionState, SubscriptionID,
                // LastWatermark, TimeStamp, Message.
                this.columnSmtpAddress = new global::System.Data.DataColumn("SmtpAddress", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSmtpAddress);
                // SubscriptionState is an int column, marked required below.
                this.columnSubscriptionState = new global::System.Data.DataColumn("SubscriptionState", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubscriptionState);
                this.columnSubscriptionID = new global::System.Data.DataColumn("SubscriptionID", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSubscriptionID);
                this.columnLastWatermark = new global::System.Data.DataColumn("LastWatermark", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnLastWatermark);
                // TimeStamp is a DateTime column with no constraint, so it may be DBNull.
                this.columnTimeStamp = new global::System.Data.DataColumn("TimeStamp", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnTimeStamp);
                this.columnMessage = new global::System.Data.DataColumn("Message", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnMessage);
                // The address is capped at 50 characters, as in the users tables.
                this.columnSmtpAddress.AllowDBNull = false;
                this.columnSmtpAddress.MaxLength = 50;
                this.columnSubscriptionState.AllowDBNull = false;
                // The id and the watermark allow up to 200 characters each and the message up to
                // 500; longer text is rejected when set.
                this.columnSubscriptionID.MaxLength = 200;
                this.columnLastWatermark.MaxLength = 200;
                this.columnMessage.MaxLength = 500;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Makes rows of this table ViewSubscriptionsRow instances.
                return new ViewSubscriptionsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(ViewSubscriptionsRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class ViewSubscriptionsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The typed table is cached for direct access to the six column objects.
            /// </summary>
            private ViewSubscriptionsDataTable tableViewSubscriptions;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewSubscriptionsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableViewSubscriptions = ((ViewSubscriptionsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmtpAddress {
                get {
                    // A required address, read unguarded.
                    return ((string)(this[this.tableViewSubscriptions.SmtpAddressColumn]));
                }
                set {
                    this[this.tableViewSubscriptions.SmtpAddressColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int SubscriptionState {
                get {
                    // A required integer state, unboxed without a guard; the table's constraint
                    // keeps DBNull out of added rows.
                    return ((int)(this[this.tableViewSubscriptions.SubscriptionStateColumn]));
                }
                set {
                    this[this.tableViewSubscriptions.SubscriptionStateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SubscriptionID {
                get {
                    try {
                        // An optional id: reading DBNull throws StrongTypingException, so use
                        // IsSubscriptionIDNull first.
                        return ((string)(this[this.tableViewSubscriptions.SubscriptionIDColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'SubscriptionID\' de la tabla \'ViewSubscriptions\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewSubscriptions.SubscriptionIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string LastWatermark {
                get {
                    try {
                        // An optional watermark, guarded the same way as SubscriptionID.
                        return ((string)(this[this.tableViewSubscriptions.LastWatermarkColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'LastWatermark\' de la tabla \'ViewSubscriptions\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewSubscriptions.LastWatermarkColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.DateTime TimeStamp {
                get {
                    try {
                        // An optional DateTime; an absent time stamp throws rather than returning
                        // DateTime.MinValue.
                        return ((global::System.DateTime)(this[this.tableViewSubscriptions.TimeStampColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'TimeStamp\' de la tabla \'ViewSubscriptions\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewSubscriptions.TimeStampColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Message {
                get {
                    try {
                        // Optional message text of up to 500 characters, guarded like the other
                        // nullable columns.
                        return ((string)(this[this.tableViewSubscriptions.MessageColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Message\' de la tabla \'ViewSubscriptions\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewSubscriptions.MessageColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSubscriptionIDNull() {
                // Pre-check for SubscriptionID.
                return this.IsNull(this.tableViewSubscriptions.SubscriptionIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLastWatermarkNull() {
                return this.IsNull(this.tableViewSubscriptions.LastWatermarkColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTimeStampNull() {
                // Pre-check for TimeStamp, needed before any date comparison on this row.
                return this.IsNull(this.tableViewSubscriptions.TimeStampColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMessageNull() {
                return this.IsNull(this.tableViewSubscriptions.MessageColumn);
            }
            
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class IdExchangeExistsDataTable : global::System.Data.TypedTableBase<IdExchangeExistsRow> {
            
            /// <summary>
            /// Three int columns and one bool column, with no constraint set on any of them.
            /// </summary>
            private global::System.Data.DataColumn columnSource;
            
            private global::System.Data.DataColumn columnState;
            
            private global::System.Data.DataColumn columnAction;
            
            private global::System.Data.DataColumn columnHistoric;
            
            /// <summary>
            /// Same construction order as the other tables.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public IdExchangeExistsDataTable() {
                this.TableName = "IdExchangeExists";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn SourceColumn {
                get {
                    return this.columnSource;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn StateColumn {
                get {
                    return this.columnState;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn ActionColumn {
                get {
                    return this.columnAction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn HistoricColumn {
                get {
                    return this.columnHistoric;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                // No AllowDBNull or MaxLength settings follow, so every cell of this table may be
                // DBNull.
                this.columnSource = new global::System.Data.DataColumn("Source", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnSource);
                this.columnState = new global::System.Data.DataColumn("State", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnState);
                this.columnAction = new global::System.Data.DataColumn("Action", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAction);
                // Historic is the only boolean column of this table.
                this.columnHistoric = new global::System.Data.DataColumn("Historic", typeof(bool), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnHistoric);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                // Makes rows of this table IdExchangeExistsRow instances.
                return new IdExchangeExistsRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(IdExchangeExistsRow);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        public partial class IdExchangeExistsRow : global::System.Data.DataRow {
            
            /// <summary>
            /// The typed table is cached for direct access to the four column objects.
            /// </summary>
            private IdExchangeExistsDataTable tableIdExchangeExists;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal IdExchangeExistsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableIdExchangeExists = ((IdExchangeExistsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Source {
                get {
                    try {
                        // All four getters are guarded because every column is nullable: a DBNull
                        // Source throws StrongTypingException.
                        return ((int)(this[this.tableIdExchangeExists.SourceColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Source\' de la tabla \'IdExchangeExists\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableIdExchangeExists.SourceColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int State {
                get {
                    try {
                        // Guarded like Source; check IsStateNull first.
                        return ((int)(this[this.tableIdExchangeExists.StateColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'State\' de la tabla \'IdExchangeExists\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableIdExchangeExists.StateColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Action {
                get {
                    try {
                        // Guarded like Source.
                        return ((int)(this[this.tableIdExchangeExists.ActionColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Action\' de la tabla \'IdExchangeExists\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableIdExchangeExists.ActionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Historic {
                get {
                    try {
                        // An absent Historic flag throws rather than reading as false.
                        return ((bool)(this[this.tableIdExchangeExists.HistoricColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Historic\' de la tabla \'IdExchangeExists\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableIdExchangeExists.HistoricColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceNull() {
                // Pre-check for Source; true means the getter throws.
                return this.IsNull(this.tableIdExchangeExists.SourceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateNull() {
                return this.IsNull(this.tableIdExchangeExists.StateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsActionNull() {
                return this.IsNull(this.tableIdExchangeExists.ActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsHistoricNull() {
                // Pre-check for Historic, so callers decide for themselves how to treat a row with
                // no flag.
                return this.IsNull(this.tableIdExchangeExists.HistoricColumn);
            }
            
        }
    }
}

#pragma warning restore 1591
