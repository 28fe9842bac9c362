// Stand-in for the namespaces GooglePlayGames.BasicApi and GooglePlayGames.BasicApi.SavedGame, which
// MainManager.Startup.cs names in using lines and calls nothing from; a namespace exists only with a type in it.
namespace GooglePlayGames.BasicApi {
	static class Namespace {
	}
}

namespace GooglePlayGames.BasicApi.SavedGame {
	static class Namespace {
	}
}
