/*
 * Runs a two-player Google Play Games real-time room. Start reads the stored "multiplayeroyunmu"
 * mode and activates the Play Games platform only for mode 2. CreateQuickGame and
 * CreateWithInvitationScreen register a new listener and request a match. The platform then drives
 * the RealTimeMultiplayerListener callbacks, which show the waiting room, start the race through
 * UIManagerMenu, or handle a departure according to the stored mode. Position messages are
 * "c"-separated text that sendmesseage builds and OnRealTimeMessageReceived parses into
 * velocitytest.multiplayerarabadeger. The static flags showingWaitingRoom and setuprogrestemi are
 * shared by all instances and are reset whenever the room is left.
 */
using System.Text;
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using System;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;
using Firebase.Analytics;


using System.Xml.Serialization;

public class multiplayer : MonoBehaviour, RealTimeMultiplayerListener
{
    bool pauseislemi;
    /// <summary>
    /// Becomes true once room setup reports progress or peers connect. Update reads it so that
    /// Escape cancels only a setup that has actually begun.
    /// </summary>
    static bool setuprogrestemi;
	public  static   bool  multiplayerbasladimi;


	string gelenmesaj = string.Empty;
	string xkonum = string.Empty;
	string zkonum = string.Empty;
    string finishmi = string.Empty;
    string hangiaraba = string.Empty;
    string hangirenk = string.Empty;
    static private multiplayer sInstance = null;
    int multiplayeroyunmu = 2;
    /// <summary>
    /// Static, so it survives the new listener created for each match. It keeps ShowWaitingRoomUI
    /// from opening again on later progress reports.
    /// </summary>
    static bool showingWaitingRoom;
    bool simdi;



    string xkonumgercek;
string zkonumgercek;
string gercekfinishmi;
string gercekhangiaraba;
string gercekhangirenk;

static byte[] bArray;
int kacinciarti;
static Action<bool> girisbitince;


    // Use this for initialization
    void Start()
    {
        // If no mode is stored, or the mode is not 2, the platform is never activated here.
        if (PlayerPrefs.HasKey("multiplayeroyunmu"))
        {
            multiplayeroyunmu = PlayerPrefs.GetInt("multiplayeroyunmu");
            if (multiplayeroyunmu == 0)
            {
                return;
            }

            if (multiplayeroyunmu == 1)
            {
                return;
            }
            else if (multiplayeroyunmu == 2)
            {
                PlayGamesClientConfiguration config = new
                   PlayGamesClientConfiguration.Builder()
                   .Build();
                PlayGamesPlatform.InitializeInstance(config);
                PlayGamesPlatform.Activate();
             
            }
        }
        else
        {
            return;
        }
    }

    public static void CreateQuickGame()
    {
        sInstance = new multiplayer();
        // Asks for exactly one opponent (minimum 1, maximum 1) with variant 0. Room events then go
        // to sInstance.
        PlayGamesPlatform.Instance.RealTime.CreateQuickGame(1, 1, 0, sInstance);
        
    }
    public static void CreateWithInvitationScreen()
    {
        // This local shadows the static field girisbitince, which stays unassigned.
        Action<bool> girisbitince = success =>
        {
            // Without a signed-in player no room can be made, so the menu shows again.
            if (!success)
            {
                UIManagerMenu.Instance.multiplayerkontrol();
                return;
            }
            sInstance = new multiplayer();
            PlayGamesPlatform.Instance.RealTime.CreateQuickGame(1, 1, 0, sInstance);
        };

        // The lambda runs when sign-in finishes, and a room is requested only on success.
        Social.localUser.Authenticate(girisbitince);
    }


    public void OnRoomSetupProgress(float percent)
    {
        setuprogrestemi = true;
        // Setup progress can be reported many times. The flag limits the waiting room UI to one
        // opening until a callback or leave method clears it.
        if (!showingWaitingRoom)
        {
            showingWaitingRoom = true;


            PlayGamesPlatform.Instance.RealTime.ShowWaitingRoomUI();
        }
    }
    public void OnRoomConnected(bool success)
    {
        if (success)
        {
            pauseislemi = false;
            UIManagerMenu.Instance.multiplayerbaslat();
            showingWaitingRoom = false;
        
            // A public static flag that other code can read to see that a match has started.
            multiplayerbasladimi = true;

        }
        else
        {
            showingWaitingRoom = false;
            UIManagerMenu.Instance.multiplayerkontrol();
        }

    }
    public void OnLeftRoom()
    {
        // Stored mode 1 returns to the menu and mode 3 tells velocitytest the opponent left. Any
        // other mode does nothing.
        if (PlayerPrefs.GetInt("multiplayeroyunmu") == 1)
        {
            UIManagerMenu.Instance.multiplayerkontrol();
            showingWaitingRoom = false;
        }
        else if (PlayerPrefs.GetInt("multiplayeroyunmu") == 3)
        {
            velocitytest.Instance.oyuncuayrildi();
        }

    
    }


