/*
 * Defines the exception the connector throws, for example on an Exchange reply with no response
 * messages to check. Each constructor, including the serialization one, only passes its arguments
 * to the base Exception.
 */
using System;
using System.Runtime.Serialization;

namespace ExchangeConnector
{
    [SerializableAttribute]
    public class ExchangeConnectorException : Exception
    {
        public ExchangeConnectorException()
            : base()
        {
        }

        public ExchangeConnectorException(string message)
            : base(message)
        {
        }

        public ExchangeConnectorException(string message, Exception inner)
            : base(message, inner)
        {
        }

        protected ExchangeConnectorException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
