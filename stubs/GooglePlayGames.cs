// Stand-in for the Play Games service (platform and real-time rooms), which can't be reached here.
// It keeps what the game asks of it and answers nothing by itself: it invents no opponent, and
// the host (example/ or a test) plays the service and the other player by calling the listener
// that the room keeps.
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.Multiplayer;

namespace GooglePlayGames
{
    public class PlayGamesPlatform
    {
        static PlayGamesPlatform instance;
        public static bool activated;

        public static PlayGamesPlatform Instance => instance ?? (instance = new PlayGamesPlatform());

        public RealTimeClient RealTime { get; } = new RealTimeClient();

        public static void InitializeInstance(PlayGamesClientConfiguration configuration) { instance = new PlayGamesPlatform(); }

        public static PlayGamesPlatform Activate()
        {
            activated = true;
            return Instance;
        }
    }
}

namespace GooglePlayGames.BasicApi
{
    public class PlayGamesClientConfiguration
    {
        public class Builder
        {
            public PlayGamesClientConfiguration Build() => new PlayGamesClientConfiguration();
        }
    }
}

namespace GooglePlayGames.BasicApi.Multiplayer
{
    public class Participant { }

    public interface RealTimeMultiplayerListener
    {
        void OnRoomSetupProgress(float percent);
        void OnRoomConnected(bool success);
        void OnLeftRoom();
        void OnParticipantLeft(Participant participant);
        void OnPeersConnected(string[] participantIds);
        void OnPeersDisconnected(string[] participantIds);
        void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data);
    }

    // The room the game asked for: whoever plays the service sets connected and calls listener.
    public class RealTimeClient
    {
        public RealTimeMultiplayerListener listener;
        public int minOpponents, maxOpponents, variant;
        public bool connected, left;
        public int waitingRoomShown;
        public byte[] lastSent;

        public void CreateQuickGame(int minOpponents, int maxOpponents, int variant, RealTimeMultiplayerListener listener)
        {
            this.minOpponents = minOpponents;
            this.maxOpponents = maxOpponents;
            this.variant = variant;
            this.listener = listener;
            connected = false;
            left = false;
        }

        public void ShowWaitingRoomUI() { waitingRoomShown++; }

        public bool IsRoomConnected() => connected;

        public void LeaveRoom()
        {
            connected = false;
            left = true;
        }

        public void SendMessageToAll(bool reliable, byte[] data) { lastSent = data; }
    }
}
