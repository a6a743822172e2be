/*
 * An empty component with no fields or behaviour, so attaching it changes nothing.
 */
using UnityEngine;

public class MobileDisableAutoSwitchControls : MonoBehaviour
{
}
