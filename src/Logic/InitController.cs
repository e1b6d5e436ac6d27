using UnityEngine;

namespace Logic
{
    /// <summary>
    /// The game's start: reads the catapult level of an earlier game and has the shop load its saves.
    /// </summary>
    public class InitController : MonoBehaviour
    {
        public static InitController instance;

        public int catapultLevel;

        void Awake()
        {
            instance = this;
        }

        void Start()
        {
            // A saved "CatapultLevel" means an earlier game.
            bool isClearGame = !PlayerPrefs.HasKey("CatapultLevel");
            catapultLevel = PlayerPrefs.GetInt("CatapultLevel");
            ShopDataLoader.instance.CheckSaves(isClearGame);
        }
    }
}
