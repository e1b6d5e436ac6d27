/*
 * Holds a catapult level and type with an integer progress array.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Logic
{
    struct OldSavedData
    {
        public int catapultLevel, catapultType;
        public int[] catapultProgress;
    }
}
