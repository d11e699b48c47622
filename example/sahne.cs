// Plays Unity's part, and the Play Games service's: builds the scene in code as Unity would load
// it, runs frames, and turns typed commands into touches, keys, the menu's buttons and the room
// service's callbacks. Start: dotnet run --project example -- [saved multiplayeroyunmu]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;
using UnityEngine.EventSystems;

public class sahne
{
    /// <summary>
    /// Main prints this after any line komut rejects; the names after down and up are GameObjects
    /// built in the constructor.
    /// </summary>
    const string komutlar = "commands: down NAME, up NAME (NAME: gaz fren sol sag nos korna), frames N, escape, "
        + "quickgame, invite, close, progress P, connected, failed, peersleft, participantleft, leftroom, receive TEXT";

    public readonly GameObject araba = new GameObject("araba");
    public readonly GameObject rakip = new GameObject("rakip");
    public readonly GameObject menu = new GameObject("menu");
    /// <summary>
    /// rakip, menu and the turbines are never put in nesneler, so they receive no Awake, Start or
    /// Update of their own.
    /// </summary>
    public readonly GameObject[] turbinler = { new GameObject("turbin1"), new GameObject("turbin2"), new GameObject("turbin3") };
    public readonly velocitytest arabascript;
    /// <summary>
    /// Objects that receive the engine messages, in the order they were added. The car comes first,
    /// so its Update runs before the buttons' and the room script's in each frame.
    /// </summary>
    readonly List<GameObject> nesneler = new List<GameObject>();

    public sahne(string kayitlimod)
    {
        // The saved mode is written before Awake and Start, so scripts that read it at startup see
        // it; a non-numeric argument makes int.Parse throw. With no argument the key stays unset,
        // which durum shows as mode=none.
        if (kayitlimod != null)
        {
            PlayerPrefs.SetInt("multiplayeroyunmu", int.Parse(kayitlimod));
        }
        nesneler.Add(araba);
        arabascript = araba.AddComponent<velocitytest>();
        arabascript.korna = araba.AddComponent<AudioSource>();
        arabascript.rakiparaba = rakip;
        // Each button's surucu is the car, as set in the inspector.
        nesne("gaz").AddComponent<oyungazui>().surucu = araba;
        nesne("fren").AddComponent<oyunfrenui>().surucu = araba;
        nesne("sol").AddComponent<oyunsolui>().surucu = araba;
        nesne("sag").AddComponent<oyunsagui>().surucu = araba;
        nesne("nos").AddComponent<oyunnos>().surucu = araba;
        nesne("korna").AddComponent<oyunkorna>().surucu = araba;
        nesne("ruzgartirbunleri").AddComponent<ruzgartirbunleri>().ruzgartirbun = turbinler;
        nesne("kalite").AddComponent<qualitytestdeneme>();
        nesne("multiplayer").AddComponent<multiplayer>();
        nesne("UIManagerMenu").AddComponent<UIManagerMenu>().menu = menu;
        // Every object gets Awake before any object gets Start, as Unity orders them, so the
        // Instance fields set in Awake exist when a Start looks them up.
        herbirine("Awake");
        herbirine("Start");
    }

    GameObject nesne(string ad)
    {
        GameObject n = new GameObject(ad);
        nesneler.Add(n);
        return n;
    }

    void herbirine(string mesaj)
    {
        foreach (GameObject n in nesneler)
        {
            n.SendMessage(mesaj);
        }
    }

    public void kareler(int kac)
    {
        // Each frame is a fixed 1/60 s, so 60 frames are one second of game time; e.g. gas held at
        // ivme 8 gives speed 8 after frames 60. Every Update in a frame runs before any
        // LateUpdate.
        Time.deltaTime = 1f / 60f;
        for (int i = 0; i < kac; i++)
        {
            herbirine("Update");
            herbirine("LateUpdate");
        }
    }

