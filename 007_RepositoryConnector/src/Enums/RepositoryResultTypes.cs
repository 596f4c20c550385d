/*
 * Result codes grouped by range: 200s for register problems, 300 recoverable, 999 unknown.
 */
namespace RepositoryConnector
{
    public enum RepositoryResultTypes
    {
        None = -1,
        NoError = 0,
        BadRegisterValues = 200,
        BadRegisterSequence = 201,
        Recoverable = 300,
        UnknownError = 999
    }
}
