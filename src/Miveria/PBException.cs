/*
 * Defines the exception type for platform errors, carrying a numeric status, an error code string,
 * optional extra data and the originating request. It also declares an ISerializable interface
 * that writes an object's data into a dictionary.
 */
using System;
using System.Collections.Generic;

namespace Miveria
{
    public interface ISerializable
    {
        void GetObjectData(IDictionary<string, object> serializer);
    }
    /// <summary>
    /// Exception thrown by PBManager when working with Platform.
    /// </summary>
    public class PBException : Exception
    {
        public BaseRequest request;
        public int HttpStatus;
        public string ErrorCode;
        public Dictionary<string, object> ExtraData;

        public PBException() : base() { }
        /// <summary>
        /// status is stored as HttpStatus even when it is not an HTTP status; BaseResponse passes
        /// its own err_code, such as -20.
        /// </summary>
        public PBException(int status, string code_str, string msg, Dictionary<string, object> extra = null, BaseRequest req = null) : base(msg)
        {
            HttpStatus = status;
            ErrorCode = code_str;
            ExtraData = extra;
            request = req;
        }

        /// <summary>
        /// Only the status appears, as in "PBException:-20"; the message and ErrorCode are left
        /// out.
        /// </summary>
        public override string ToString()
        {
            return "PBException:" + HttpStatus;
        }
    }
}
