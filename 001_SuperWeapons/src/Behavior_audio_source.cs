/*
 * Declares three enums: what an audio source should do, which Unity callback triggers that action,
 * and where the clip comes from.
 */
using UnityEngine;

public enum AudioSourceAction
{
    /// <summary>
    /// None = 0 is the value an unset field of this type holds.
    /// </summary>
    None = 0,
    Play = 1,
    PlayLoop = 2,
    PlayCapped = 3,
    Stop = 4,
}

public enum AudioSourceStandardEvent
{
    OnStart=0,
    OnVisible=1,
    OnInvisible =2,
    OnCollisionEnter = 3,
    OnCollisionExit = 4,
    OnTriggerEnter =5,
    OnTriggerExit =6,
    OnMouseEnter =7,
    OnMouseClick =8,
    OnEnable =9,
    OnDisable =10,
    OnCollisionEnter2D = 11,
    OnCollisionExit2D = 12,
    OnTriggerEnter2D = 13,
    OnTriggerExit2D = 14,
    OnParticleCollision = 15,
}

public enum ClipType
{
	AudioClip,ClipFromSoundManager,ClipFromGroup,
}
