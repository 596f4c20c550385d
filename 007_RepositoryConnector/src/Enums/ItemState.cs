/*
 * Lists the processing states of an item, with a separate error value of 99.
 */
namespace RepositoryConnector
{
    public enum ItemState
    {
        None = 0,
        UnProcessed = 1,
        Processing = 2,
        Processed = 3,
        Error = 99,
    }
}
