using System;

namespace CyreRa
{
	/// <summary>
	/// Represents the exception that's thrown when a device returns busy because of a full memory.
	/// </summary>
    public class DeviceMemoryMaxedOut : Exception
    {
        /// <summary>
        /// The usual three constructors, so a lower-level error can be wrapped as the inner
        /// exception.
        /// </summary>
        public DeviceMemoryMaxedOut() { }
        public DeviceMemoryMaxedOut(string message) : base(message) { }
        public DeviceMemoryMaxedOut(string message, Exception inner) : base(message, inner) { }
    }

	/// <summary>
	/// Represents the exception that's thrown when the user aborts an operation, forcing it to end abruptly.
	/// </summary>
    public class UserAbortedOperation : Exception
    {
        /// <summary>
        /// Same constructor set; used to tell a user cancel apart from a device or I/O failure.
        /// </summary>
        public UserAbortedOperation() { }
        public UserAbortedOperation(string message) : base(message) { }
        public UserAbortedOperation(string message, Exception inner) : base(message, inner) { }
    }
}
