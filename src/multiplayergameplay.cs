/*
 * Handles only in-game position messages over a Play Games real-time room. Every room callback is
 * left empty. Each message has five "+"-separated UTF-8 text fields. sendmesseage builds these
 * messages, and OnRealTimeMessageReceived splits them character by character and passes the parsed
 * numbers to velocitytest.multiplayerarabadeger. The format differs from the "c"-separated one in
 * multiplayer, so both players must send and receive through this same class.
 */
using System.Text;
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine.SocialPlatforms;


using System.Xml.Serialization;
public class multiplayergameplay : MonoBehaviour, RealTimeMultiplayerListener
{
    string gelenmesaj = string.Empty;
    string xkonum = string.Empty;
    string zkonum = string.Empty;
    string finishmi = string.Empty;
    string hangiaraba = string.Empty;
    string hangirenk = string.Empty;

    static private multiplayergameplay sInstance = null;

   
    string xkonumgercek;
    string zkonumgercek;
    string gercekfinishmi;
    string gercekhangiaraba;
    string gercekhangirenk;

    /// <summary>
    /// Static buffer holding the bytes of the last message sent.
    /// </summary>
    static byte[] bArray;
    int kacinciarti;


    // Use this for initialization
    void Start()
    {

    }


    public void OnRoomSetupProgress(float percent)
    {
    }


    public void OnRoomConnected(bool success)
    {
       
    }
    public void OnLeftRoom()
    {

      
    }


    public void OnParticipantLeft(Participant participant)
    {

      
    }

    public void OnPeersConnected(string[] participantIds)
    {
    }


    public void OnPeersDisconnected(string[] participantIds)
    {
       
    }
    public void OnRealTimeMessageReceived(bool isReliable, string senderId, byte[] data)
    {
        gelenmesaj = Encoding.UTF8.GetString(data);
        // The field strings are cleared for each message so that values from the previous message
        // do not carry over.
        xkonum = string.Empty;
        zkonum = string.Empty;
        finishmi = string.Empty;
        hangiaraba = string.Empty;
        hangirenk = string.Empty;


        kacinciarti = 0;
        // Each "+" moves to the next field, and characters after the fifth field are skipped.
        // Example: "12.5+3.1+0+07+2" fills x "12.5", z "3.1", finish "0", car "07" and colour "2".
        for (int i = 0; i < gelenmesaj.Length; i++)
        {
            if (gelenmesaj.Substring(i, 1) != "+")
            {
                if (kacinciarti == 0)
                {
                    xkonum = xkonum + gelenmesaj.Substring(i, 1);
                }
                else if (kacinciarti == 1)
                {
                    zkonum = zkonum + gelenmesaj.Substring(i, 1);
                }
                else if (kacinciarti == 2)
                {
                    finishmi = finishmi + gelenmesaj.Substring(i, 1);
                }
                else if (kacinciarti == 3)
                {
                    hangiaraba = hangiaraba + gelenmesaj.Substring(i, 1);
                }

                else if (kacinciarti == 4)
                {
                    hangirenk = hangirenk + gelenmesaj.Substring(i, 1);
                }
            }
            else
            {
                kacinciarti = kacinciarti + 1;
            }
        }

        // Keeps the raw strings of the last message that was split.
        xkonumgercek = xkonum;
        zkonumgercek = zkonum;
        gercekfinishmi = finishmi;
        gercekhangiaraba = hangiaraba;
        gercekhangirenk = hangirenk;

        float gelenx;
        float gelenz;
        int gelenfinish;
        int gelenaraba;
        int gelenrenk;
        // If any field is empty or not a number, the message is dropped.
        if (!float.TryParse(xkonumgercek, out gelenx)
            || !float.TryParse(zkonumgercek, out gelenz)
            || !int.TryParse(gercekfinishmi, out gelenfinish)
            || !int.TryParse(gercekhangiaraba, out gelenaraba)
            || !int.TryParse(gercekhangirenk, out gelenrenk))
        {
            return;
        }

        velocitytest.Instance.multiplayerarabadeger(gelenx, gelenz, gelenfinish, gelenaraba, gelenrenk);

    }


    public static void sendmesseage(string x, string z, string f, string h, string r)
    {


        // int.Parse throws on a non-integer h. Indexes below 10 are padded with a leading zero, so
        // "7" is sent as "07".
        if (int.Parse(h) < 10)
        {
            bArray = Encoding.UTF8.GetBytes(x + "+" + z + "+" + f + "+0" + h + "+" + r);
        }
        else
        {
            bArray = Encoding.UTF8.GetBytes(x + "+" + z + "+" + f + "+" + h + "+" + r);
        }

        // Sent unreliably (false), so a message can be lost.
        PlayGamesPlatform.Instance.RealTime.SendMessageToAll(false, bArray);

    }


    void Update()
    {

    }
}
