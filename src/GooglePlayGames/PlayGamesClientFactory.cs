using UnityEngine;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Android;

namespace GooglePlayGames
{
     // PlayGamesClientFactory returns an implementation of IPlayGamesClient.
     internal class PlayGamesClientFactory
     {
          // PlayGamesClientFactory only has static methods.
          public PlayGamesClientFactory()
          {
          } 

          // GetPlatformPlayGamesClient returns the platform specific implementation of the IPlayGamesClient.
          internal static IPlayGamesClient GetPlatformPlayGamesClient()
          {
               return new AndroidClient();
          }
     }
}
