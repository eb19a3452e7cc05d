/*
 * Plays the Sound_Gesture_ShouShiBoss effect through SoundManager whenever PlayBossSound is
 * invoked.
 */
using UnityEngine;

public class GestureAnimatorCallback : MonoBehaviour
{
    private void PlayBossSound()
    {
        SoundManager.PlayerSoundEffect(Enum_SoundEffect.Sound_Gesture_ShouShiBoss);
    }
}
