/*
 * Plays click or purchase sounds through SoundMgr.instance for UI button events.
 */
using UnityEngine;
using Logic;

namespace View
{
    class ButtonSound : MonoBehaviour
    {
        public void OnClick()
        {
            SoundMgr.instance.ButtonPress();
        }

        /// <summary>
        /// A true isSelect plays the button-press sound, and false plays the purchase sound.
        /// </summary>
        public void BuyClick(bool isSelect)
        {
            if(isSelect)
            {
                SoundMgr.instance.ButtonPress();
            }
            else
            {
                SoundMgr.instance.PurchaseSound();
            }
        }

        public void UpgradeClick()
        {
            SoundMgr.instance.PurchaseSound();
        }
    }
}
