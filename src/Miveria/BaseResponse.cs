/*
 * Parses a server reply from JSON and records its status and error details on the response object.
 * An unparseable reply is recorded as error -20 and raises OnServerError. A reply whose status is
 * not "ok" has its error fields copied in. Only the maintenance and E_PROFILE_LOCKED cases then
 * raise their own events. The explicit cast to PBException reads those same fields, so they must
 * be set before any event that passes the cast result.
 */
using System;
using System.Collections.Generic;
using Miveria.Events;

namespace Miveria
{
    /// <summary>
    /// Base Response class.
    /// </summary>
    public class BaseResponse
    {
        public ResponseStatus status;
        public int err_code;
        public string err_str;
        public string err_msg;
        public object raw_data;
        /// <summary>
        /// Set only when an error reply carries a non-null "extra_data" entry; otherwise it stays
        /// null.
        /// </summary>
        protected System.Collections.Generic.Dictionary<string, object> extra_data;

        protected BaseRequest request;

        public BaseResponse(BaseRequest request)
        {
            this.request = request;
        }

        /// <summary>
        /// Parse a string output into a specific output whose details depend on the class.
        /// </summary>
        public virtual void Parse(string output)
        {
            Dictionary<string, object> resp_data = null;
            try
            {
                // The cast throws if the top-level JSON value is not an object, for example an
                // array, and that lands in the catch below as well.
                resp_data = (Dictionary<string, object>)MiniJSON.Json.Deserialize(output);
            }
            catch (Exception)
            {
                #region ERROR - Invalid JSON in output
                this.status = ResponseStatus.ERR;
                this.err_code = -20;
                this.err_msg = "Invalid JSON in output";
                this.err_str = "E_SERVER_ERROR";
                Events.PBManager.RaiseEvent("OnServerError", new PBException(-20, "E_SERVER_ERROR", "Invalid JSON in output", null, request), request.TAG);
                return;
                #endregion
            }

            // Deserialize can yield null without throwing, for example for the JSON literal null,
            // and that case is reported the same way as invalid JSON.
            if (resp_data == null)
            {
                #region ERROR - Invalid JSON in output
                this.status = ResponseStatus.ERR;
                this.err_code = -20;
                this.err_msg = "Invalid JSON in output";
                this.err_str = "E_SERVER_ERROR";
                Events.PBManager.RaiseEvent("OnServerError", new PBException(-20, "E_SERVER_ERROR", "Invalid JSON in output", null, request), request.TAG);
                return;
                #endregion
            }

            this.raw_data = resp_data;

            string str_status = (string)resp_data["status"];
            // The comparison ignores case, so "OK" also counts as success, and a successful reply
            // sets no status or error fields here.
            if (str_status.ToLower() != "ok")
            {
                Dictionary<string, object> err_data = (Dictionary<string, object>)resp_data["error"];
                string err_message = (string)err_data["message"];
                string err_code_str = (string)err_data["code_str"];

                bool success = false;
                Object extra_data = null;
                // extra_data is optional in the error object; TryGetValue avoids an exception when
                // it is absent.
                success = err_data.TryGetValue("extra_data", out extra_data);
                if (success && extra_data != null)
                {
                    this.extra_data = (Dictionary<string, object>)extra_data;
                }

                this.status = ResponseStatus.ERR;
                // The code arrives as a boxed Int64 and is narrowed to int.
                this.err_code =(int) (Int64)err_data["code"];
                this.err_msg = string.Copy(err_message);
                this.err_str = string.Copy(err_code_str);

                // The maintenance check runs after the error fields are filled, so the PBException
                // built by the cast carries this reply's code and message.
                if (str_status.ToLower() == "maintenance")
                {
                    Events.PBManager.RaiseEvent("OnServerMaintenanceError", (PBException)this, request.TAG);
                    return;
                }

                // Any other error code raises no event here and leaves status set to ERR for the
                // caller to inspect.
                if (err_str == "E_PROFILE_LOCKED")
                {
                    Events.PBManager.RaiseEvent("OnProfileLockedError", (PBException)this, request.TAG);
                    return;
                }
            }
        }


        /// <summary>
        /// Convert current class into an Exception.
        /// </summary>
        public static explicit operator PBException(BaseResponse resp)
        {
            // Maps err_code to HttpStatus and err_str to ErrorCode, so the -20 used above ends up
            // as the exception's HttpStatus.
            return new PBException(resp.err_code, resp.err_str, resp.err_msg, resp.extra_data, resp.request);
        }
    }
}
