/*
 * An exception with no message or data of its own; the protected constructor lets serialization
 * rebuild it.
 */
using System;
using System.Runtime.Serialization;

namespace CppImplementationDetails
{
	[Serializable]
	internal class OpenMPWithMultipleAppdomainsException : Exception
	{
		protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		public OpenMPWithMultipleAppdomainsException()
		{
		}
	}
}
