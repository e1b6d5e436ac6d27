/*
 * Keeps the purchase state of three shop categories (helmets, shields and catapults) in int
 * arrays, one slot per item, each mirrored from a PlayerPrefs key made of a category prefix plus
 * the slot index. CheckSaves loads every array from PlayerPrefs and creates a 0 entry for any
 * missing key, except that catapult slot 0 gets a starting value instead. The Get methods read the
 * arrays and the Buy methods change only the arrays. Awake publishes the component through the
 * static instance, and the arrays must already be sized before CheckSaves runs, because their
 * lengths decide how many keys are read.
 */
using UnityEngine;

namespace Logic
{
    public class ShopDataLoader : MonoBehaviour
    {
        public static ShopDataLoader instance;

        /// <summary>
        /// Keys are built as prefix plus index, so helmet slot 2 is stored under "helmets_2".
        /// </summary>
        public string helmetSaveString = "helmets_";
        public string catapultSaveString = "catapult_";
        public string shieldSaveString = "shield_";

        /// <summary>
        /// In all three arrays, 0 means not bought. Helmets and shields become 1 when bought, while
        /// a catapult slot holds a count that grows with each purchase.
        /// </summary>
        public int[] shieldBuyState;
        public int[] helmetsBuyState;
        public int[] catapultBuyState;

        void Awake()
        {
            instance = this;
        }

        public void CheckSaves(bool isClearGame)
        {
            CheckHelmetSaves();
            CheckShieldSaves();
            CheckCatapultSaves(isClearGame);
        }

        public void CheckHelmetSaves()
        {
            // A missing key is written as 0 at once, so later loads read the stored value instead
            // of creating it again.
            for(int i = 0; i < helmetsBuyState.Length; i++)
            {
                if(!PlayerPrefs.HasKey(helmetSaveString+i.ToString()))
                {
                    PlayerPrefs.SetInt(helmetSaveString + i.ToString(), 0);
                    helmetsBuyState[i] = 0;
                }
                else
                {
                    helmetsBuyState[i] = PlayerPrefs.GetInt(helmetSaveString + i.ToString());
                }
            }
        }

        /// <summary>
        /// The index is not range-checked, so an index outside the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public int GetHelmetState(int index)
        {
            return helmetsBuyState[index];
        }

        public void BuyHelmet(int index)
        {
            helmetsBuyState[index] = 1;
        }

        public void CheckShieldSaves()
        {
            for (int i = 0; i < shieldBuyState.Length; i++)
            {
                if (!PlayerPrefs.HasKey(shieldSaveString + i.ToString()))
                {
                    PlayerPrefs.SetInt(shieldSaveString + i.ToString(), 0);
                    shieldBuyState[i] = 0;
                }
                else
                {
                    shieldBuyState[i] = PlayerPrefs.GetInt(shieldSaveString + i.ToString());
                }
            }
        }

        public int GetShieldState(int index)
        {
            return shieldBuyState[index];
        }

        public void BuyShield(int index)
        {
            shieldBuyState[index] = 1;
        }

        public void CheckCatapultSaves(bool isClearGame)
        {
            for (int i = 0; i < catapultBuyState.Length; i++)
            {
                if (!PlayerPrefs.HasKey(catapultSaveString + i.ToString()))
                {
                    // Any catapult slot other than 0 with no saved key starts as not bought.
                    if (i > 0)
                    {
                        PlayerPrefs.SetInt(catapultSaveString + i.ToString(), 0);
                        catapultBuyState[i] = 0;
                    }
                    else
                    {
                        // Slot 0 with no saved key is treated as already owned. With isClearGame
                        // it is stored as 1. Otherwise InitController's catapultLevel is raised
                        // and saved both under "CatapultLevel" and as slot 0's value, so a level
                        // of 2 becomes 3 and slot 0 stores 3.
                        if (isClearGame)
                        {
                            PlayerPrefs.SetInt(catapultSaveString + i.ToString(), 1);
                            catapultBuyState[i] = 1;
                        }
                        else
                        {
                            InitController.instance.catapultLevel++;
                            PlayerPrefs.SetInt("CatapultLevel", InitController.instance.catapultLevel);
                            PlayerPrefs.SetInt(catapultSaveString + i.ToString(), InitController.instance.catapultLevel);
                            catapultBuyState[i] = InitController.instance.catapultLevel;
                        }
                    }
                }
                else
                {
                    catapultBuyState[i] = PlayerPrefs.GetInt(catapultSaveString + i.ToString());
                }
            }
        }

        public int GetCatapultState(int index)
        {
            return catapultBuyState[index];
        }

        public void BuyCatapult(int index)
        {
            // This increments rather than setting 1, so a catapult slot counts purchases, for
            // example 1 becomes 2.
            catapultBuyState[index]++;
        }
    }
}
