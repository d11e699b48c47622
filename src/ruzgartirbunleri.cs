/*
 * Each frame, LateUpdate turns every object in ruzgartirbun by 1.5 degrees around its own forward
 * axis, so the spin speed follows the frame rate.
 */
using UnityEngine;
using UnityEngine.UI;

public class ruzgartirbunleri : MonoBehaviour
{

    public GameObject[] ruzgartirbun;

    // Use this for initialization
    void Start()
    {


    }
	void LateUpdate () {
        for(int i=0; i< ruzgartirbun.Length; i++)
        {
                    ruzgartirbun[i].transform.Rotate(Vector3.forward, 1.5f, Space.Self);
        }

	}
}
