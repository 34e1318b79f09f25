/*
 * Three static counters go unused; both method bodies here are empty.
 */
using UnityEngine;

public class GamePlaySave : MonoBehaviour
{

    static int numberOfDiams;
    static int HsDist;
    static int HsDiams;

    void Start()
    {
    }

    void LoadData()
    {

    }
}
