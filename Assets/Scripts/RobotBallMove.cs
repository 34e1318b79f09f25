/*
 * MonoBehaviour with no fields or methods, so attaching it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public class RobotBallMove : MonoBehaviour
{
}
