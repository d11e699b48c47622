using UnityEngine;

/// <summary>
/// The player's car. The six buttons send their presses here and Update turns them into speed,
/// heading and place each frame. In a match it sends its place to the rival every frame, and
/// multiplayer hands the rival's packets to multiplayerarabadeger.
/// </summary>
public class velocitytest : MonoBehaviour
{
    public static velocitytest Instance;

    public AudioSource korna;
    public GameObject rakiparaba;
    public float maksimumhiz = 20f;
    public float noshiz = 30f;
    public float ivme = 8f;
    public float nosivme = 16f;
    public float frenivme = 24f;
    public float donushizi = 90f;
    // How far the car goes from the start to cross the finish line.
    public float finishmesafesi = 1000f;
    public int hangiaraba;
    public int hangirenk;

    public float hiz;
    public float gidilenyol;
    public int rakiphangiaraba;
    public int rakiphangirenk;
    public int rakipfinishmi;

    bool gaz;
    bool fren;
    bool nos;
    bool sol;
    bool sag;

    void Awake()
    {
        Instance = this;
    }

    public void hizdugmesipress(bool basili)
    {
        gaz = basili;
    }

    public void frendugmesipress(bool basili)
    {
        fren = basili;
    }

    public void nosdugmesipress(bool basili)
    {
        nos = basili;
    }

    public void solabas(bool basili)
    {
        sol = basili;
    }

    public void sagabas(bool basili)
    {
        sag = basili;
    }

    public void arabakornaplay(bool basili)
    {
        if (basili)
        {
            korna.Play();
        }
        else
        {
            korna.Stop();
        }
    }

    void Update()
    {
        float dt = Time.deltaTime;
        if (gaz && hiz < maksimumhiz)
        {
            hiz = Mathf.Min(hiz + ivme * dt, maksimumhiz);
        }
        // Boost goes past the top speed while it is held.
        if (nos && hiz < noshiz)
        {
            hiz = Mathf.Min(hiz + nosivme * dt, noshiz);
        }
        if (fren)
        {
            hiz = Mathf.Max(hiz - frenivme * dt, 0f);
        }
        if (sol)
        {
            transform.Rotate(Vector3.up, -donushizi * dt, Space.Self);
        }
        if (sag)
        {
            transform.Rotate(Vector3.up, donushizi * dt, Space.Self);
        }

        float yon = transform.eulerAngles.y * Mathf.Deg2Rad;
        transform.position = transform.position + new Vector3(Mathf.Sin(yon), 0f, Mathf.Cos(yon)) * (hiz * dt);
        gidilenyol = gidilenyol + hiz * dt;

        if (multiplayer.multiplayerbasladimi)
        {
            multiplayer.sendmesseage(transform.position.x.ToString(), transform.position.z.ToString(),
                gidilenyol >= finishmesafesi ? "1" : "0", hangiaraba.ToString(), hangirenk.ToString());
        }
    }

    public void multiplayerarabadeger(float x, float z, int finish, int araba, int renk)
    {
        rakiparaba.transform.position = new Vector3(x, rakiparaba.transform.position.y, z);
        rakipfinishmi = finish;
        rakiphangiaraba = araba;
        rakiphangirenk = renk;
    }

    // The rival left the race: leave the room and end the match, so nothing more is sent.
    public void oyuncuayrildi()
    {
        multiplayer.gameplayleaveroom();
        multiplayer.multiplayerbasladimi = false;
    }
}
