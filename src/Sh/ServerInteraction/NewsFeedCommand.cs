/*
 * Sends a news feed request to the server and passes each reply's items to the session news feed:
 * state responses go to InitWithRange and change responses to AddRange, both read from the same
 * NewsFeedResponse extension.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Sh.ServerInteraction
{
    public static class NewsFeedCommand
    {
        public static void Send()
        {
            EmptyGameRequest req = new EmptyGameRequest(BaseRequest.Types.Type.GET_NEWS_FEED);
            ServerConnector.Instance.Send(req);
        }
        
        public static void ProcessState(BaseResponse response)
        {
            var message = response.GetExtension(NewsFeedResponse.Cmd);
            Main.Instance.Session.NewsFeed.InitWithRange(message.ItemsList);
        }
        
        public static void ProcessChanges(BaseResponse response)
        {
            var message = response.GetExtension(NewsFeedResponse.Cmd);
            Main.Instance.Session.NewsFeed.AddRange(message.ItemsList);
        }
    }
}
