/*
 * Component exposing one inspector-assigned GameObject, activeSprite, and no behaviour.
 */
using UnityEngine;

public class AutoMovementToggleBtn : MonoBehaviour
{
    public GameObject activeSprite;
}
