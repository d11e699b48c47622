using System;
using System.Reflection;
using System.Text;
using GooglePlayGames;
using GooglePlayGames.BasicApi.Multiplayer;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class oyuntestleri
{
    /// <summary>
    /// Read afresh each time because kur nulls the platform's instance field, so the first access
    /// in a test makes a new platform with an empty room.
    /// </summary>
    static RealTimeClient oda => PlayGamesPlatform.Instance.RealTime;

    // The scene as example/ builds it, after clearing the static state of the scripts and stand-ins.
    static sahne kur(string kayitlimod = null)
    {
        PlayerPrefs.DeleteAll();
        // signInRefused lives on Social, which is outside the reset list below, so it is cleared
        // by hand.
        Social.signInRefused = false;
        // SetValue with null puts each static field, private ones too, back to its default: the
        // instance and the held key become null, activated becomes false and the quality level 0.
        foreach (Type t in new[] { typeof(multiplayer), typeof(PlayGamesPlatform), typeof(QualitySettings), typeof(Input) })
        {
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                f.SetValue(null, null);
            }
        }
        return new sahne(kayitlimod);
    }

    static void komutlar(sahne s, params string[] satirlar)
    {
        foreach (string satir in satirlar)
        {
            Assert.True(s.komut(satir), satir);
        }
    }

    [Fact]
    public void gaz_basiliyken_hiz_tepe_hiza_kadar_artar_ve_araba_yonunde_gider()
    {
        sahne s = kur();
        komutlar(s, "down gaz", "frames 60", "up gaz", "frames 60");
        Assert.Equal(8f, s.arabascript.hiz, 3);
        Assert.Equal(0f, s.araba.transform.position.x, 3);
        // At 60 frames per second speed rises by 8/60 each frame up to 8, and each frame moves by
        // the new speed. The first second therefore covers 8*(1+...+60)/3600 = 4.067 and the
        // coasting second 8 more, all along z because heading 0 gives sin 0 and cos 1.
        Assert.Equal(12.067f, s.araba.transform.position.z, 3);
        // A further 1.5 seconds of gas reach maksimumhiz 20, where Min holds it.
        komutlar(s, "down gaz", "frames 600");
        Assert.Equal(s.arabascript.maksimumhiz, s.arabascript.hiz);
    }

    [Fact]
    public void fren_hizi_dusurur_ama_sifirin_altina_indirmez()
    {
        sahne s = kur();
        komutlar(s, "down gaz", "frames 60", "up gaz", "down fren", "frames 10");
        // The brake takes 24/s, so ten frames remove 4 from 8. The next 60 frames would go below
        // zero, but Max stops speed at 0 and the car then stays put.
        Assert.Equal(4f, s.arabascript.hiz, 3);
        komutlar(s, "frames 60", "up fren");
        Assert.Equal(0f, s.arabascript.hiz);
        float z = s.araba.transform.position.z;
        komutlar(s, "frames 10");
        Assert.Equal(z, s.araba.transform.position.z);
    }

    [Fact]
    public void sol_ve_sag_basiliyken_yonu_cevirir()
    {
        sahne s = kur();
        komutlar(s, "down sol", "frames 30", "up sol", "frames 10");
        // Turning left runs at -90 deg/s, so 30 frames give -45, which Rotate wraps to 315; sixty
        // frames to the right then add 90, giving 405, which wraps to 45.
        Assert.Equal(315f, s.araba.transform.eulerAngles.y, 2);
        komutlar(s, "down sag", "frames 60", "up sag", "down gaz", "frames 60");
        Assert.Equal(45f, s.araba.transform.eulerAngles.y, 2);
        // At heading 45 sin equals cos, so x equals z; one second of gas covers 4.067, which puts
        // x near 2.88.
        Assert.Equal(s.araba.transform.position.x, s.araba.transform.position.z, 3);
        Assert.True(s.araba.transform.position.x > 2f);
    }

    [Fact]
    public void nos_basiliyken_tepe_hizin_ustune_cikar()
    {
        sahne s = kur();
        komutlar(s, "down gaz", "frames 600", "down nos", "frames 30", "up nos", "frames 30");
        // Boost adds 16/s on top of gas, so half a second takes 20 to 28. After release gas adds
        // nothing because 28 is already past maksimumhiz. A further second would reach 44 but is
        // capped at noshiz 30.
        Assert.Equal(28f, s.arabascript.hiz, 3);
        komutlar(s, "down nos", "frames 60");
        Assert.Equal(s.arabascript.noshiz, s.arabascript.hiz);
    }

    [Fact]
    public void korna_basiliyken_calar()
    {
        sahne s = kur();
        komutlar(s, "down korna");
        Assert.True(s.arabascript.korna.isPlaying);
        komutlar(s, "up korna");
        Assert.False(s.arabascript.korna.isPlaying);
    }

    [Fact]
    public void ruzgar_tirbunleri_her_karede_1_5_derece_doner()
    {
        sahne s = kur();
        komutlar(s, "frames 2");
        foreach (GameObject t in s.turbinler)
        {
            Assert.Equal(3f, t.transform.eulerAngles.z, 3);
        }
    }

    [Fact]
    public void kalite_seviyesi_1_olur()
    {
        kur();
        // kur resets the level to 0, so the 1 has to come from the scene's own Awake or Start.
        Assert.Equal(1, QualitySettings.GetQualityLevel());
    }

    [Theory]
    [InlineData(null, false)]
    [InlineData("0", false)]
    [InlineData("1", false)]
    [InlineData("2", true)]
    [InlineData("3", false)]
    public void play_games_yalnizca_kayitli_mod_2_ile_acilir(string kayitlimod, bool acik)
    {
        // kur clears activated, so only a startup with saved mode 2 is expected to turn it on;
        // null leaves the key unset.
        kur(kayitlimod);
        Assert.Equal(acik, PlayGamesPlatform.activated);
    }

    // The invitation screen signs in first, then asks the same room as the quick game.
    [Theory]
    [InlineData("quickgame")]
    [InlineData("invite")]
    public void hizli_oyun_ve_davet_ekrani_bir_rakiplik_oda_ister(string dugme)
    {
        sahne s = kur("2");
        komutlar(s, dugme);
        Assert.IsType<multiplayer>(oda.listener);
        Assert.Equal((1, 1, 0), (oda.minOpponents, oda.maxOpponents, oda.variant));
    }

    [Fact]
    public void davet_ekraninda_giris_olmazsa_oda_istenmez_ve_menu_doner()
    {
        sahne s = kur("2");
        // Set after kur, which clears it. The room should keep its null listener, and the menu
        // that invite hid should be shown again.
        Social.signInRefused = true;
        komutlar(s, "invite");
        Assert.Null(oda.listener);
        Assert.True(s.menu.activeSelf);
    }

    [Fact]
    public void bekleme_odasi_bir_kez_acilir_ve_oda_baglaninca_yaris_baslar()
    {
        sahne s = kur("2");
        // Three progress callbacks still show the waiting room once. Connecting then leaves mode 3
        // and the menu hidden, which are the values UIManagerMenu.multiplayerbaslat sets.
        komutlar(s, "quickgame", "progress 10", "progress 50", "progress 90");
        Assert.Equal(1, oda.waitingRoomShown);
        komutlar(s, "connected");
        Assert.True(multiplayer.multiplayerbasladimi);
        Assert.Equal(3, PlayerPrefs.GetInt("multiplayeroyunmu"));
        Assert.False(s.menu.activeSelf);
    }

    [Fact]
    public void oda_kurulamazsa_menu_doner_ve_sonraki_oda_bekleme_odasini_yine_acar()
    {
        sahne s = kur("2");
        komutlar(s, "quickgame", "progress 10", "failed");
        Assert.True(s.menu.activeSelf);
        Assert.False(multiplayer.multiplayerbasladimi);
        // A count of 2 shows the waiting room is shown again after a failed room.
        komutlar(s, "quickgame", "progress 10");
        Assert.Equal(2, oda.waitingRoomShown);
    }

    [Fact]
    public void escape_yalnizca_mod_2de_kurulum_surerken_ve_carpi_her_zaman_odadan_cikar()
    {
        sahne s = kur("2");
        // Escape right after quickgame, before any progress, leaves nothing; after a progress
        // callback in mode 2 it leaves the room and brings the menu back.
        komutlar(s, "quickgame", "escape");
        Assert.False(oda.left);
        komutlar(s, "progress 10", "escape");
        Assert.True(oda.left);
        Assert.True(s.menu.activeSelf);

        PlayerPrefs.SetInt("multiplayeroyunmu", 1);
        // CreateQuickGame clears left, so left staying false here shows that mode 1 ignores
        // escape, while close leaves in either mode.
        komutlar(s, "quickgame", "progress 10", "escape");
        Assert.False(oda.left);
        Assert.False(s.menu.activeSelf);
        komutlar(s, "close");
        Assert.True(oda.left);
        Assert.True(s.menu.activeSelf);
    }

    [Fact]
    public void macta_gonderilen_konum_rakibin_yerine_arabasina_ve_rengine_doner()
    {
        sahne s = kur("1");
        s.arabascript.hangiaraba = 7;
        s.arabascript.hangirenk = 2;
        // Gas and a right turn for half a second move the car off both axes, so the echoed
        // position tests x and z separately.
        komutlar(s, "quickgame", "connected", "down gaz", "down sag", "frames 30");
        string paket = Encoding.Default.GetString(oda.lastSent);
        // Fields run x, z, finish, car and colour, joined by c: finish 0, car 7 sent as 07, and
        // colour 2.
        Assert.EndsWith("c0c07c2", paket);
        oda.listener.OnRealTimeMessageReceived(false, "rakip", oda.lastSent);
        Assert.Equal(s.araba.transform.position.x, s.rakip.transform.position.x);
        Assert.Equal(s.araba.transform.position.z, s.rakip.transform.position.z);
        Assert.Equal((7, 2, 0), (s.arabascript.rakiphangiaraba, s.arabascript.rakiphangirenk, s.arabascript.rakipfinishmi));

        // Past the finish line the flag is 1; car indices from 10 up are sent as they are.
        s.arabascript.finishmesafesi = 0f;
        s.arabascript.hangiaraba = 12;
        komutlar(s, "frames 1");
        Assert.EndsWith("c1c12c2", Encoding.Default.GetString(oda.lastSent));

        // Short or malformed packets are dropped.
        komutlar(s, "receive 5c6c1c03", "receive 5cxc1c03c4", "receive 5c6c1c3.5c4");
        Assert.Equal((7, 2, 0), (s.arabascript.rakiphangiaraba, s.arabascript.rakiphangirenk, s.arabascript.rakipfinishmi));
        // A negative x is accepted, and car 03 reads as 3.
        komutlar(s, "receive -5c6c1c03c4");
        Assert.Equal((-5f, 6f), (s.rakip.transform.position.x, s.rakip.transform.position.z));
        Assert.Equal((3, 4, 1), (s.arabascript.rakiphangiaraba, s.arabascript.rakiphangirenk, s.arabascript.rakipfinishmi));
    }

    [Fact]
    public void multiplayergameplay_arti_ile_ayrilmis_paketleri_gidip_doner()
    {
        sahne s = kur();
        multiplayergameplay alici = new multiplayergameplay();
        multiplayergameplay.sendmesseage("4.5", "-6", "1", "3", "5");
        // This sender joins the same five fields with + and encodes them as UTF-8, padding car 3
        // to 03.
        Assert.Equal("4.5+-6+1+03+5", Encoding.UTF8.GetString(oda.lastSent));
        alici.OnRealTimeMessageReceived(false, "rakip", oda.lastSent);
        Assert.Equal((4.5f, -6f), (s.rakip.transform.position.x, s.rakip.transform.position.z));
        Assert.Equal((3, 5, 1), (s.arabascript.rakiphangiaraba, s.arabascript.rakiphangirenk, s.arabascript.rakipfinishmi));

        // An empty field stays in place and drops the packet.
        alici.OnRealTimeMessageReceived(false, "rakip", Encoding.UTF8.GetBytes("1++0+04+2"));
        Assert.Equal(3, s.arabascript.rakiphangiaraba);
    }

    [Theory]
    [InlineData("peersleft", true)]
    [InlineData("participantleft", true)]
    [InlineData("leftroom", false)]
    public void rakip_ayrilinca_menude_menu_doner_yarista_mac_biter(string olay, bool odadancikar)
    {
        // oda.connected is set directly, without OnRoomConnected, so the event arrives while still
        // in the menu. Only a peer or participant leaving is expected to leave the room, since
        // CreateQuickGame cleared left.
        sahne s = kur("1");
        komutlar(s, "quickgame");
        oda.connected = true;
        komutlar(s, olay);
        Assert.True(s.menu.activeSelf);
        Assert.Equal(odadancikar, oda.left);

        // In a race each of the three events should leave the room and end the match; lastSent
        // staying null shows that nothing was sent, even in the frame after the event.
        komutlar(s, "quickgame", "connected", olay, "frames 1");
        Assert.True(oda.left);
        Assert.False(multiplayer.multiplayerbasladimi);
        Assert.Null(oda.lastSent);
    }
}
