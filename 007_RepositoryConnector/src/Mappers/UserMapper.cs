/*
 * Builds User entities from two typed dataset views, one joining users with offices and one of
 * users alone. Each view has a row mapper, which returns null for a null row. Each also has a
 * table mapper, which walks the rows into an array that is empty when the table is null. Nullable
 * columns are tested with their Is...Null methods before being read, since typed rows throw when a
 * DBNull column is read directly.
 */
using System.Collections.Generic;
using Entities;

namespace RepositoryConnector.Mappers
{
    internal abstract class UserMapper
    {
        public static User Map(Repository.ViewUsersOfficesRow row)
        {
            if (row != null)
            {
                return new User()
                    {
                        SmtpAddress = row.IsSmtpAddressNull() ? null : row.SmtpAddress,
                        Code = row.UserCode,
                        Name = row.UserName,
                        CodeKey = row.IsUserCodeKeyNull() ? null : row.UserCodeKey,
                        Initials = row.IsUserInitialsNull() ? null : row.UserInitials,
                        Rol = row.IsRolNull() ? (int?)null : row.Rol
                    };
            }
            return null;
        }

        public static User[] Map(Repository.ViewUsersOfficesDataTable table)
        {
            var ret = new List<User>();
            if (table != null)
            {
                foreach (Repository.ViewUsersOfficesRow row in table.Rows)
                {
                    ret.Add(Map(row));
                }
            }
            return ret.ToArray();
        }

        public static User Map(Repository.ViewUsersRow row)
        {
            if (row != null)
            {
                return new User()
                           {
                               SmtpAddress = row.SmtpAddress,
                               Code = row.UserCode,
                               Name = row.UserName,
                               CodeKey = row.IsUserCodeKeyNull() ? null : row.UserCodeKey,
                               Initials = row.IsUserInitialsNull() ? null : row.UserInitials,
                               Rol = row.IsRolNull() ? (int?)null : row.Rol
                           };
            }
            return null;
        }

        public static User[] Map(Repository.ViewUsersDataTable table)
        {
            var ret = new List<User>();
            if (table != null)
            {
                foreach (Repository.ViewUsersRow row in table.Rows)
                {
                    ret.Add(Map(row));
                }
            }
            return ret.ToArray();
        }
    }
}
