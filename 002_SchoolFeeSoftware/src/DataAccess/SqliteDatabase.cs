    /*
     * Wraps one SQLite connection and offers read, check and write calls over it. Each call builds
     * its query text and parameter names from Resources.StringTable entries looked up by number.
     * Callers open the shared connection with OpenConnection, run any number of calls on it, then
     * release it with CloseConnection; every command is created on the single _connection field.
     * Read calls fill a DataTable through SQLiteDataAdapter and return it, empty when an
     * SQLiteException occurs, while the three check calls turn a row count into a bool and rethrow
     * SQLite errors. Write calls stamp the current time, run ExecuteNonQuery and report failure
     * only through the returned string.
     */
    namespace DataAccess
    {
        // required for SQLITE database & commands

        using System.Data.SQLite;

        using System;
        using System.Data;

        /// <summary>
        /// Internal, so only code in the same assembly can create it. Its only state is the private
        /// connection field, set once in the constructor and shared by every method below.
        /// </summary>
        internal class SqliteDatabase
        {
            //---------------------------------------------------------------
            // The Objects that handle the connection

            private SQLiteConnection _connection;


            //--- CONSTRUCTOR ------------
            public SqliteDatabase()
            {
                // Entry 0 of the string table supplies the connection string, and it is read only
                // here, once per instance.
                var connectionString = Resources.StringTable.Get(0);
                // Constructing the connection does not open it, so its state stays Closed until
                // OpenConnection runs. The field is never reassigned after this line.
                _connection = new SQLiteConnection(connectionString);
            }

            /// <summary>
            /// Returns true only when the query succeeds and returns no rows for classId, that is
            /// when no student is assigned to the class. The connection must already be open,
            /// because this method neither opens nor closes it.
            /// </summary>
            public bool IsClassUnassigned(int classId)
            {
                // A thrown error leaves the method before the return below, so a false result
                // never stands for a failed query.
                bool missing = false;
                DataTable table = new System.Data.DataTable();

                try
                {

                    // Both the query text and the class parameter name come from the table. Entry
                    // 278 is the name every classId parameter in this class is bound under.
                    string sql = Resources.StringTable.Get(138);

                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(278), classId));

                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                    // Only the count is tested and the row contents are never read. For example,
                    // one matching row gives Count 1, so missing stays false.
                    if (table.Rows.Count == 0)
                    {
                        missing = true;
                    }

                }
                catch (SQLiteException)
                {
                    // A failed query reaches the caller, which reports it.
                    throw;
                }

                // Reached only when Fill succeeded.
                return missing;
            }

            /// <summary>
            /// Returns true only when the lookup by feeTypeId succeeds and returns no rows, that is
            /// when the fee type is linked with no student fee.
            /// </summary>
            public bool IsFeeTypeUnlinked(int feeTypeId)
            {
                // Starts false and changes only when the lookup comes back empty.
                bool missing = false;
                DataTable table = new System.Data.DataTable();

                try
                {

                    string sql = Resources.StringTable.Get(300);

                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    // Entry 442 is the fee-type parameter name also used by DeleteFeeType,
                    // InsertFeeDeposit and UpdateFeeType.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(442), feeTypeId));

                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                    // Zero rows gives true; any other count, one row or many duplicates, gives
                    // false.
                    if (table.Rows.Count == 0)
                    {
                        missing = true;
                    }

                }
                catch (SQLiteException)
                {
                    // A failed query reaches the caller, which reports it.
                    throw;
                }

                return missing;
            }

            /// <summary>
            /// Returns "" when the connection opens, when it is not in the Closed state, or when
            /// the field is null. Only an exception produces text, built from prefix 470 followed
            /// by the exception message.
            /// </summary>
            public string OpenConnection()
            {
                string result = "";
                // We start by connecting to a  database.
                try
                {
                    if (_connection != null)
                    {
                        // Only the Closed state triggers Open, so a second call on an open
                        // connection does nothing. Any other state, such as Broken, is left as it
                        // is and still returns "".
                        if (_connection.State == ConnectionState.Closed)
                        {
                            _connection.Open();
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Catches every exception type, not only SQLiteException, so the caller learns
                    // of a failure only through a non-empty return value.
                    result = Resources.StringTable.Get(470) + ex.Message;
                }

                return result;
            }

            /// <summary>
            /// Deletes the class classId, stamped with the current local time. Like every insert,
            /// update and delete method here, it returns "" on success and a prefixed message on
            /// any exception, so callers must check the returned string rather than catch.
            /// </summary>
            public string DeleteClass (int classId)
            {

                string result = "";
                try
                {
                    // Format entry 546 is shared by every write method, so all stamps they bind
                    // have the same text layout. DateTime.Now gives local time, not UTC.
                    string timestamp = System.DateTime.Now.ToString(Resources.StringTable.Get(546));

                    string sql = Resources.StringTable.Get(570);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(278), classId));
                    // Updates and deletes bind the time under name 736, while the inserts use
                    // 2160. The query text therefore decides which parameter it reads.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(736), timestamp));
                    // ExecuteNonQuery throws if the connection has not been opened, and the catch
                    // below turns that into the returned message. The affected-row count is
                    // discarded, so a classId that matches nothing still returns "".
                    command.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Prefix 764 tags the message with this operation; each write method passes
                    // its own prefix number.
                    result = Resources.StringTable.Get(764) + ex.Message;

                }

                return result;
            }

            /// <summary>
            /// Binds depositId under name 992 and the time under 736, then runs query 838. Apart
            /// from those numbers it follows DeleteClass step for step.
            /// </summary>
            public string CancelDeposit(int depositId)
            {

                string result = "";
                try
                {
                    string timestamp = System.DateTime.Now.ToString(Resources.StringTable.Get(546));

                    string sql = Resources.StringTable.Get(838);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(992), depositId));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(736), timestamp));
                    command.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Same "" or prefixed-message contract as the other write methods, here with
                    // prefix 1010.
                    result = Resources.StringTable.Get(1010) + ex.Message;

                }

                return result;

            }

            /// <summary>
            /// Runs query 1080 directly and does not call IsFeeTypeUnlinked, so any ordering
            /// between the two is up to the caller.
            /// </summary>
            public string DeleteFeeType(int feeTypeId)
            {

                string result = "";
                try
                {
                    string timestamp = System.DateTime.Now.ToString(Resources.StringTable.Get(546));

                    string sql = Resources.StringTable.Get(1080);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(442), feeTypeId));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(736), timestamp));
                    command.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Prefix 1254 followed by the exception text; success leaves result empty.
                    result = Resources.StringTable.Get(1254) + ex.Message;

                }

                return result;
            }


            /// <summary>
            /// Inserts one fee deposit. The same timestamp is bound to two parameters, so both
            /// time columns start out equal.
            /// </summary>
            public string InsertFeeDeposit(int studentId
                , int classId
                , int feeTypeId
                , int feeAmount
                , int discountAmount
                , int outstandingAmount
                , int depositAmount
                , string depositDate
                , string towardsDate
                , string remarks)
            {
                string result = "";
                try
                {
                    // Read once, so both stamp parameters below receive the identical string
                    // rather than two separate clock readings.
                    string timestamp = System.DateTime.Now.ToString(Resources.StringTable.Get(546));
                    string sql = Resources.StringTable.Get(1334);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    // Twelve parameters are bound: ten from the arguments and two from timestamp.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(1946), studentId));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(278), classId));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(442), feeTypeId));
                    // The four amounts are stored exactly as passed. Nothing here derives
                    // outstandingAmount from the other three or checks it against them.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(1972), feeAmount));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(1990), discountAmount));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(2016), outstandingAmount));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(2030), depositAmount));
                    // Both date arguments are bound as the caller's text, without the reordering
                    // that LoadRowsByDateRange applies to its inputs.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(2060), depositDate));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(2086), towardsDate));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(2108), remarks));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(2130), timestamp));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(2160), timestamp));
                    command.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Any exception, including a missing open connection, becomes prefix 2188 plus
                    // the message.
                    result = Resources.StringTable.Get(2188) + ex.Message;

                }

                return result;
            }



            /// <summary>
            /// Closes only an Open connection and ignores a null field, so calling it when the
            /// connection never opened does nothing. Exceptions from Close are not caught here.
            /// </summary>
            public void CloseConnection()
            {
                if (_connection != null)
                {
                    if (_connection.State == ConnectionState.Open)
                    {
                        _connection.Close();
                    }
                }
            }

            public DataTable LoadClasses()
            {

                // Created before the try, so a failure still returns an empty DataTable rather
                // than null.
                DataTable table = new System.Data.DataTable();
                try
                {
                    string sql = Resources.StringTable.Get(2260);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    // As with any DbDataAdapter, Fill opens a closed connection itself and closes
                    // it again afterwards. The read calls therefore work without OpenConnection,
                    // unlike the ExecuteNonQuery writers.
                    adapter.Fill(table);
                }
                catch (SQLiteException)
                {

                }

                return table;
            }

            public DataTable LoadRooms()
            {

                DataTable table = new System.Data.DataTable();
                try
                {

                    // Same pattern as LoadClasses with query 2394. Only SQLiteException is
                    // absorbed, so other exception types still reach the caller.
                    string sql = Resources.StringTable.Get(2394);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);

                }
                catch (SQLiteException)
                {

                }

                return table;
            }


            public DataTable LoadFeeDueDates()
            {

                DataTable table = new System.Data.DataTable();
                try
                {
                    // The table starts with no schema, so Fill builds its columns from whatever
                    // the query result holds.
                    string sql = Resources.StringTable.Get(2518);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                }
                catch (SQLiteException)
                {

                }

                return table;
            }

            /// <summary>
            /// Returns the fee deposits of studentId. An empty table means either no match or a
            /// failed query.
            /// </summary>
            public DataTable LoadFeeDeposits(int studentId)
            {

                DataTable table = new System.Data.DataTable();
                try
                {
                    string sql = Resources.StringTable.Get(2734);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    // Bound under name 1946, the student-id name also used by InsertFeeDeposit,
                    // DeleteStudent and UpdateStudent.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(1946), studentId));
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                }
                catch (SQLiteException)
                {

                }

                return table;
            }

            /// <summary>
            /// Returns the rows between two dates, for one class or for all classes. Both dates are
            /// expected as fixed-width day, month, year text. They are reordered so that year comes
            /// first, which lets text comparison in the query follow calendar order.
            /// </summary>
            public DataTable LoadRowsByDateRange(int classId, string fromDate, string toDate)
            {

                DataTable table = new System.Data.DataTable();
                try
                {
                    string sql = "";
                    // A classId of -1 selects the query that is not limited to one class. The
                    // class parameter is still added below in both cases, so the -1 value is bound
                    // even when the query text may not use it.
                    if (classId == -1)
                    {
                        // Query 3186 is chosen only for the exact value -1; any other value,
                        // including 0 or another negative number, takes query 3854.
                        sql = Resources.StringTable.Get(3186);
                    }
                    else
                    {
                        sql = Resources.StringTable.Get(3854);
                    }
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    // Both dates must be at least ten characters long. A shorter string makes
                    // Substring throw ArgumentOutOfRangeException, which the SQLiteException catch
                    // does not stop, so it reaches the caller.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(278), classId));
                    // Characters 6 to 9 become the year, 3 to 4 the month and 0 to 1 the day,
                    // joined with the separator from entry 4596. The characters at positions 2 and
                    // 5 are dropped, so the input may use any separator. For example, text shaped
                    // dd?mm?yyyy is rebuilt as yyyy, separator, mm, separator, dd.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(4572), fromDate.Substring(6, 4) + Resources.StringTable.Get(4596) + fromDate.Substring(3, 2) + Resources.StringTable.Get(4596) + fromDate.Substring(0, 2)));
                    // toDate gets the same reordering. Nothing here checks that it falls after
                    // fromDate, so a reversed range is passed to the query as given.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(4602), toDate.Substring(6, 4) + Resources.StringTable.Get(4596) + toDate.Substring(3, 2) + Resources.StringTable.Get(4596) + toDate.Substring(0, 2)));
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                }
                catch (SQLiteException)
                {

                }

                return table;
            }

            public DataTable LoadPaymentModes()
            {

                DataTable table = new System.Data.DataTable();
                try
                {
                    // Query 4622 takes no parameters, so the result depends only on the stored
                    // data.
                    string sql = Resources.StringTable.Get(4622);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                }
                catch (SQLiteException)
                {

                }

                return table;

            }

            public DataTable LoadFeeTypes()
            {

                DataTable table = new System.Data.DataTable();
                try
                {
                    // Runs query 4784 with no filter argument. Fee types are returned in whatever
                    // form that query yields.
                    string sql = Resources.StringTable.Get(4784);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                }
                catch (SQLiteException)
                {

                }

                return table;
            }

            public DataTable LoadClassList()
            {

                DataTable table = new System.Data.DataTable();
                try
                {
                    // LoadClassList and LoadClasses run different query numbers, 4956 and 2260, so
                    // their results need not share columns.
                    string sql = Resources.StringTable.Get(4956);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                }
                catch (SQLiteException)
                {

                }

                return table;
            }

            public DataTable LoadSettings()
            {

                DataTable table = new System.Data.DataTable();
                try
                {
                    // The whole result table is returned; picking out any single value from it is
                    // left to the caller.
                    string sql = Resources.StringTable.Get(5160);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                }
                catch (SQLiteException)
                {

                }

                return table;
            }

            /// <summary>
            /// Returns the number of rows the query produced, not a value read out of them.
            /// </summary>
            public Int32 CountRows()
            {

                DataTable table = new System.Data.DataTable();
                try
                {
                    string sql = Resources.StringTable.Get(5252);

                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                }
                catch (SQLiteException)
                {

                }
                // The table stays empty when the catch absorbs an error, so a failed query and an
                // empty result both give 0.
                return table.Rows.Count;

            }

            public DataTable LoadStudentFees()
            {


                DataTable table = new System.Data.DataTable();
                try
                {
                    // Query 5342 runs without parameters; callers filter the returned rows
                    // themselves if they need one student.
                    string sql = Resources.StringTable.Get(5342);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                }
                catch (SQLiteException)
                {

                }

                return table;
            }

            /// <summary>
            /// Stores a new class with the current time. Returns "" on success or a prefixed
            /// error.
            /// </summary>
            public string InsertClass(string className)
            {

                string result = "";
                try
                {
                    string timestamp = System.DateTime.Now.ToString(Resources.StringTable.Get(546));

                    string sql = Resources.StringTable.Get(5576);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    // The class name is bound under 5716 here but under 7408 in UpdateClass, so
                    // the two query texts use different parameter names.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(5716), className));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(2160), timestamp));

                    command.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Prefix 5730 marks a failed class insert.
                    result = Resources.StringTable.Get(5730) + ex.Message;

                }

                return result;
            }

            /// <summary>
            /// Stores a new fee type with its status and the current time.
            /// </summary>
            public string InsertFeeType(string feeType, int status)
            {

                string result = "";
                try
                {
                    string timestamp = System.DateTime.Now.ToString(Resources.StringTable.Get(546));
                    string sql = Resources.StringTable.Get(5804);

                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6020), feeType));
                    // status is bound as the int given; no range check happens here.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6042), status));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(2160), timestamp));

                    command.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Prefix 6072 marks a failed fee-type insert.
                    result = Resources.StringTable.Get(6072) + ex.Message;

                }

                return result;

            }

            /// <summary>
            /// Inserts a student with the class and the number, stamped with the current time. The
            /// parameters are bound by name, so the order they are added in does not have to match
            /// the argument order.
            /// </summary>
            public string InsertStudent(string firstName
                , string lastName
                , string address
                , string gender
                , int classId
                , int number
                , string dateOfBirth
                , string idCardNumber
                )
            {

                string result = "";
                try
                {
                    string timestamp = System.DateTime.Now.ToString(Resources.StringTable.Get(546));

                    string sql = Resources.StringTable.Get(6152);

                    SQLiteCommand command = new SQLiteCommand(sql, _connection);

                    // number and classId use names 6566 and 278, the same ones StudentNumberExists
                    // binds. This method does not call that check itself, so any duplicate test
                    // must happen before it.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6566), number));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6580), firstName));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6610), gender));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6628), dateOfBirth));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6640), lastName));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6668), address));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6696), idCardNumber));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(278), classId));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(2160), timestamp));
                    // Nine parameters in total: the eight arguments plus the timestamp under the
                    // insert name 2160.
                    command.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    result = Resources.StringTable.Get(6714) + ex.Message;

                }

                return result;
            }


            /// <summary>
            /// Returns true when the query finds at least one student with this number in this
            /// class.
            /// </summary>
            public bool StudentNumberExists(int classId, int number)
            {
                bool exists = false;

                DataTable table = new System.Data.DataTable();

                try
                {

                    string sql = Resources.StringTable.Get(6792);

                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    // The lookup uses both number and classId, so the same number in a different
                    // class is not matched.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6566), number));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(278), classId));

                    SQLiteDataAdapter adapter = new SQLiteDataAdapter(command);
                    adapter.Fill(table);
                }
                catch (SQLiteException)
                {
                    // A failed query reaches the caller, which reports it.
                    throw;
                }

                // Computed only after a successful Fill. For example, two matching rows give Count
                // 2 and true, while zero rows give false.
                exists = table.Rows.Count > 0;

                return exists;
            }

            /// <summary>
            /// Deletes the student studentId, stamped with the current time, through query 6966.
            /// </summary>
            public string DeleteStudent (int studentId)
            {

                string result = "";
                try
                {
                    string timestamp = System.DateTime.Now.ToString(Resources.StringTable.Get(546));

                    string sql = Resources.StringTable.Get(6966);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    // Student id under 1946 and the time under the update-and-delete name 736.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(1946), studentId));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(736), timestamp));
                    command.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Prefix 7138; as with every writer, the caller must test for a non-empty
                    // string.
                    result = Resources.StringTable.Get(7138) + ex.Message;
                }

                return result;
            }

            public string UpdateClass(int classId, string className)
            {

                string result = "";
                try
                {
                    string timestamp = System.DateTime.Now.ToString(Resources.StringTable.Get(546));

                    string sql = Resources.StringTable.Get(7224);

                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    // classId keeps the shared name 278, while the new name uses 7408 and the
                    // stamp uses 736.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(278), classId));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(7408), className));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(736), timestamp));
                    command.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Prefix 7442 marks a failed class update.
                    result = Resources.StringTable.Get(7442) + ex.Message;

                }

                return result;
            }

            /// <summary>
            /// Renames feeTypeId and sets its status, stamped with the current time.
            /// </summary>
            public string UpdateFeeType(int feeTypeId, string feeType, int status)
            {
                string result = "";
                try
                {
                    string timestamp = System.DateTime.Now.ToString(Resources.StringTable.Get(546));

                    string sql = Resources.StringTable.Get(7516);
                    SQLiteCommand command = new SQLiteCommand(sql, _connection);
                    // The fee-type name and status use 7774 and 7804 here, not the 6020 and 6042
                    // names used by InsertFeeType.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(442), feeTypeId));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(7774), feeType));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(7804), status));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(736), timestamp));
                    command.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Prefix 7836 followed by the exception text.
                    result = Resources.StringTable.Get(7836) + ex.Message;
                }

                return result;


            }

            /// <summary>
            /// Same field set as InsertStudent plus studentId. It binds the timestamp under
            /// name 736 rather than 2160, and reuses the same error prefix, 6714, so the two
            /// failures produce the same message prefix.
            /// </summary>
            public string UpdateStudent(int studentId
                , string firstName
                , string lastName
                , string address
                , string gender
                , int classId
                , int number
                , string dateOfBirth
                , string idCardNumber)
            {


                string result = "";
                try
                {
                    string timestamp = System.DateTime.Now.ToString(Resources.StringTable.Get(546));

                    string sql = Resources.StringTable.Get(7916);

                    SQLiteCommand command = new SQLiteCommand(sql, _connection);

                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(1946), studentId));

                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6566), number));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6580), firstName));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6610), gender));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6628), dateOfBirth));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6640), lastName));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6668), address));
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(6696), idCardNumber));


                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(278), classId));
                    // Bound last, but parameters are matched by name, so its position in the
                    // collection does not matter.
                    command.Parameters.Add(new SQLiteParameter(Resources.StringTable.Get(736), timestamp));

                    command.ExecuteNonQuery();
                }
                catch (System.Exception ex)
                {
                    // Any exception, including a missing open connection, ends here and the method
                    // returns normally.
                    result = Resources.StringTable.Get(6714) + ex.Message;

                }

                return result;




            }

        }
    }
