/*
 * Builds a GET request step by step through chained setters for the path, the query and the result
 * handlers. The connector then reads the path and query and routes the server's answer or error
 * back to the stored callbacks.
 */
using System;
using System.Collections.Generic;

namespace Sh.ServerInteraction
{
    public class SimpleGetRequest : IGetRequest
    {
        private string _uriPath;
        private readonly Dictionary<string,string> _uriQuery;

        private Action<BaseResponse> _onResponse;
        private Action<string> _onError;

        public SimpleGetRequest()
        {
            _uriPath = string.Empty;
            _uriQuery = new Dictionary<string, string>();
        }
        
        public SimpleGetRequest SetCompleteHandlers(Action<BaseResponse> onResponse, Action<string> onError)
        {
            _onResponse = onResponse;
            _onError = onError;
            return this;
        }

        public SimpleGetRequest AppendUriPath(string urlPart)
        {
            // Adds a single separator unless the path already ends with '/': "" + "api" gives
            // "/api", then "v1" gives "/api/v1". A leading slash in urlPart is kept as given.
            if (_uriPath.Length == 0 || _uriPath[_uriPath.Length - 1] != '/')
            {
                _uriPath += '/'; 
            }
            _uriPath += urlPart;
            return this;
        }

        public SimpleGetRequest AppendUriQuery(string key, string value)
        {
            // The first value for a key wins; later calls with the same key are silently ignored.
            if (!_uriQuery.ContainsKey(key))
            {
                _uriQuery[key] = value;
            }
            return this;
        }
        
        public string GetUriPath()
        {
            return _uriPath;
        }

        public IDictionary<string, string> GetUriQuery()
        {
            return _uriQuery;
        }

        public void ProcessResponse(BaseResponse response)
        {
            // A missing handler makes the response or error a no-op.
            if (_onResponse != null)
            {
                _onResponse(response);
            }
        }

        public void ProcessError(string error)
        {
            if (_onError != null)
            {
                _onError(error);
            }
        }
    }
}
