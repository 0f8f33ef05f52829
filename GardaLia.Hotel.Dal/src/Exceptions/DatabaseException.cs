/*
 * Serializable exception for database errors. Its four standard constructors pass a message, an
 * inner exception or serialized data on to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace GardaLia.Hotel.Dal.Exceptions
{
	[Serializable]
	public class DatabaseException : Exception
	{
		public DatabaseException()
		{ }

		public DatabaseException(SerializationInfo info, StreamingContext context) : base(info, context)
		{ }

		public DatabaseException(string message) : base(message)
		{ }

		public DatabaseException(string message, Exception innerException) : base(message, innerException)
		{ }
	}
}
