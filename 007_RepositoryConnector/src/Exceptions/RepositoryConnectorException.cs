/*
 * Exception type for this connector, whose constructors pass the message, inner exception or
 * serialization data straight to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace RepositoryConnector
{
    [Serializable]
    public class RepositoryConnectorException : Exception
    {
        public RepositoryConnectorException()
        {
        }

        public RepositoryConnectorException(string message) : base(message)
        {
        }

        public RepositoryConnectorException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Lets a [Serializable] instance be rebuilt; there are no extra fields, so the base class
        /// restores everything.
        /// </summary>
        protected RepositoryConnectorException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
