#pragma warning disable 1591

namespace RepositoryConnector {
    
    
    internal partial class Repository : global::System.Data.DataSet {
        
        public partial class ViewAppointmentsRow : global::System.Data.DataRow {

            /// <summary>
            /// Reads the Aproximation cell through the owning table's column object and unboxes it
            /// to int. A DBNull cell fails that cast, and the InvalidCastException is rethrown as a
            /// StrongTypingException with the original kept as its inner exception. For example,
            /// after SetAproximationNull() this getter throws instead of returning 0, so call
            /// IsAproximationNull() before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Aproximation {
                get {
                    try {
                        return ((int)(this[this.tableViewAppointments.AproximationColumn]));
                    } catch (global::System.InvalidCastException e) {
                        // The Spanish message names the column and the table and says the value is
                        // DBNull. The caught cast failure travels as the inner exception, so the
                        // stack of the failed unboxing stays available when debugging.
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Aproximation\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    // The setter goes through the DataRow indexer, which checks the value against
                    // the column's data type and marks an unchanged row as modified. Storing any
                    // int here makes IsAproximationNull() return false again.
                    this[this.tableViewAppointments.AproximationColumn] = value;
                }
            }
            
            /// <summary>
            /// Objective follows the same int pattern. If the cell stores 3, the getter returns 3.
            /// After SetObjectiveNull() the cell holds DBNull, so the unboxing fails and the caller
            /// gets a StrongTypingException rather than a default value.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Objective {
                get {
                    try {
                        return ((int)(this[this.tableViewAppointments.ObjectiveColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Objective\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    // Writing Objective replaces whatever the cell held, including DBNull. There
                    // is no separate step needed to clear the null state.
                    this[this.tableViewAppointments.ObjectiveColumn] = value;
                }
            }
            
            /// <summary>
            /// Action is a string column, and casting DBNull to string also raises
            /// InvalidCastException, so an empty cell throws here instead of returning null. An
            /// empty string is a real value: it is stored and read back unchanged, and
            /// IsActionNull() reports false for it.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Action {
                get {
                    try {
                        return ((string)(this[this.tableViewAppointments.ActionColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Action\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.ActionColumn] = value;
                }
            }
            
            /// <summary>
            /// Result reads as an int with the same DBNull handling. Read IsResultNull() first
            /// whenever the cell may be empty, since no fallback value is ever returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Result {
                get {
                    try {
                        return ((int)(this[this.tableViewAppointments.ResultColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Result\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.ResultColumn] = value;
                }
            }
            
            /// <summary>
            /// ResultCause is also an int cell. A cleared cell raises StrongTypingException, and
            /// the matching guard is IsResultCauseNull().
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ResultCause {
                get {
                    try {
                        return ((int)(this[this.tableViewAppointments.ResultCauseColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'ResultCause\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.ResultCauseColumn] = value;
                }
            }
            
            /// <summary>
            /// Reference is a string cell. An unset cell throws on read rather than yielding null,
            /// so guard it with IsReferenceNull().
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Reference {
                get {
                    try {
                        return ((string)(this[this.tableViewAppointments.ReferenceColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Reference\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.ReferenceColumn] = value;
                }
            }
            
            /// <summary>
            /// Comments is a string cell read with the same cast-and-wrap pattern. Only a cell
            /// holding DBNull makes this getter throw; any stored string, including an empty one,
            /// is returned.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Comments {
                get {
                    try {
                        return ((string)(this[this.tableViewAppointments.CommentsColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Comments\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.CommentsColumn] = value;
                }
            }
            
            /// <summary>
            /// Appendix is read as a string. A DBNull cell turns into StrongTypingException, so
            /// callers check IsAppendixNull() before reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Appendix {
                get {
                    try {
                        return ((string)(this[this.tableViewAppointments.AppendixColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Appendix\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.AppendixColumn] = value;
                }
            }
            
            /// <summary>
            /// ReminderIsSet unboxes to bool, so a DBNull cell is neither true nor false: the
            /// getter throws. Code that needs to tell "not set" apart from false has to ask
            /// IsReminderIsSetNull() first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool ReminderIsSet {
                get {
                    try {
                        return ((bool)(this[this.tableViewAppointments.ReminderIsSetColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'ReminderIsSet\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.ReminderIsSetColumn] = value;
                }
            }
            
            /// <summary>
            /// ReminderMinutesBeforeStart is an int cell. A stored 15 reads back as 15, while a
            /// DBNull cell throws StrongTypingException; the guard is
            /// IsReminderMinutesBeforeStartNull().
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ReminderMinutesBeforeStart {
                get {
                    try {
                        return ((int)(this[this.tableViewAppointments.ReminderMinutesBeforeStartColumn]));
                    } catch (global::System.InvalidCastException e) {
                        // The message is split across two string literals joined with +. The
                        // exception still receives one continuous text naming the column and
                        // table.
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'ReminderMinutesBeforeStart\' de la tabla \'ViewAppointments\' es DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.ReminderMinutesBeforeStartColumn] = value;
                }
            }
            
            /// <summary>
            /// Importance unboxes to int with the same DBNull wrapping. Test IsImportanceNull()
            /// when the cell may be empty.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Importance {
                get {
                    try {
                        return ((int)(this[this.tableViewAppointments.ImportanceColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Importance\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.ImportanceColumn] = value;
                }
            }
            
            /// <summary>
            /// Source is a string cell. Reading it while it holds DBNull throws, and
            /// SetSourceNull() puts it back into that state.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Source {
                get {
                    try {
                        return ((string)(this[this.tableViewAppointments.SourceColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Source\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.SourceColumn] = value;
                }
            }
            
            /// <summary>
            /// SourceUser reads as a string through the shared column lookup. An empty cell raises
            /// StrongTypingException rather than returning null.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceUser {
                get {
                    try {
                        return ((string)(this[this.tableViewAppointments.SourceUserColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'SourceUser\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.SourceUserColumn] = value;
                }
            }
            
            /// <summary>
            /// TargetUser behaves the same way: its string value is returned as stored, and DBNull
            /// throws.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TargetUser {
                get {
                    try {
                        return ((string)(this[this.tableViewAppointments.TargetUserColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'TargetUser\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.TargetUserColumn] = value;
                }
            }
            
            /// <summary>
            /// SourceOffice is a string cell guarded by IsSourceOfficeNull(). Its setter and its
            /// Set…Null method write the same cell.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SourceOffice {
                get {
                    try {
                        return ((string)(this[this.tableViewAppointments.SourceOfficeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'SourceOffice\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.SourceOfficeColumn] = value;
                }
            }
            
            /// <summary>
            /// TargetOffice is read with the same cast-and-wrap pattern. A DBNull cell throws
            /// StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string TargetOffice {
                get {
                    try {
                        return ((string)(this[this.tableViewAppointments.TargetOfficeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'TargetOffice\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.TargetOfficeColumn] = value;
                }
            }
            
            /// <summary>
            /// Client is returned as a string. DBNull in the cell raises StrongTypingException,
            /// which carries the cast failure as its inner exception.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Client {
                get {
                    try {
                        return ((string)(this[this.tableViewAppointments.ClientColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Client\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.ClientColumn] = value;
                }
            }
            
            /// <summary>
            /// ClientName uses its own column object, separate from Client. Each of the two cells
            /// can be DBNull independently, so each needs its own null check.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ClientName {
                get {
                    try {
                        return ((string)(this[this.tableViewAppointments.ClientNameColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'ClientName\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.ClientNameColumn] = value;
                }
            }
            
            /// <summary>
            /// InitialCategory is a string cell with the same DBNull behaviour as the others in
            /// this row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string InitialCategory {
                get {
                    try {
                        return ((string)(this[this.tableViewAppointments.InitialCategoryColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'InitialCategory\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewAppointments.InitialCategoryColumn] = value;
                }
            }
            
            /// <summary>
            /// ExpirationDate unboxes to DateTime, a struct. A DBNull cell cannot become
            /// DateTime.MinValue or any other default, so the getter throws; check
            /// IsExpirationDateNull() first.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.DateTime ExpirationDate {
                get {
                    try {
                        return ((global::System.DateTime)(this[this.tableViewAppointments.ExpirationDateColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'ExpirationDate\' de la tabla \'ViewAppointments\' es DBNull.", e);
                    }
                }
                set {
                    // Assigning a DateTime stores it boxed in the cell, and IsExpirationDateNull()
                    // then reports false.
                    this[this.tableViewAppointments.ExpirationDateColumn] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull with the column object returns true only when the cell holds DBNull.
            /// This is the test to use before touching Item_IdExchange.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItem_IdExchangeNull() {
                return this.IsNull(this.tableViewAppointments.Item_IdExchangeColumn);
            }
            
            /// <summary>
            /// Writes Convert.DBNull, which is the DBNull.Value singleton, through the same indexer
            /// the setters use. Clearing a cell is therefore tracked as an ordinary edit of the
            /// row.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItem_IdExchangeNull() {
                this[this.tableViewAppointments.Item_IdExchangeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether the Item_WmExchange cell currently holds DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItem_WmExchangeNull() {
                return this.IsNull(this.tableViewAppointments.Item_WmExchangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItem_WmExchangeNull() {
                // Clearing Item_WmExchange stores DBNull, so IsItem_WmExchangeNull() returns true
                // until a value is written again.
                this[this.tableViewAppointments.Item_WmExchangeColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null test for the Item_IdAppointment cell, using the same DataRow.IsNull call.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItem_IdAppointmentNull() {
                return this.IsNull(this.tableViewAppointments.Item_IdAppointmentColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItem_IdAppointmentNull() {
                // Stores DBNull in Item_IdAppointment.
                this[this.tableViewAppointments.Item_IdAppointmentColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// True when the Description cell is DBNull.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDescriptionNull() {
                return this.IsNull(this.tableViewAppointments.DescriptionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDescriptionNull() {
                this[this.tableViewAppointments.DescriptionColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Reports whether the Start cell is DBNull. The Start, StartAssigned and End pairs
            /// each work on their own column, so each cell must be checked or cleared separately.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartNull() {
                return this.IsNull(this.tableViewAppointments.StartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartNull() {
                this[this.tableViewAppointments.StartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStartAssignedNull() {
                return this.IsNull(this.tableViewAppointments.StartAssignedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStartAssignedNull() {
                // Clears StartAssigned only; Start and End keep their values.
                this[this.tableViewAppointments.StartAssignedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEndNull() {
                return this.IsNull(this.tableViewAppointments.EndColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEndNull() {
                // Clears the End cell by storing DBNull.
                this[this.tableViewAppointments.EndColumn] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true after SetAproximationNull() or when the cell was loaded empty. It
            /// returns false once the Aproximation setter has stored an int.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAproximationNull() {
                return this.IsNull(this.tableViewAppointments.AproximationColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAproximationNull() {
                // After this call the Aproximation getter throws StrongTypingException instead of
                // returning a number.
                this[this.tableViewAppointments.AproximationColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsObjectiveNull() {
                // Guard for the Objective getter: check this before reading to avoid the exception
                // path.
                return this.IsNull(this.tableViewAppointments.ObjectiveColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetObjectiveNull() {
                this[this.tableViewAppointments.ObjectiveColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsActionNull() {
                return this.IsNull(this.tableViewAppointments.ActionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetActionNull() {
                // Stores DBNull in Action. This differs from assigning an empty string, which
                // IsActionNull() reports as not null.
                this[this.tableViewAppointments.ActionColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResultNull() {
                // Reports whether Result holds DBNull.
                return this.IsNull(this.tableViewAppointments.ResultColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResultNull() {
                this[this.tableViewAppointments.ResultColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsResultCauseNull() {
                // Null test for ResultCause.
                return this.IsNull(this.tableViewAppointments.ResultCauseColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetResultCauseNull() {
                this[this.tableViewAppointments.ResultCauseColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReferenceNull() {
                // Null test for Reference.
                return this.IsNull(this.tableViewAppointments.ReferenceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReferenceNull() {
                this[this.tableViewAppointments.ReferenceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCommentsNull() {
                // True only for DBNull in Comments; an empty string returns false.
                return this.IsNull(this.tableViewAppointments.CommentsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCommentsNull() {
                this[this.tableViewAppointments.CommentsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAppendixNull() {
                // Null test for Appendix.
                return this.IsNull(this.tableViewAppointments.AppendixColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAppendixNull() {
                this[this.tableViewAppointments.AppendixColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReminderIsSetNull() {
                // Needed before reading ReminderIsSet, because a DBNull flag makes that getter
                // throw instead of yielding false.
                return this.IsNull(this.tableViewAppointments.ReminderIsSetColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReminderIsSetNull() {
                this[this.tableViewAppointments.ReminderIsSetColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsReminderMinutesBeforeStartNull() {
                return this.IsNull(this.tableViewAppointments.ReminderMinutesBeforeStartColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetReminderMinutesBeforeStartNull() {
                // Clears the minutes value. The ReminderIsSet cell is a separate column and keeps
                // its own value.
                this[this.tableViewAppointments.ReminderMinutesBeforeStartColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsImportanceNull() {
                // Null test for Importance.
                return this.IsNull(this.tableViewAppointments.ImportanceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetImportanceNull() {
                this[this.tableViewAppointments.ImportanceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceNull() {
                // Null test for Source.
                return this.IsNull(this.tableViewAppointments.SourceColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceNull() {
                this[this.tableViewAppointments.SourceColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceUserNull() {
                // Null test for SourceUser.
                return this.IsNull(this.tableViewAppointments.SourceUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceUserNull() {
                this[this.tableViewAppointments.SourceUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTargetUserNull() {
                // Null test for TargetUser.
                return this.IsNull(this.tableViewAppointments.TargetUserColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTargetUserNull() {
                this[this.tableViewAppointments.TargetUserColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSourceOfficeNull() {
                // Null test for SourceOffice.
                return this.IsNull(this.tableViewAppointments.SourceOfficeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSourceOfficeNull() {
                this[this.tableViewAppointments.SourceOfficeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTargetOfficeNull() {
                // Null test for TargetOffice.
                return this.IsNull(this.tableViewAppointments.TargetOfficeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTargetOfficeNull() {
                this[this.tableViewAppointments.TargetOfficeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClientNull() {
                // Null test for Client.
                return this.IsNull(this.tableViewAppointments.ClientColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClientNull() {
                this[this.tableViewAppointments.ClientColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsClientNameNull() {
                // Null test for ClientName, independent of the Client cell.
                return this.IsNull(this.tableViewAppointments.ClientNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetClientNameNull() {
                this[this.tableViewAppointments.ClientNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsInitialCategoryNull() {
                // Null test for InitialCategory.
                return this.IsNull(this.tableViewAppointments.InitialCategoryColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetInitialCategoryNull() {
                this[this.tableViewAppointments.InitialCategoryColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsExpirationDateNull() {
                // Guard for the DateTime getter, which has no default to fall back on when the
                // cell is empty.
                return this.IsNull(this.tableViewAppointments.ExpirationDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetExpirationDateNull() {
                // Stores DBNull in ExpirationDate, so the next read of ExpirationDate throws
                // StrongTypingException.
                this[this.tableViewAppointments.ExpirationDateColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewUsersOfficesRow : global::System.Data.DataRow {
            /// <summary>
            /// Typed view of the row's own table, set once in the constructor. Every accessor below
            /// reads its column objects from it, so it must refer to the ViewUsersOfficesDataTable
            /// that holds this row.
            /// </summary>
            private ViewUsersOfficesDataTable tableViewUsersOffices;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewUsersOfficesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The base constructor attaches the row to the table carried by the
                // DataRowBuilder, and the cast then exposes that table's typed column properties.
                // If the builder came from a table of another type, this cast throws
                // InvalidCastException and no row is created.
                this.tableViewUsersOffices = ((ViewUsersOfficesDataTable)(this.Table));
            }
            
            /// <summary>
            /// UserCode has no try/catch, and this class has no IsUserCodeNull or SetUserCodeNull
            /// method. A DBNull cell therefore surfaces as a bare InvalidCastException rather than
            /// a StrongTypingException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserCode {
                get {
                    return ((string)(this[this.tableViewUsersOffices.UserCodeColumn]));
                }
                set {
                    this[this.tableViewUsersOffices.UserCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// UserName is read the same unwrapped way as UserCode: a plain string cast, with no
            /// null helper pair in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserName {
                get {
                    return ((string)(this[this.tableViewUsersOffices.UserNameColumn]));
                }
                set {
                    this[this.tableViewUsersOffices.UserNameColumn] = value;
                }
            }
            
            /// <summary>
            /// UserCodeKey, unlike UserCode, wraps the cast failure in StrongTypingException. It is
            /// paired with IsUserCodeKeyNull and SetUserCodeKeyNull below.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserCodeKey {
                get {
                    try {
                        return ((string)(this[this.tableViewUsersOffices.UserCodeKeyColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'UserCodeKey\' de la tabla \'ViewUsersOffices\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsersOffices.UserCodeKeyColumn] = value;
                }
            }
            
            /// <summary>
            /// UserInitials is a string cell with the wrapped DBNull handling.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string UserInitials {
                get {
                    try {
                        return ((string)(this[this.tableViewUsersOffices.UserInitialsColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'UserInitials\' de la tabla \'ViewUsersOffices\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsersOffices.UserInitialsColumn] = value;
                }
            }
            
            /// <summary>
            /// Rol unboxes to int. If the cell is DBNull, the getter throws StrongTypingException
            /// rather than returning 0, so check IsRolNull() when the value may be missing.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Rol {
                get {
                    try {
                        return ((int)(this[this.tableViewUsersOffices.RolColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'Rol\' de la tabla \'ViewUsersOffices\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsersOffices.RolColumn] = value;
                }
            }
            
            /// <summary>
            /// SmtpAddress is the user's string cell with wrapped DBNull handling.
            /// OfficeSmtpAddress further down is a separate column.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string SmtpAddress {
                get {
                    try {
                        return ((string)(this[this.tableViewUsersOffices.SmtpAddressColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'SmtpAddress\' de la tabla \'ViewUsersOffices\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsersOffices.SmtpAddressColumn] = value;
                }
            }
            
            /// <summary>
            /// OfficeCode in this row can be DBNull, as the wrapped getter and the IsOfficeCodeNull
            /// pair show. The OfficeCode of ViewOfficesRow has no such handling.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OfficeCode {
                get {
                    try {
                        return ((string)(this[this.tableViewUsersOffices.OfficeCodeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'OfficeCode\' de la tabla \'ViewUsersOffices\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsersOffices.OfficeCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// OfficeName is read as a string. DBNull becomes StrongTypingException, and
            /// IsOfficeNameNull() guards the read.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OfficeName {
                get {
                    try {
                        return ((string)(this[this.tableViewUsersOffices.OfficeNameColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'OfficeName\' de la tabla \'ViewUsersOffices\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsersOffices.OfficeNameColumn] = value;
                }
            }
            
            /// <summary>
            /// OfficeSmtpAddress is read with the same wrapped pattern.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OfficeSmtpAddress {
                get {
                    try {
                        return ((string)(this[this.tableViewUsersOffices.OfficeSmtpAddressColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'OfficeSmtpAddress\' de la tabla \'ViewUsersOffices\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsersOffices.OfficeSmtpAddressColumn] = value;
                }
            }
            
            /// <summary>
            /// idUser unboxes to int without a catch, and this class has no null helper for it. A
            /// DBNull cell would raise a raw InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idUser {
                get {
                    return ((int)(this[this.tableViewUsersOffices.idUserColumn]));
                }
                set {
                    this[this.tableViewUsersOffices.idUserColumn] = value;
                }
            }
            
            /// <summary>
            /// idOffice is an int that may be DBNull; for example, after SetidOfficeNull() this
            /// getter throws StrongTypingException. Unlike idUser, it is wrapped and paired with
            /// IsidOfficeNull().
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int idOffice {
                get {
                    try {
                        return ((int)(this[this.tableViewUsersOffices.idOfficeColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'idOffice\' de la tabla \'ViewUsersOffices\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewUsersOffices.idOfficeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserCodeKeyNull() {
                // Reports whether UserCodeKey holds DBNull, which is the case in which its getter
                // throws.
                return this.IsNull(this.tableViewUsersOffices.UserCodeKeyColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserCodeKeyNull() {
                // Stores DBNull in UserCodeKey through the indexer, which counts as an edit of the
                // row.
                this[this.tableViewUsersOffices.UserCodeKeyColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserInitialsNull() {
                // Null test for UserInitials.
                return this.IsNull(this.tableViewUsersOffices.UserInitialsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserInitialsNull() {
                this[this.tableViewUsersOffices.UserInitialsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRolNull() {
                // Call before reading Rol; a true result means the int getter would throw.
                return this.IsNull(this.tableViewUsersOffices.RolColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRolNull() {
                // Clears Rol to DBNull.
                this[this.tableViewUsersOffices.RolColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSmtpAddressNull() {
                // Null test for the user's SmtpAddress cell.
                return this.IsNull(this.tableViewUsersOffices.SmtpAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSmtpAddressNull() {
                this[this.tableViewUsersOffices.SmtpAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOfficeCodeNull() {
                // Null test for OfficeCode in this row.
                return this.IsNull(this.tableViewUsersOffices.OfficeCodeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOfficeCodeNull() {
                this[this.tableViewUsersOffices.OfficeCodeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOfficeNameNull() {
                // Null test for OfficeName.
                return this.IsNull(this.tableViewUsersOffices.OfficeNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOfficeNameNull() {
                this[this.tableViewUsersOffices.OfficeNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOfficeSmtpAddressNull() {
                // Null test for OfficeSmtpAddress, independent of the user's SmtpAddress.
                return this.IsNull(this.tableViewUsersOffices.OfficeSmtpAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOfficeSmtpAddressNull() {
                this[this.tableViewUsersOffices.OfficeSmtpAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsidOfficeNull() {
                // Returns true when idOffice holds DBNull, which must be checked before reading
                // the int.
                return this.IsNull(this.tableViewUsersOffices.idOfficeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetidOfficeNull() {
                // Stores DBNull in idOffice. The idUser cell is not affected.
                this[this.tableViewUsersOffices.idOfficeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ViewOfficesRow : global::System.Data.DataRow {
            /// <summary>
            /// Typed reference to the owning ViewOfficesDataTable. All of this row's accessors use
            /// it to find their column objects.
            /// </summary>
            private ViewOfficesDataTable tableViewOffices;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewOfficesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Casts the table the base constructor attached, so a row built for a different
                // table type fails here with InvalidCastException.
                this.tableViewOffices = ((ViewOfficesDataTable)(this.Table));
            }
            
            /// <summary>
            /// Id is read with a direct int unboxing and no catch, and this class has no IsIdNull
            /// method. A DBNull cell raises InvalidCastException directly.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Id {
                get {
                    return ((int)(this[this.tableViewOffices.IdColumn]));
                }
                set {
                    this[this.tableViewOffices.IdColumn] = value;
                }
            }
            
            /// <summary>
            /// OfficeCode here is an unwrapped string cast, unlike the OfficeCode of
            /// ViewUsersOfficesRow, so a DBNull cell surfaces as InvalidCastException.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OfficeCode {
                get {
                    return ((string)(this[this.tableViewOffices.OfficeCodeColumn]));
                }
                set {
                    this[this.tableViewOffices.OfficeCodeColumn] = value;
                }
            }
            
            /// <summary>
            /// OfficeName is also read unwrapped, with no null helper pair in this class.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OfficeName {
                get {
                    return ((string)(this[this.tableViewOffices.OfficeNameColumn]));
                }
                set {
                    this[this.tableViewOffices.OfficeNameColumn] = value;
                }
            }
            
            /// <summary>
            /// OfficeSmtpAddress is the only string column of this row whose DBNull case is wrapped
            /// in StrongTypingException and paired with Is/Set null methods.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string OfficeSmtpAddress {
                get {
                    try {
                        return ((string)(this[this.tableViewOffices.OfficeSmtpAddressColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'OfficeSmtpAddress\' de la tabla \'ViewOffices\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewOffices.OfficeSmtpAddressColumn] = value;
                }
            }
            
            /// <summary>
            /// UserCount unboxes to int. If the cell is DBNull, the getter throws
            /// StrongTypingException instead of reporting zero, so check IsUserCountNull() before
            /// reading.
            /// </summary>
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int UserCount {
                get {
                    try {
                        return ((int)(this[this.tableViewOffices.UserCountColumn]));
                    } catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("El valor de la columna \'UserCount\' de la tabla \'ViewOffices\' es DBNull.", e);
                    }
                }
                set {
                    this[this.tableViewOffices.UserCountColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOfficeSmtpAddressNull() {
                // Null test for OfficeSmtpAddress.
                return this.IsNull(this.tableViewOffices.OfficeSmtpAddressColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOfficeSmtpAddressNull() {
                // Stores DBNull in OfficeSmtpAddress.
                this[this.tableViewOffices.OfficeSmtpAddressColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUserCountNull() {
                // Guard for UserCount: a true result means the count cell is empty, not that the
                // count is 0.
                return this.IsNull(this.tableViewOffices.UserCountColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUserCountNull() {
                // Clears UserCount to DBNull, which is different from storing 0; the getter then
                // throws.
                this[this.tableViewOffices.UserCountColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ViewMastersUpdateRow : global::System.Data.DataRow {
            /// <summary>
            /// Typed reference to the ViewMastersUpdateDataTable that owns this row, filled by the
            /// constructor.
            /// </summary>
            private ViewMastersUpdateDataTable tableViewMastersUpdate;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ViewMastersUpdateRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Casts the attached table to its typed form in the same way as the other row
                // constructors do. A builder from any other table type makes this cast throw
                // InvalidCastException.
                this.tableViewMastersUpdate = ((ViewMastersUpdateDataTable)(this.Table));
            }
        }
    }
}

#pragma warning restore 1591
