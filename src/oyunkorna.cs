/*
 * Forwards touches to velocitytest.arabakornaplay on surucu, passing true on pointer down and
 * false on pointer up, so the input stays active only while the element is held.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class oyunkorna : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{
    bool pressing;
    public GameObject surucu;
    velocitytest mainscript;

    void Awake()
    {
        mainscript = surucu.GetComponent<velocitytest>();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        pressing = true;
        mainscript.arabakornaplay(pressing);
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        pressing = false;
        mainscript.arabakornaplay(pressing);
    }
}
