/*
 * A Unity component that declares no members of its own, so it adds only base MonoBehaviour
 * behaviour.
 */
using UnityEngine;

public class TwitterEventListener : MonoBehaviour
{
}
