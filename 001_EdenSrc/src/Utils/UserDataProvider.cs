/*
 * Holds the logged-in user's identity, rights and cache option in static properties, with fixed
 * defaults until ReadFromDatabase fills them from iksys.users for UserLogin. Each flag is read by
 * its own query bound to the @login parameter. The cache option is the exception: it reads the row
 * of the database session's current_user. IsTelbetix and IsTester test UserLogin against fixed
 * login sets, so they change as soon as UserLogin is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Eden.Src.Sql;
using System.Linq;

namespace Eden.Src.Utils
{
    public static class UserDataProvider
    {
        private static readonly HashSet<string> testerLogins = new HashSet<string> { "user1", "xxxuser2", "user3", "user4", "user6", "user7" };
        private static readonly HashSet<string> ikLogins = new HashSet<string> { "user1", "user2", "user3", "user4", "user5", "user7" };

        public static string UserLogin { get; set; } = "sss";

        public static string UserRealName { get; private set; } = "xxx";

        public static bool IsAdmin { get; private set; } = true;

        public static bool UserReadOnly { get; private set; } = true;

        public static int? Oddzial { get; private set; } = null;

        public static bool UseCache { get; private set; } = true;
        
        public static bool ClearCache { get; private set; }

        public static bool IsTelbetix
        {
            get { return ikLogins.Contains(UserLogin) && IsAdmin; }
        }

        public static bool IsTester
        {
            get { return testerLogins.Contains(UserLogin); }
        }

        /// <summary>
        /// A null login is sent as DBNull, and user_name = NULL matches no row.
        /// </summary>
        private static void AddLoginParameter(IDbCommand command)
        {
            var parameter = command.CreateParameter();
            parameter.ParameterName = "login";
            parameter.Value = (object)UserLogin ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        public static void ReadFromDatabase()
        {
            using (var command = DbFactory.GetCommand("SELECT real_name FROM iksys.users WHERE user_name = @login"))
            {
                AddLoginParameter(command);
                // A missing row leaves the previous real name in place.
                if (command.ExecuteScalar() != null) UserRealName = command.ExecuteScalar().ToString();
            }

            using (var command = DbFactory.GetCommand("SELECT is_service FROM iksys.users WHERE user_name = @login"))
            {
                AddLoginParameter(command);
                var result = command.ExecuteScalar();

                // Only a boolean result sets the flag; NULL or a missing row leave it false.
                IsAdmin = false;
                if (result is bool) IsAdmin = (bool)result;
            }

            using (var command = DbFactory.GetCommand("SELECT readonly FROM iksys.users WHERE user_name = @login"))
            {
                AddLoginParameter(command);
                var result = command.ExecuteScalar();

                // Unlike IsAdmin, the read-only flag is not reset first: a NULL or missing value
                // keeps its earlier value, which is true by default.
                if (result is bool) UserReadOnly = (bool)result;
            }

            try
            {
                // Oddzial is cleared first, so a non-smallint value, a missing row or any
                // exception from the query leaves it null. A smallint such as 3 becomes the int 3.
                Oddzial = null;
                using (var command = DbFactory.GetCommand("SELECT oddzial FROM iksys.users WHERE user_name = @login"))
                {
                    AddLoginParameter(command);
                    var result = command.ExecuteScalar();

                    if (result is short) Oddzial = (int)((short)result);
                }
            }
            catch (Exception)
            { }

            // The cache stays on unless element 9 of parametry, with NULL read as an empty string,
            // equals "1"; a failure during the read also keeps it on.
            UseCache = true;
            using (var command = DbFactory.GetCommand("select coalesce(parametry[9],'') from iksys.users where user_name=current_user"))
            {
                try
                {
                    using (var rea= command.ExecuteReader())
                    {
                        if (rea.RecordsAffected < 1)
                        {
                            rea.Read();
                            if ( rea[0].ToString() == "1")
                            {
                                UseCache = false;
                            }
                        }
                    }
                }
                catch (Exception)
                { }
            }
        }
    }
}
