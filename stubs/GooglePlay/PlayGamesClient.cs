// Stand-in for the Play Games plug-in's client types that src/GooglePlayGames hands out; no service behind them.
namespace GooglePlayGames.BasicApi
{
	public interface IPlayGamesClient { }
}

namespace GooglePlayGames.Android
{
	public class AndroidClient : GooglePlayGames.BasicApi.IPlayGamesClient { }
}
