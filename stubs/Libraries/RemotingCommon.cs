// Stand-in for the maker's Torrimex.RemotingCommon library, which can't be had: the remoting base
// class and exception type that OsdController uses, with only the members that it calls.
using System;
using System.Runtime.Serialization;

namespace Torrimex.RemotingCommon
{
    #region LiveForeverMarshalByRefObject

    /// <summary>
    /// A MarshalByRefObject whose remoting lease never expires.
    /// </summary>
    public class LiveForeverMarshalByRefObject : MarshalByRefObject
    {
        /// <summary>
        /// Returns null, which gives the object an infinite lease.
        /// </summary>
        public override object InitializeLifetimeService()
        {
            return null;
        }
    }

    #endregion

    #region SerializableException

    /// <summary>
    /// An exception that crosses a remoting boundary whatever the type of the original was.
    /// </summary>
    [Serializable]
    public class SerializableException : Exception
    {
        #region Data

        private readonly string _OriginalType;
        private readonly string _OriginalStackTrace;

        #endregion

        #region Construction

        private SerializableException(Exception exception)
            : base(exception.Message)
        {
            _OriginalType = exception.GetType().FullName;
            _OriginalStackTrace = exception.StackTrace;
        }

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        protected SerializableException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            _OriginalType = info.GetString("OriginalType");
            _OriginalStackTrace = info.GetString("OriginalStackTrace");
        }

        #endregion

        #region Members

        /// <summary>
        /// Gets the stack trace of the original exception.
        /// </summary>
        public override string StackTrace
        {
            get { return _OriginalStackTrace; }
        }

        /// <summary>
        /// Returns the exception itself when it already is a SerializableException, else a new one
        /// that carries the original type, message and stack trace.
        /// </summary>
        public static SerializableException ConvertException(Exception exception)
        {
            return exception as SerializableException ?? new SerializableException(exception);
        }

        /// <summary>
        /// Names the original type before the message and the original stack trace.
        /// </summary>
        public override string ToString()
        {
            return _OriginalType + ": " + Message + Environment.NewLine + _OriginalStackTrace;
        }

        /// <summary>
        /// Adds the original type and stack trace to the serialized data.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("OriginalType", _OriginalType);
            info.AddValue("OriginalStackTrace", _OriginalStackTrace);
        }

        #endregion
    }

    #endregion
}
