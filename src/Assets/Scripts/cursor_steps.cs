/*
 * Empty component with no fields or behaviour, so attaching it changes nothing.
 */
using UnityEngine;

[System.Serializable]
public class cursor_steps : MonoBehaviour
{
}
