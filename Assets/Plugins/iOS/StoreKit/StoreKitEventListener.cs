/*
 * A Unity component holding one GameObject reference, which Unity serializes and shows in the
 * Inspector.
 */
using UnityEngine;

public class StoreKitEventListener : MonoBehaviour
{
    public GameObject Loca;
}
