/*
 * Defines the exceptions raised when this module fails to load. The base type carries a message
 * and an inner exception. The subtype also holds a second exception that was thrown while the
 * first was being handled. It saves that nested exception during serialization under the key
 * NestedException, and its ToString prints both exceptions between labelled markers.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;

namespace ModuleLoading
{
	[Serializable]
	internal class ModuleLoadException : Exception
	{
		/// <summary>
		/// Public text that callers can use as a message when a second failure follows the first;
		/// nothing in these classes reads it.
		/// </summary>
		public const string Nested = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

		protected ModuleLoadException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		public ModuleLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		public ModuleLoadException(string message)
			: base(message)
		{
		}
	}
	[Serializable]
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		private Exception onc;

		private const string formatString = "\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n";

		public Exception NestedException
		{
			get
			{
				return onc;
			}
			set
			{
				onc = value;
			}
		}

		protected ModuleLoadExceptionHandlerException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
			string name = "NestedException";
			Type typeFromHandle = typeof(Exception);
			// Reads the key written by GetObjectData; the name and type must stay identical in
			// both places or deserialization of this exception fails.
			NestedException = (Exception)info.GetValue(name, typeFromHandle);
			GC.KeepAlive(this);
		}

		public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}

		public override string ToString()
		{
			// Fills four format slots: the runtime type, the message, the inner exception text and
			// the nested exception text. A null message or exception becomes an empty string, so
			// both marker blocks still appear in the output.
			object[] array = new object[4];
			string message;
			string text;
			string text2;
			string text3;
			if (InnerException != null)
			{
				text3 = InnerException.ToString();
			}
			else
			{
				text3 = string.Empty;
			}
			if (NestedException != null)
			{
				text2 = NestedException.ToString();
			}
			else
			{
				text2 = string.Empty;
			}
			Type type = GetType();
			array[0] = type;
			if (Message != null)
			{
				text = Message;
			}
			else
			{
				text = string.Empty;
			}
			array[1] = text;
			if (text3 != null)
			{
				message = text3;
			}
			else
			{
				message = string.Empty;
			}
			array[2] = message;
			if (text2 != null)
			{
				message = text2;
			}
			else
			{
				message = string.Empty;
			}
			array[3] = message;
			string result = string.Format("\n{0}: {1}\n--- Start of primary exception ---\n{2}\n--- End of primary exception ---\n\n--- Start of nested exception ---\n{3}\n--- End of nested exception ---\n", array);
			GC.KeepAlive(this);
			return result;
		}

		[SecurityCritical]
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData(info, context);
			string name = "NestedException";
			Exception nestedException = NestedException;
			Type typeFromHandle = typeof(Exception);
			// Stored as type Exception so that the serialization constructor can read it back with
			// the same type.
			info.AddValue(name, nestedException, typeFromHandle);
			GC.KeepAlive(this);
		}
	}
}