    // Runs one typed command; false when it is not one of the commands.
    public bool komut(string satir)
    {
        // Splits only at the first space, so receive keeps any spaces in its text; an empty line
        // leaves p[0] empty and falls to default.
        string[] p = satir.Trim().Split(' ', 2);
        string arg = p.Length > 1 ? p[1].Trim() : "";
        RealTimeClient oda = PlayGamesPlatform.Instance.RealTime;
        // The listener is null until a room is asked for, so until then the ?. calls below do
        // nothing, yet the line still counts as known.
        RealTimeMultiplayerListener dinleyici = oda.listener;
        // Only an object of that name with a pointer-down component counts, so down or up with an
        // unknown name, or with a non-button such as araba, finds nothing and is rejected.
        GameObject buton = nesneler.Find(n => n.name == arg && n.GetComponent<IPointerDownHandler>() != null);
        int sayi;
        float yuzde;
        switch (p[0])
        {
            case "down" when buton != null: buton.GetComponent<IPointerDownHandler>().OnPointerDown(new PointerEventData()); break;
            case "up" when buton != null: buton.GetComponent<IPointerUpHandler>().OnPointerUp(new PointerEventData()); break;
            case "frames" when int.TryParse(arg, out sayi): kareler(sayi); break;
            case "escape":
                // Escape is down for exactly one frame and is cleared after it, so GetKeyDown sees
                // it only once.
                Input.keyDownThisFrame = KeyCode.Escape;
                kareler(1);
                Input.keyDownThisFrame = null;
                break;
            // The menu's race buttons also hide the menu while a room is sought, as their OnClick lists would.
            case "quickgame":
                menu.SetActive(false);
                multiplayer.CreateQuickGame();
                break;
            case "invite":
                menu.SetActive(false);
                multiplayer.CreateWithInvitationScreen();
                break;
            case "close": multiplayer.multiplayercarpi(); break;
            // The invariant culture makes progress 0.5 parse the same under any locale; an
            // unparsable value rejects the line.
            case "progress" when float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out yuzde): dinleyici?.OnRoomSetupProgress(yuzde); break;
            case "connected":
            case "failed":
                // The flag is set before the callback, so IsRoomConnected agrees with it inside
                // OnRoomConnected.
                oda.connected = p[0] == "connected";
                dinleyici?.OnRoomConnected(oda.connected);
                break;
            case "peersleft": dinleyici?.OnPeersDisconnected(new[] { "rakip" }); break;
            case "participantleft": dinleyici?.OnParticipantLeft(new Participant()); break;
            case "leftroom": dinleyici?.OnLeftRoom(); break;
            case "receive": dinleyici?.OnRealTimeMessageReceived(false, "rakip", Encoding.Default.GetBytes(arg)); break;
            default: return false;
        }
        return true;
    }

    public string durum()
    {
        RealTimeClient oda = PlayGamesPlatform.Instance.RealTime;
        // Before any room is asked for this reads none; after that it gives min-max opponents and
        // a state in which connected wins over left, e.g. 1-1/waiting right after quickgame.
        string odadurum = oda.listener == null ? "none"
            : oda.minOpponents + "-" + oda.maxOpponents + (oda.connected ? "/connected" : oda.left ? "/left" : "/waiting");
        return string.Format(CultureInfo.InvariantCulture,
            "car x={0:0.00} z={1:0.00} speed={2:0.00} heading={3:0.0} horn={4} | rival x={5:0.00} z={6:0.00} car={7} colour={8} finish={9}"
            + " | mode={10} platform={11} room={12} waitingroom={13} match={14} sent={15} | menu={16} quality={17} turbine={18:0.0}",
            araba.transform.position.x, araba.transform.position.z, arabascript.hiz, araba.transform.eulerAngles.y,
            arabascript.korna.isPlaying ? "on" : "off", rakip.transform.position.x, rakip.transform.position.z,
            arabascript.rakiphangiaraba, arabascript.rakiphangirenk, arabascript.rakipfinishmi,
            PlayerPrefs.HasKey("multiplayeroyunmu") ? PlayerPrefs.GetInt("multiplayeroyunmu").ToString() : "none",
            PlayGamesPlatform.activated ? "on" : "off", odadurum, oda.waitingRoomShown,
            multiplayer.multiplayerbasladimi ? "on" : "off", oda.lastSent == null ? "-" : Encoding.Default.GetString(oda.lastSent),
            menu.activeSelf ? "shown" : "hidden", QualitySettings.GetQualityLevel(), turbinler[0].transform.eulerAngles.z);
    }

    static void Main(string[] args)
    {
        sahne s = new sahne(args.Length > 0 ? args[0] : null);
        Console.WriteLine(s.durum());
        string satir;
        // Reads until end of input, and prints the state after every line, rejected ones included.
        while ((satir = Console.ReadLine()) != null)
        {
            if (!s.komut(satir))
            {
                Console.WriteLine(komutlar);
            }
            Console.WriteLine(s.durum());
        }
    }
}