    public void OnParticipantLeft(Participant participant)
    {
        if (PlayerPrefs.GetInt("multiplayeroyunmu") == 1)
        {
            UIManagerMenu.Instance.multiplayerkontrol();

            // LeaveRoom is called only while the room is still connected.
            if (PlayGamesPlatform.Instance.RealTime.IsRoomConnected())
            {
                PlayGamesPlatform.Instance.RealTime.LeaveRoom();
            }
            showingWaitingRoom = false;
        }
        else if (PlayerPrefs.GetInt("multiplayeroyunmu") == 3)
        {
           
            velocitytest.Instance.oyuncuayrildi();
        }
    }

    public void OnPeersConnected(string[] participantIds)
    {
        setuprogrestemi = true;
    }
    public void OnPeersDisconnected(string[] participantIds)
    {
        if (PlayerPrefs.GetInt("multiplayeroyunmu") == 1)
        {
            UIManagerMenu.Instance.multiplayerkontrol();
            if (PlayGamesPlatform.Instance.RealTime.IsRoomConnected())
            {
                PlayGamesPlatform.Instance.RealTime.LeaveRoom();
            }
            showingWaitingRoom = false;
        }
        else if (PlayerPrefs.GetInt("multiplayeroyunmu") == 3)
        {
            velocitytest.Instance.oyuncuayrildi();
        }
    }
   
	public void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data)
	{

		gelenmesaj = string.Empty;

        // The sender also uses Encoding.Default, so both sides must use the same default encoding.
        gelenmesaj = Encoding.Default.GetString(data);

        // Empty fields are dropped, so an empty field moves later values into its slot. Example:
        // "12.5c3.1c0c07c2" gives x 12.5, z 3.1, finish 0, car 7 and colour 2.
        string[] gelenmesajs = gelenmesaj.Split(new string[] { "c" }, StringSplitOptions.RemoveEmptyEntries);

        float gelenx;
        float gelenz;
        int gelenfinish;
        int gelenaraba;
        int gelenrenk;
        // A message with fewer than five fields, or any field that does not parse, is ignored.
        // Fields after the fifth are not read.
        if (gelenmesajs.Length < 5
            || !float.TryParse(gelenmesajs[0], out gelenx)
            || !float.TryParse(gelenmesajs[1], out gelenz)
            || !int.TryParse(gelenmesajs[2], out gelenfinish)
            || !int.TryParse(gelenmesajs[3], out gelenaraba)
            || !int.TryParse(gelenmesajs[4], out gelenrenk))
        {
            return;
        }

        velocitytest.Instance.multiplayerarabadeger(gelenx, gelenz, gelenfinish, gelenaraba, gelenrenk);

    }


    public static void sendmesseage(string x, string z, string f,string h, string r)
    {
        
        // int.Parse throws if h is not an integer. A car index below 10 gets a leading zero, so
        // "7" is sent as "07" and parses back to 7.
        if (int.Parse(h) < 10)
        {
            // Sent unreliably (false), so a message can be lost.
            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, Encoding.Default.GetBytes(x + "c" + z + "c" + f + "c0" + h + "c" + r));

        }
        else
        {
            PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, Encoding.Default.GetBytes(x + "c" + z + "c" +f + "c" + h + "c" + r));


        }
    }
    /// <summary>
    /// Leaves without touching the menu. Clearing both flags lets the next setup show the waiting
    /// room again.
    /// </summary>
    public static void gameplayleaveroom()
    {
        PlayGamesPlatform.Instance.RealTime.LeaveRoom();
        showingWaitingRoom = false;
        setuprogrestemi = false;
    }
    public static void multiplayercarpi()
    {
        
        UIManagerMenu.Instance.multiplayerkontrol();
        PlayGamesPlatform.Instance.RealTime.LeaveRoom();
        showingWaitingRoom = false;
        setuprogrestemi = false;


    }

    void Update()
    {
        // In mode 2, Escape abandons the room only after setuprogrestemi is set. Before that it
        // does nothing.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (PlayerPrefs.GetInt("multiplayeroyunmu") == 2)
            {
                if (setuprogrestemi)
                {
                    UIManagerMenu.Instance.multiplayerkontrol();
                    PlayGamesPlatform.Instance.RealTime.LeaveRoom();
                    showingWaitingRoom = false;
                    setuprogrestemi = false;

                    return;
                }



            }

        }

    }
}
