using UnityEngine;

public class qualitytestdeneme : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

        // Index into the project's quality list, so the level it picks depends on that list's
        // order.
        QualitySettings.SetQualityLevel(1);

    }



    // Update is called once per frame
    void Update()
    {

    }
}
