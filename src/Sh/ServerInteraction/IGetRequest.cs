/*
 * A GET request: URI path and query map, with handlers for a response or an error.
 */
using System.Collections.Generic;

namespace Sh.ServerInteraction
{
    public interface IGetRequest
    {
        string GetUriPath();
        IDictionary<string, string> GetUriQuery();
        void ProcessResponse(BaseResponse response);
        void ProcessError(string error);
    }
}
