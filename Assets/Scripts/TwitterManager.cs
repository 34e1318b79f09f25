/*
 * A Unity component that declares no fields or methods, so attaching it adds only MonoBehaviour's
 * base behaviour.
 */
using UnityEngine;

public class TwitterManager : MonoBehaviour
{
}
