using UnityEngine;

namespace Logic
{
    /// <summary>
    /// Plays the button and purchase clips that the scene sets on its audio source.
    /// </summary>
    public class SoundMgr : MonoBehaviour
    {
        public static SoundMgr instance;

        public AudioSource audioSource;
        public AudioClip buttonClip;
        public AudioClip purchaseClip;

        void Awake()
        {
            instance = this;
        }

        public void ButtonPress()
        {
            audioSource.PlayOneShot(buttonClip);
        }

        public void PurchaseSound()
        {
            audioSource.PlayOneShot(purchaseClip);
        }
    }
}
