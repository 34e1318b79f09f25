/*
 * Declares three unused static counters; every method body here is empty.
 */
using UnityEngine;

public class BootySave : MonoBehaviour
{

    static int numberOfDiams;
    static int HsDist;
    static int HsDiams;

    void Start()
    {
    }

    void Update()
    {
    }

    void LoadData()
    {

    }

}
