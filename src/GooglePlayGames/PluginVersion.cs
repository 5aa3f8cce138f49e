/*
 * Holds the plugin version as both a display string and an integer.
 */
namespace GooglePlayGames {
     public class PluginVersion {
          public const string VersionString = "0.8.00";
          public const int VersionInt = 0x0800;
     }
}
